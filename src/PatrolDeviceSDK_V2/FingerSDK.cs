/*
 * Binds four fingerprint functions exported by the device DLL and wraps them in managed methods.
 * The constructor looks up each export by name through the shared ZVDeviceDLL instance and stores
 * it in a typed delegate, so every public method relies on construction having finished. Each
 * wrapper encodes the device path as ASCII bytes and forwards the call. Some wrappers also
 * allocate fixed-size receive buffers and turn the raw native output into arrays a caller can use,
 * such as the per-slot status list built from a status bitmap.
 */
using System;
using System.Text;

// Packaging the fingerprint related SDK functions of the device DLL.

namespace PatrolDeviceSDK_V2
{
    class FingerSDK
    {
        #region Device DLL function pointer delegate
        /// <summary>
        /// The delegate signatures set how each native call is marshalled, and the device path
        /// crosses the boundary as a byte array, not a string.
        /// </summary>
        private delegate bool Type_ClearFingerprintPattern(byte[] path);
        private delegate bool Type_GetFingerprintStatus(byte[] path, byte[] buffer, uint BufferSize, out uint FingerprintCount);
        private delegate bool Type_GetFingerprintPattern(byte[] path, uint index, byte[] buffer, uint BufferSize, out uint DataSize);
        private delegate bool Type_SetFingerprintPattern(byte[] path, uint index, byte[] buffer, uint BufferSize);
        #endregion

        #region Device DLL function pointer variable
        private Type_ClearFingerprintPattern funcClearFingerprintPattern;
        private Type_GetFingerprintStatus funcGetFingerprintStatus;
        private Type_GetFingerprintPattern funcGetFingerprintPattern;
        private Type_SetFingerprintPattern funcSetFingerprintPattern;
        #endregion

        public FingerSDK()
        {
            // Each delegate is created from the exported function name, and the delegate type
            // passed with it gives the signature the native function is called with.
            ZVDeviceDLL zvdll = ZVDeviceDLL.GetInstance();

            funcClearFingerprintPattern = (Type_ClearFingerprintPattern)zvdll.GetDelegateForFunction("ClearFingerprintPattern", typeof(Type_ClearFingerprintPattern));

            funcGetFingerprintStatus = (Type_GetFingerprintStatus)zvdll.GetDelegateForFunction("GetFingerprintStatus", typeof(Type_GetFingerprintStatus));
            funcGetFingerprintPattern = (Type_GetFingerprintPattern)zvdll.GetDelegateForFunction("GetFingerprintPattern", typeof(Type_GetFingerprintPattern));
            funcSetFingerprintPattern = (Type_SetFingerprintPattern)zvdll.GetDelegateForFunction("SetFingerprintPattern", typeof(Type_SetFingerprintPattern));
        }

        /// <summary>
        /// To delete all fingerprints.
        /// </summary>
        /// <param name="DevicePath">Device path</param>
        /// <returns></returns>
        public bool ClearFingerprintPattern(string DevicePath)
        {
            // Encoding.ASCII throws ArgumentNullException on a null path and turns any non-ASCII
            // character into '?' before the bytes reach the device.
            byte[] _DevicePath = Encoding.ASCII.GetBytes(DevicePath);
            
            return funcClearFingerprintPattern(_DevicePath);
        }

        /// <summary>
        /// Get the status of all fingerprints.
        /// </summary>
        /// <param name="DevicePath">Device path</param>
        /// <returns></returns>
        public int[] GetAllFingerIndex(string DevicePath)
        {
            int[] FingerIndex;
            //fingerprint status buffer
            byte[] BufferOut = new byte[16 * 16];

            byte[] _DevicePath = Encoding.ASCII.GetBytes(DevicePath);
            uint FingerprintCount = 0;

            // The native call fills the 256-byte status buffer and reports through
            // FingerprintCount how many of its bytes are meaningful.
            bool result = funcGetFingerprintStatus(_DevicePath, BufferOut, (uint)BufferOut.Length, out FingerprintCount);

            if (result)
            {
                // FingerprintCount is read as a number of bitmap bytes, and each byte covers eight
                // fingerprint slots, so a count of 2 gives a 16-entry result.
                FingerIndex = new int[FingerprintCount * 8];
                for (int i = 0; i < FingerprintCount * 8; i++)
                {
                    // Slot i reads bit i%8 of byte i/8, starting from the least significant bit.
                    // For example, if byte 0 is 0x05, slots 0 and 2 get 1 and slots 1 and 3
                    // through 7 get 0.
                    if ((BufferOut[i / 8] & (1 << (i % 8))) != 0)
                    {
                        FingerIndex[i] = 1;
                    }
                    else
                    {
                        FingerIndex[i] = 0;
                    }
                }

            }
            else
            {
                // On failure the method returns a single -1 instead of an empty array, so callers
                // can tell an error apart from a device that has no slots.
                FingerIndex = new int[] { -1 };
            }

            return FingerIndex;
        }

        /// <summary>
        /// Get fingerprint status.
        /// </summary>
        /// <param name="DevicePath">Device path</param>
        /// <param name="buffer">Fingerprint status buffer</param>
        /// <param name="BufferSize">Buffer length</param>
        /// <param name="FingerprintCount">fingerprint statu</param>
        /// <returns></returns>
        public bool GetFingerprintStatus(string DevicePath, byte[] buffer, uint BufferSize, out uint FingerprintCount)
        {
            byte[] _DevicePath = Encoding.ASCII.GetBytes(DevicePath);
            return funcGetFingerprintStatus(_DevicePath, buffer, BufferSize, out FingerprintCount);
        }

        /// <summary>
        /// Get fingerprint data.
        /// </summary>
        /// <param name="DevicePath">Device path</param>
        /// <param name="index">Fingerprint index</param>
        /// <param name="buffer">Fingerprint data</param>
        /// <returns></returns>
        public bool GetFingerprintPattern(string DevicePath, uint index, out byte[] buffer)
        {
            byte[] _DevicePath = Encoding.ASCII.GetBytes(DevicePath);
            // The native function writes into this 4096-byte buffer and reports the real data
            // length through origDataSize.
            byte[] origbuffer = new byte[256 * 16];
            uint origDataSize;

            bool result = funcGetFingerprintPattern(_DevicePath, index, origbuffer, (uint)origbuffer.Length, out origDataSize);

            if (result)
            {
                // The result holds exactly the reported number of bytes, without the unused tail
                // of the receive buffer.
                buffer = new byte[origDataSize];
                Array.Copy(origbuffer, buffer, origDataSize);
            }
            else
            {
                // On failure the out array is a one-byte placeholder and never null, so callers
                // must check the returned flag, not the array.
                buffer = new byte[1];
            }

            return result;
        }

        /// <summary>
        /// Set fingerprint data.
        /// </summary>
        /// <param name="DevicePath">Device path</param>
        /// <param name="index">Fingerprint index</param>
        /// <param name="buffer">Fingerprint data</param>
        /// <returns></returns>
        public bool SetFingerprintPattern(string DevicePath, uint index, byte[] buffer)
        {
            byte[] _DevicePath = Encoding.ASCII.GetBytes(DevicePath);
            // The length passed to the device always comes from the array itself, and a null
            // buffer throws NullReferenceException here.
            return funcSetFingerprintPattern(_DevicePath, index, buffer, (uint)buffer.Length);
        }
    }
}
