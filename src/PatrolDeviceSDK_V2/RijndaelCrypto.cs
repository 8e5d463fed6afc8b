/*
 * Encrypts UTF-8 text with Rijndael under a 32-byte key and 16-byte IV made from the constructor's
 * two strings, and returns the ciphertext as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PatrolDeviceSDK_V2
{
    /// <summary>
    /// Rijndael加密：密钥由key、初始向量由pass得出，结果为Base64文本
    /// </summary>
    internal class RijndaelCrypto
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public RijndaelCrypto(string key, string pass)
        {
            this.key = Fit(key, 32);
            this.iv = Fit(pass, 16);
        }

        /// <summary>
        /// Copies the UTF-8 bytes into a zeroed array of the given length, so longer text is cut
        /// off and shorter text is zero-padded; a 5-byte key yields those 5 bytes plus 27 zeros.
        /// </summary>
        private static byte[] Fit(string text, int length)
        {
            byte[] result = new byte[length];
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            Array.Copy(bytes, result, Math.Min(bytes.Length, length));
            return result;
        }

        public string Encrypto(string source)
        {
            // The default CBC mode and PKCS7 padding apply here.
            using (RijndaelManaged rijndael = new RijndaelManaged())
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor(key, iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(source);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
