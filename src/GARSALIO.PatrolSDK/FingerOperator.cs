/*
 * Gives callers fingerprint operations on the device named by the inherited DevicePath: clearing
 * all stored fingerprints, reading the occupancy bitmap, reading or writing one fingerprint
 * template, and listing slot states. Each method forwards to the FingerSDK made in the constructor
 * and passes DevicePath with that call, so nothing about the device is cached between calls.
 */
namespace GARSALIO.PatrolSDK
{
    public class FingerOperator : BaseClass.BaseClass
    {
        FingerSDK fingerSDK;
        public FingerOperator()
        {
            // The field is always null at this point, so every operator builds its own FingerSDK,
            // and that constructor binds the native functions.
            if (fingerSDK == null)
            {
                fingerSDK = new FingerSDK();
            }
        }

        /// <summary>
        /// 清除设备中所有指纹信息
        /// </summary>
        /// <returns>成功返回true，失败返回false</returns>
        public bool ClearDeviceAllFingers()
        {
            return fingerSDK.ClearFingerprintPattern(DevicePath);
        }




        /// <summary>
        /// 查看巡更机当前存储指纹状态
        /// </summary>
        /// <param name="fingerData">指纹存储状态列表，必须初始化32个字节长度，输出0，1数值 0表示空 1表示有数据</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool GetFingerStatus(byte[] fingerData)
        {
            // A null buffer returns false without touching the device; otherwise the whole array
            // length is sent as the buffer size, and the fingerprint count the device reports is
            // dropped.
            if (fingerData != null)
            {
                uint bufferSize = (uint)fingerData.Length;
                uint fingerCount = 0;
                return fingerSDK.GetFingerprintStatus(DevicePath, fingerData, bufferSize, out fingerCount);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得巡更机指纹特征
        /// </summary>
        /// <param name="fingerIndex">巡更机存储指纹位置，0-255</param>
        /// <param name="fingerData">输出指纹数据，长度256</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool GetFingerData(uint fingerIndex, out byte[] fingerData)
        {
            // On failure fingerData is still assigned, as a 1-byte array, so callers must check
            // the return value rather than the array.
            return fingerSDK.GetFingerprintPattern(DevicePath, fingerIndex, out fingerData);
        }

        /// <summary>
        /// 给巡更机指定目录存储指纹，可覆盖已有指纹
        /// </summary>
        /// <param name="fingerIndex">巡更机存储指纹位置，数值0-255</param>
        /// <param name="fingerData">指纹数据，长度必须小于等于256</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SetDeviceFingerInfo(uint fingerIndex, byte[] fingerData)
        {
            bool ret = false;
            // The null check matters because FingerSDK reads buffer.Length to get the size it
            // sends to the device.
            if (fingerData != null)
            {
                ret = fingerSDK.SetFingerprintPattern(DevicePath, fingerIndex, fingerData);
            }
            return ret;
        }


        /// <summary>
        /// 获取空闲的指纹位置
        /// </summary>
        /// <returns></returns>
        public int[] GetAllFingerIndexStatusList()
        {
            int[] list = fingerSDK.GetNullFingerIndex(DevicePath);
            // && binds tighter than ||, so retries happen on null or on the one-element {-1} that
            // GetNullFingerIndex returns when the device call fails; an empty array counts as
            // success.
            if (list == null || list.Length > 0 && list[0] == -1)
            {
                // Up to five more attempts. If all of them fail, the last result, possibly {-1},
                // is returned unchanged. Entries are 1 where a slot's bit is set and 0 where it is
                // clear.
                for (int i = 0; i < 5; i++)
                {
                    list = fingerSDK.GetNullFingerIndex(DevicePath);
                    if (list != null && (list.Length == 0 || list[0] != -1))
                    {
                        break;
                    }
                }
            }
            return list;
        }
    }
}
