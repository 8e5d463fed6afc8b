/*
 * Binds four native fingerprint functions from the shared ZVDeviceDLL instance to delegates, and
 * wraps each one so callers pass a device path string and managed arrays. Every wrapper converts
 * the path to ASCII bytes, calls its delegate and returns the native success flag. The pattern
 * reader lets the device fill a 4096-byte scratch buffer and trims it to the size the device
 * reports. GetNullFingerIndex turns the status bitmap into one int per bit, and a one-element {-1}
 * marks a failed read.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GARSALIO.PatrolSDK
{
    internal class FingerSDK
    {
        /// <summary>
        /// Each delegate matches one exported function. Byte arrays are marshalled as pointers to
        /// their first element, and the path travels as raw bytes rather than as a string.
        /// </summary>
        private delegate bool Type_ClearFingerprintPattern([MarshalAs(UnmanagedType.LPArray)] byte[] path);
        private Type_ClearFingerprintPattern funcClearFingerprintPattern;
        private delegate bool Type_GetFingerprintStatus([MarshalAs(UnmanagedType.LPArray)] byte[] path, [MarshalAs(UnmanagedType.LPArray)] byte[] buffer, uint BufferSize, out uint FingerprintCount);
        private Type_GetFingerprintStatus funcGetFingerprintStatus;
        private delegate bool Type_GetFingerprintPattern([MarshalAs(UnmanagedType.LPArray)] byte[] path, uint index, [MarshalAs(UnmanagedType.LPArray)] byte[] buffer, uint BufferSize, out uint DataSize);
        private Type_GetFingerprintPattern funcGetFingerprintPattern;
        private delegate bool Type_SetFingerprintPattern([MarshalAs(UnmanagedType.LPArray)] byte[] path, uint index, [MarshalAs(UnmanagedType.LPArray)] byte[] buffer, uint BufferSize);
        private Type_SetFingerprintPattern funcSetFingerprintPattern;
        public FingerSDK()
        {
            // The functions are looked up by exported name, so these strings must match the native
            // library's exports exactly.
            ZVDeviceDLL device = ZVDeviceDLL.GetInstance();
            funcClearFingerprintPattern = (Type_ClearFingerprintPattern)device.GetDelegateForFunction("ClearFingerprintPattern", typeof(Type_ClearFingerprintPattern));
            funcGetFingerprintStatus = (Type_GetFingerprintStatus)device.GetDelegateForFunction("GetFingerprintStatus", typeof(Type_GetFingerprintStatus));
            funcGetFingerprintPattern = (Type_GetFingerprintPattern)device.GetDelegateForFunction("GetFingerprintPattern", typeof(Type_GetFingerprintPattern));
            funcSetFingerprintPattern = (Type_SetFingerprintPattern)device.GetDelegateForFunction("SetFingerprintPattern", typeof(Type_SetFingerprintPattern));
        }

        /// <summary>
        /// 获取空闲的指纹位置
        /// </summary>
        /// <param name="DevicePath"></param>
        /// <returns></returns>
        public int[] GetNullFingerIndex(string DevicePath)
        {
            int[] fingerList;
            // 256 bytes give room for 2048 status bits, more than the 32 bytes the status call is
            // documented to need.
            byte[] fingerData = new byte[256];
            // Encoding.ASCII replaces any non-ASCII character in the path with '?'.
            byte[] path = Encoding.ASCII.GetBytes(DevicePath);
            uint fingerCount = 0;
            bool ret = funcGetFingerprintStatus(path, fingerData, (uint)fingerData.Length, out fingerCount);
            if (ret)
            {
                // fingerCount * 8 bits are decoded, which covers the first fingerCount bytes. Bits
                // are read least-significant first: with fingerCount 2 and fingerData[0] = 0x05,
                // the list has 16 entries, and entries 0 and 2 are 1 while entry 1 is 0.
                int maxlen = (int)fingerCount * 8;
                fingerList = new int[maxlen];
                for (int i = 0; i < maxlen; i++)
                {
                    if ((fingerData[i / 8] & (1 << i % 8)) != 0)
                    {
                        fingerList[i] = 1;
                    }
                    else
                    {
                        fingerList[i] = 0;
                    }
                }
            }
            else
            {
                // A single -1 marks failure; FingerOperator.GetAllFingerIndexStatusList retries
                // when it sees it.
                fingerList = new int[] { -1 };
            }

            return fingerList;
        }
        /// <summary>
        /// 清除设备中所有指纹信息
        /// </summary>
        /// <param name="DevicePath"></param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool ClearFingerprintPattern(string DevicePath)
        {
            byte[] path = Encoding.ASCII.GetBytes(DevicePath);
            return funcClearFingerprintPattern(path);
        }

        /// <summary>
        /// 查看当前巡更机指纹状态
        /// </summary>
        /// <param name="DevicePath">巡更机路径</param>
        /// <param name="buffer">每一位bit表示指纹数据存储状态。0表示无。1表示有</param>
        /// <param name="BufferSize">传入输出数组长度最小32，每个指纹占1bit，代表256个指纹，如果设备支持的指纹数量小于256个，还是传入32，设备会输出实际的指纹数长度需要被设备指纹数量整除</param>
        /// <param name="FingerprintCount">指纹数量</param>
        /// <returns></returns>
        public bool GetFingerprintStatus(string DevicePath, byte[] buffer, uint BufferSize, out uint FingerprintCount)
        {
            byte[] path = Encoding.ASCII.GetBytes(DevicePath);
            return funcGetFingerprintStatus(path, buffer, BufferSize, out FingerprintCount);
        }

        /// <summary>
        /// 获取指纹数据
        /// </summary>
        /// <param name="DevicePath">巡更机路径</param>
        /// <param name="index">指纹区索引（0-255）</param>
        /// <param name="buffer">指纹缓冲区（存储结果）</param>
        /// <returns></returns>
        public bool GetFingerprintPattern(string DevicePath, uint index, out byte[] buffer)
        {
            byte[] path = Encoding.ASCII.GetBytes(DevicePath);
            // The device writes into this scratch buffer and reports in DataSize how many bytes it
            // used.
            byte[] patternBuffer = new byte[4096];
            uint DataSize = 0;
            bool ret= funcGetFingerprintPattern(path, index, patternBuffer, (uint)patternBuffer.Length, out DataSize);
            if (ret)
            {
                // Only the reported bytes are kept, so a DataSize of 300 yields a 300-byte array.
                buffer = new byte[DataSize];
                Array.Copy(patternBuffer, buffer, DataSize);
            }
            else
            {
                // Failure still yields a non-null 1-byte array to satisfy the out parameter; the
                // bool result is the only failure signal.
                buffer = new byte[1];
            }
            return ret;
        }

        /// <summary>
        /// 设置指纹数据
        /// </summary>
        /// <param name="DevicePath">巡更</param>
        /// <param name="index"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool SetFingerprintPattern(string DevicePath, uint index, byte[] buffer)
        {
            byte[] path = Encoding.ASCII.GetBytes(DevicePath);
            // buffer.Length is sent as the size, so buffer must not be null; FingerOperator checks
            // this before calling.
            return funcSetFingerprintPattern(path, index, buffer, (uint)buffer.Length);
        }
    }
}
