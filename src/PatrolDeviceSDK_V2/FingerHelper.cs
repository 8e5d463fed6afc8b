using System;

// Fingerprint operation class, including fingerprint status, fingerprint data capture,
// fingerprint data setting, list of fingerprint status.
namespace PatrolDeviceSDK_V2
{
    public class FingerHelper
    { 
        FingerSDK fingerSDK;
        public FingerHelper()
        {
            if (fingerSDK == null)
            {
                fingerSDK = new FingerSDK();
            }
        }

        /// <summary>
        /// Clean all data on device
        /// </summary>
        /// <param name="devicePath">devicePath</param>
        /// <returns></returns>
        public bool ClearDeviceAllFingers(string devicePath)
        {
            return fingerSDK.ClearFingerprintPattern(devicePath);
        }

        /// <summary>
        /// Get fingerprint status
        /// </summary>
        /// <param name="fingerData">fingerData</param>
        /// <param name="devicePath">devicePath</param>
        /// <returns></returns>
        public bool GetFingerStatus(byte[] fingerData, string devicePath)
        {
            if (fingerData != null)
            {
                UInt32 fingerLen = (UInt32)fingerData.Length;
                UInt32 fingerOut = 0;

                return fingerSDK.GetFingerprintStatus(devicePath, fingerData, fingerLen, out fingerOut);
            }

            return false;
        }


        /// <summary>
        /// Get fingerprint data
        /// </summary>
        /// <param name="fingerIndex">index</param>
        /// <param name="fingerData">data to output</param>
        /// <param name="devicePath">devicePath</param>
        /// <returns></returns>
        public bool GetFingerData(uint fingerIndex, out byte[] fingerData, string devicePath)
        {
            return fingerSDK.GetFingerprintPattern(devicePath, fingerIndex, out fingerData);
        }

        /// <summary>
        /// Set fingerprint data
        /// </summary>
        /// <param name="fingerIndex">index</param>
        /// <param name="fingerData">data</param>
        /// <param name="devicePath">devicePath</param>
        /// <returns></returns>
        public bool SetDeviceFingerInfo(uint fingerIndex, byte[] fingerData, string devicePath)
        {
            bool ret = false;

            if (fingerData != null)
            {
                ret = fingerSDK.SetFingerprintPattern(devicePath, fingerIndex, fingerData);
            }

            return ret;
        }


        /// <summary>
        /// Get list on fingerprint statu
        /// </summary>
        /// <param name="devicePath">devicePath</param>
        /// <returns></returns>
        public int[] GetAllFingerIndexStatusList(string devicePath)
        {
            return fingerSDK.GetAllFingerIndex(devicePath);
        }
    }
}
