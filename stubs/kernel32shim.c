/*
 * Stand-in for the three kernel32.dll calls the reader SDKs make (LoadLibrary, GetProcAddress,
 * FreeLibrary), over dlopen/dlsym, so that the SDKs' own loading code runs unchanged under Mono.
 * LoadLibrary("X.dll") opens libX.so in the folder of this library. FreeLibrary leaves the
 * library loaded.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <libgen.h>

void *LoadLibrary(const char *name)
{
    Dl_info info;
    char self[4096], base[256], path[4096 + 256];
    const char *slash = strrchr(name, '/');
    const char *bslash = strrchr(name, '\\');
    if (bslash > slash) slash = bslash;
    snprintf(base, sizeof base, "%s", slash ? slash + 1 : name);
    char *dot = strrchr(base, '.');
    if (dot && strcasecmp(dot, ".dll") == 0) *dot = 0;
    if (!dladdr((void *)LoadLibrary, &info)) return NULL;
    snprintf(self, sizeof self, "%s", info.dli_fname);
    snprintf(path, sizeof path, "%s/lib%s.so", dirname(self), base);
    return dlopen(path, RTLD_NOW);
}

void *GetProcAddress(void *lib, const char *name)
{
    return lib ? dlsym(lib, name) : NULL;
}

int FreeLibrary(void *lib)
{
    return lib != NULL;
}
