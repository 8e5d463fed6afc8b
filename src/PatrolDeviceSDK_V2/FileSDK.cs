using System.Text;

// File operation class, including file reading, file deletion.

namespace PatrolDeviceSDK_V2
{
    class FileSDK
    {
        #region Device DLL function pointer delegate

        private delegate bool Type_GetDFileInfo(byte[] path, byte[] fpath, byte[] ShortNameOut, out uint FileLengh);
        private delegate bool Type_ReadDFile(byte[] path, byte[] buffer, uint nNumberOfBytesToRead, out uint NumberOfBytesRead, uint TimeOutMS);
        private delegate bool Type_DeleteDFile(byte[] path, byte[] fpath);
        #endregion

        #region Device DLL function pointer variable

        private Type_GetDFileInfo funcGetDFileInfo;
        private Type_ReadDFile funcReadDFile;
        private Type_DeleteDFile funcDeleteDFile;

        #endregion

        public FileSDK()
        {
            ZVDeviceDLL zvdll = ZVDeviceDLL.GetInstance();

            funcGetDFileInfo = (Type_GetDFileInfo)zvdll.GetDelegateForFunction("GetDFileInfo", typeof(Type_GetDFileInfo));
            funcReadDFile = (Type_ReadDFile)zvdll.GetDelegateForFunction("ReadDFile", typeof(Type_ReadDFile));
            funcDeleteDFile = (Type_DeleteDFile)zvdll.GetDelegateForFunction("DeleteDFile", typeof(Type_DeleteDFile));
        }

        /// <summary>
        /// To obtain files.
        /// </summary>
        /// <param name="DevicePath">Device path.</param>
        /// <param name="FilePath">File path.</param>
        /// <param name="FileLength">To save its length of the file.</param>
        /// <returns></returns>
        public bool GetDFileInfo(string DevicePath, string FilePath, out uint FileLength)
        {
            byte[] _DevicePath = Encoding.ASCII.GetBytes(DevicePath);
            byte[] _FilePath = Encoding.ASCII.GetBytes(FilePath + "\0");
            byte[] origShortNameOut = new byte[16];
            return funcGetDFileInfo(_DevicePath, _FilePath, origShortNameOut, out FileLength);
        }

        /// <summary>
        /// Read file.
        /// </summary>
        /// <param name="DevicePath">Device path</param>
        /// <param name="buffer">Data read out will be saved here.</param>
        /// <param name="nNumberOfBytesToRead">Number of bytes read</param>
        /// <param name="NumberOfBytesRead">To save number of bytes actual read.</param>
        /// <param name="TimeOutMS">Time out</param>
        /// <returns></returns>
        public bool ReadDFile(string DevicePath, out byte[] buffer, uint nNumberOfBytesToRead, out uint NumberOfBytesRead, uint TimeOutMS)
        {
            byte[] _DevicePath = Encoding.ASCII.GetBytes(DevicePath);
            buffer = new byte[nNumberOfBytesToRead];
            return funcReadDFile(_DevicePath, buffer, nNumberOfBytesToRead, out NumberOfBytesRead, TimeOutMS);
        }

        /// <summary>
        /// Delete file.
        /// </summary>
        /// <param name="DevicePath">Device path</param>
        /// <param name="FilePath">File path</param>
        /// <returns></returns>
        public bool DeleteDFile(string DevicePath, string FilePath)
        {
            byte[] _DevicePath = Encoding.ASCII.GetBytes(DevicePath);
            byte[] _FilePath = Encoding.ASCII.GetBytes(FilePath + "\0");
            return funcDeleteDFile(_DevicePath, _FilePath);
        }

    }
}
