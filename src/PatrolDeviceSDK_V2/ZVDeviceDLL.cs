using System;
using System.Runtime.InteropServices;

#if GARSALIO
namespace GARSALIO.PatrolSDK
#else
namespace PatrolDeviceSDK_V2
#endif
{
    /// <summary>
    /// 设备动态库ZVDevice.dll（全局唯一实例），按函数名取得委托
    /// </summary>
    internal class ZVDeviceDLL
    {
        private static ZVDeviceDLL instance;
        private static readonly object locker = new object();
        private readonly IntPtr hLib;

        [DllImport("kernel32.dll")]
        static extern IntPtr LoadLibrary(String path);

        [DllImport("kernel32.dll")]
        static extern IntPtr GetProcAddress(IntPtr lib, String funcName);

        private ZVDeviceDLL()
        {
            hLib = LoadLibrary("ZVDevice.dll");
        }

        public static ZVDeviceDLL GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                    instance = new ZVDeviceDLL();
                return instance;
            }
        }

        /// <summary>
        /// 取得导出函数的委托；动态库或函数不存在时返回null
        /// </summary>
        public Delegate GetDelegateForFunction(String APIName, Type t)
        {
            IntPtr api = hLib == IntPtr.Zero ? IntPtr.Zero : GetProcAddress(hLib, APIName);
            return api == IntPtr.Zero ? null : Marshal.GetDelegateForFunctionPointer(api, t);
        }
    }
}
