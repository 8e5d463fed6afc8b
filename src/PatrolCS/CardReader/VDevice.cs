/*
 * Loads a native driver library from the given path and looks up nine of its exported functions by
 * name. Each export is wrapped in a matching delegate and exposed as an instance method. Every
 * call goes through the one library handle and the delegate fields filled in by the constructor,
 * so the constructor must finish before anything else is called. Read and Write are shortcuts that
 * always pass the whole buffer and a 1000 ms timeout. The finalizer unloads the library when the
 * object is collected.
 */
using System;
using System.Runtime.InteropServices;//dll.class

namespace CardReader
{
    class VDevice
    {
        /// <summary>
        /// Handle from LoadLibrary, used by every Invoke lookup and released by the finalizer; all
        /// delegate fields point into this module and stop being valid once it is freed.
        /// </summary>
        private IntPtr hLib;//DLL
        private DLL_EnumDevice funcEnumDevice;
        private DLL_DeviceSelect funcDeviceSelect;
        private DLL_DeviceRead funcDeviceRead;
        private DLL_DeviceWrite funcDeviceWrite;
        private DLL_FileRead funcFileRead;
        private DLL_FileGetInfo funcFileGetInfo;
        private DLL_GetErrorNum funcGetErrorNum;
        private DLL_SetLogLevel funcSetLogLevel;
        private DLL_FileDelete funcFileDelete;

        #region 加载DLL===================================================
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(string path);

        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
        private static extern IntPtr GetProcAddress(IntPtr lib, string funcName);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        private static extern bool FreeLibrary(IntPtr lib);
        #endregion==========================================================

        #region 声明代理===================================================
        /// <summary>
        /// Each delegate's parameter list must match the exported function exactly, because the
        /// function pointer is called through it without any signature check.
        /// </summary>
        public delegate bool DLL_DeviceRead(byte[] lpBuffer, int nNumberOfBytesToRead, out int lpNumberOfBytesRead, int TimeOutMs);

        public delegate bool DLL_DeviceSelect(int DeviceID);

        public delegate bool DLL_DeviceWrite(byte[] lpBuffer, int nNumberOfBytesToWrite, out short lpNumberOfBytesWritten, int TimeOutMs);

        public delegate int DLL_EnumDevice();

        public delegate bool DLL_FileDelete(byte[] FilePath);

        public delegate bool DLL_FileGetInfo(byte[] FileName, byte[] pShortNameOut, out int pFileLengthOut);

        public delegate bool DLL_FileRead(byte[] ShortFileName, byte[] lpBuffer, int nNumberOfBytesToRead, out short lpNumberOfBytesRead, int TimeOutMs);

        public delegate uint DLL_GetErrorNum();

        public delegate void DLL_SetLogLevel(int LogLevel);
        #endregion===========================================================

        /// <summary>
        /// Lookups run in a fixed order, and each one throws if its export is missing, so a library
        /// lacking any of these names leaves the object unusable.
        /// </summary>
        public VDevice(string DLLPath)
        {

            hLib = LoadLibrary(DLLPath);

            #region LoadAllFunction 加载所有函数==================================================
            funcEnumDevice = (DLL_EnumDevice)this.Invoke("EnumDevice",
                typeof(DLL_EnumDevice));


            funcDeviceSelect = (DLL_DeviceSelect)this.Invoke("DeviceSelect",
                typeof(DLL_DeviceSelect));

            funcDeviceRead = (DLL_DeviceRead)this.Invoke("DeviceRead",
                typeof(DLL_DeviceRead));

            funcDeviceWrite = (DLL_DeviceWrite)this.Invoke("DeviceWrite",
                typeof(DLL_DeviceWrite));

            funcFileRead = (DLL_FileRead)this.Invoke("FileRead",
                typeof(DLL_FileRead));

            funcFileGetInfo = (DLL_FileGetInfo)this.Invoke("FileGetInfo",
                typeof(DLL_FileGetInfo));

            funcGetErrorNum = (DLL_GetErrorNum)this.Invoke("GetErrorNum",
                typeof(DLL_GetErrorNum));

            funcSetLogLevel = (DLL_SetLogLevel)this.Invoke("SetLogLevel",
                typeof(DLL_SetLogLevel));

            funcFileDelete = (DLL_FileDelete)this.Invoke("FileDelete",
                typeof(DLL_FileDelete));
            #endregion
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the object, so the library stays loaded
        /// for as long as any reference to this instance is alive.
        /// </summary>
        ~VDevice() { FreeLibrary(hLib); }

        /// <summary>
        /// Does not call the function: it resolves the export by name and wraps the pointer as a
        /// delegate of type t. When the name is not found, GetProcAddress returns IntPtr.Zero and
        /// GetDelegateForFunctionPointer throws.
        /// </summary>
        public Delegate Invoke(string APIName, Type t)//返回一个函数指针
        {
            IntPtr api = GetProcAddress(this.hLib, APIName);
            return (Marshal.GetDelegateForFunctionPointer(api, t));
        }

        public int EnumDevice()
        {
            return funcEnumDevice();
        }

        public bool DeviceSelect(int DeviceID)
        {
            return funcDeviceSelect(DeviceID);
        }

        public bool DeviceRead(byte[] lpBuffer, int nNumberOfBytesToRead, out int lpNumberOfBytesRead, int TimeOutMs)
        {
            return funcDeviceRead(lpBuffer, nNumberOfBytesToRead, out lpNumberOfBytesRead, TimeOutMs);
        }

        /// <summary>
        /// Asks for Buffer.Length bytes and waits up to 1000 ms; a 64-byte buffer requests 64
        /// bytes. A failed call returns 0, the same value as an empty read.
        /// </summary>
        public int Read(byte[] Buffer)
        {
            int BytesRead;
            if (!DeviceRead(Buffer, Buffer.Length, out BytesRead, 1000))
            {
                BytesRead = 0; // 假装已读0个字节
            }
            return BytesRead;
        }

        public bool DeviceWrite(byte[] lpBuffer, int nNumberOfBytesToWrite, out short lpNumberOfBytesWritten, int TimeOutMs)
        {
            return funcDeviceWrite(lpBuffer, nNumberOfBytesToWrite, out lpNumberOfBytesWritten, TimeOutMs);
        }

        /// <summary>
        /// Sends the whole buffer with a 1000 ms timeout and returns only the success flag; the
        /// written-byte count reported by the driver is discarded.
        /// </summary>
        public bool Write(byte[] buffer)
        {
            short BytesWritten;
            return DeviceWrite(buffer, buffer.Length, out BytesWritten, 1000);
        }

        public bool FileRead(byte[] ShortFileName, byte[] lpBuffer, int nNumberOfBytesToRead, out short lpNumberOfBytesRead, int TimeOutMs)
        {
            return funcFileRead(ShortFileName, lpBuffer, nNumberOfBytesToRead, out lpNumberOfBytesRead, TimeOutMs);
        }

        /// <summary>
        /// pShortNameOut receives a name from the driver, and FileRead takes its ShortFileName
        /// argument in the same byte-array form.
        /// </summary>
        public bool FileGetInfo(byte[] FileName, byte[] pShortNameOut, out int pFileLengthOut)
        {
            return funcFileGetInfo(FileName, pShortNameOut, out pFileLengthOut);
        }

        public uint GetErrorNum()
        {
            return funcGetErrorNum();
        }

        public void SetLogLevel(int LogLevel)
        {
            funcSetLogLevel(LogLevel);
        }

        public bool FileDelete(byte[] FilePath)
        {
            return funcFileDelete(FilePath);
        }
    }
}
