/*
 * Binds three file functions of the native device library to managed delegates and exposes them
 * with string arguments. The constructor looks each function up by name through the shared
 * ZVDeviceDLL instance, so a FileSDK must be constructed before any call. Every wrapper
 * ASCII-encodes the device path and forwards to the matching delegate. File names get an appended
 * NUL so the native side receives a terminated string, and the native boolean result is returned
 * unchanged.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace GARSALIO.PatrolSDK
{
    internal class FileSDK
    {
        private delegate bool Type_GetDFileInfo([MarshalAs(UnmanagedType.LPArray)] byte[] path, [MarshalAs(UnmanagedType.LPArray)] byte[] fpath, [MarshalAs(UnmanagedType.LPArray)] byte[] ShortNameOut, out uint FileLengh);
        private Type_GetDFileInfo funcGetDFileInfo;
        private delegate bool Type_ReadDFile([MarshalAs(UnmanagedType.LPArray)] byte[] path, [MarshalAs(UnmanagedType.LPArray)] byte[] buffer, uint nNumberOfBytesToRead, out uint NumberOfBytesRead, uint TimeOutMS);
        private Type_ReadDFile funcReadDFile;
        private delegate bool Type_DeleteDFile([MarshalAs(UnmanagedType.LPArray)] byte[] path, [MarshalAs(UnmanagedType.LPArray)] byte[] fpath);
        private Type_DeleteDFile funcDeleteDFile;

        //获取接口


        public FileSDK()
        {
            ZVDeviceDLL device = ZVDeviceDLL.GetInstance();
            // The lookups are done once per FileSDK and the delegates are reused for every later
            // call.
            funcGetDFileInfo = (Type_GetDFileInfo)device.GetDelegateForFunction("GetDFileInfo", typeof(Type_GetDFileInfo));
            funcReadDFile = (Type_ReadDFile)device.GetDelegateForFunction("ReadDFile", typeof(Type_ReadDFile));
            funcDeleteDFile = (Type_DeleteDFile)device.GetDelegateForFunction("DeleteDFile", typeof(Type_DeleteDFile));

        }

        /// <summary>
        /// 获取文件信息
        /// </summary>
        /// <param name="DevicePath">巡更机文件路径</param>
        /// <param name="FilePath">文件全名</param>
        /// <param name="FileLength">文件长度</param>
        /// <returns></returns>
        public bool GetDFileInfo(string DevicePath, string FilePath, out uint FileLength)
        {
            byte[] path = Encoding.ASCII.GetBytes(DevicePath);
            byte[] fpath = Encoding.ASCII.GetBytes(FilePath + "\0");
            // A 16-byte output buffer for the native call; its contents are not returned, so only
            // the success flag and FileLength reach the caller.
            byte[] ShortNameOut = new byte[16];
            return funcGetDFileInfo(path, fpath, ShortNameOut, out FileLength);
        }


        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="DevicePath">巡更机路径</param>
        /// <param name="buffer">文件读取缓冲存储</param>
        /// <param name="nNumberOfBytesToRead">需要读取的大小</param>
        /// <param name="NumberOfBytesRead">实际读取大小</param>
        /// <param name="TimeOutMS">超时时间</param>
        /// <returns></returns>
        public bool ReadDFile(string DevicePath, out byte[] buffer, uint nNumberOfBytesToRead, out uint NumberOfBytesRead, uint TimeOutMS)
        {
            byte[] path = Encoding.ASCII.GetBytes(DevicePath);
            // The buffer is sized to the request, so asking for 4096 bytes and receiving 1000
            // gives a 4096-byte array whose first 1000 bytes were read; NumberOfBytesRead tells
            // the caller how many.
            buffer = new byte[nNumberOfBytesToRead];
            return funcReadDFile(path, buffer, nNumberOfBytesToRead, out NumberOfBytesRead, TimeOutMS);
        }


        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="DevicePath">巡更机路径</param>
        /// <param name="FilePath">需要删除文件的全名</param>
        public bool DeleteDFile(string DevicePath, string FilePath)
        {
            byte[] path = Encoding.ASCII.GetBytes(DevicePath);
            byte[] fpath = Encoding.ASCII.GetBytes(FilePath + "\0");
            return funcDeleteDFile(path, fpath);
        }
    }

}
