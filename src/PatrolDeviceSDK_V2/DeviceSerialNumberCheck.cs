/*
 * Checks whether a serial string matches a device number by building the expected serial from that
 * number and comparing the two case-insensitively. The number is left-padded with zeros to four
 * characters and used both as the cipher input and as the second constructor argument. It is
 * encrypted seven times in a chain, cleaned of some characters, cut to 20 characters at an offset
 * equal to its digit sum, and regrouped.
 */
using System;

namespace PatrolDeviceSDK_V2
{
    /// <summary>
    /// 用于匹配机器序列号，属于一个不常用的功能
    /// </summary>
    public class DeviceSerialNumberCheck
    {
        /// <summary>
        /// 用于检查设备唯一性序列号。
        /// </summary>
        /// <param name="deviceNo">设备上的唯一标识，必须为四位数的编号(0000-9999)，不足四位数请在左侧补零</param>
        /// <param name="sn">对应序列号</param>
        /// <returns>序列号匹配返回true</returns>
        public static bool CheckDeviceIDIsOk(string deviceNo, string sn)
        {
            //使用唯一ID生成pass
            string passSource = deviceNo;
            //补零
            if (passSource.Length < 4)
                passSource = new string('0', 4 - passSource.Length) + passSource;
            RijndaelCrypto crypto = new RijndaelCrypto("PLACEHOLDER_KEY", passSource);
            string passA = crypto.Encrypto(passSource);
            passA = crypto.Encrypto(passA);
            passA = crypto.Encrypto(passA);
            passA = crypto.Encrypto(passA);
            passA = crypto.Encrypto(passA);
            passA = crypto.Encrypto(passA);
            passA = crypto.Encrypto(passA);
            int index = 0;
            // The digit sum sets the cut offset. For example, "0012" gives 0+0+1+2 = 3. A
            // non-digit character makes Convert.ToInt32 throw FormatException.
            for (int i = 0; i < 4; i++)
                index += Convert.ToInt32(passSource.Substring(i, 1));
            passA = passA.Replace("/", "")
                            .ToUpper()
                            .Replace("O", "0")
                            .Replace("I", "1")
                            .Replace("=", "")
                            .Replace("+", "")
                            .Replace("-", "")
                            .Replace("Z", "2");
            // Throws ArgumentOutOfRangeException if fewer than index + 20 characters remain after
            // the cleaning above.
            passA = passA.Substring(index, 20);
            String strbuf = "";
            String rs = "";
            String sntemp = "";
            // Each five-character block is reversed, so "ABCDE" becomes "EDCBA". Trim and the
            // space-to-dash swap then give four blocks joined by dashes.
            for (int i = 0; i < 20; i += 5)
            {
                strbuf = passA.Substring(i, 5);
                rs = "";
                for (int j = 0; j < 5; j++)
                    rs = strbuf.Substring(j, 1) + rs;
                sntemp += " " + rs;
            }
            sntemp = sntemp.Trim().Replace(" ", "-");
            if (sntemp.ToLower() == sn.ToLower())
            {
                return true;
            }
            return false;
        }
    }
}
