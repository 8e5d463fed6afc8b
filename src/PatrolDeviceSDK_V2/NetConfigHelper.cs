/*
 * Wraps six network-configuration exports of the device library, bound once as delegates in the
 * constructor from the ZVDeviceDLL instance, so each public method only encodes its arguments and
 * calls through a field. The setters turn managed strings into ASCII byte arrays and return the
 * native success flag unchanged. GetNetConfig2 goes the other way: it lets the library fill an
 * unmanaged block laid out as __NETCONFIG2, copies it back, and cuts the url, port, access point,
 * credentials, authentication and encryption strings out of its fixed byte fields with
 * ByteArrayIndexOf.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace PatrolDeviceSDK_V2
{
    public class NetConfigHelper
    {
        /// <summary>
        /// Each delegate field is assigned once in the constructor and never reassigned; the public
        /// methods invoke them with no null check.
        /// </summary>
        Type_SetNetConfig funcSetNetConfig;
        Type_SetNetConfig2 funcSetNetConfig2;
        Type_SetMacAddress funcSetMacAddress;
        Type_SetNetworkInfo funcSetNetworkInfo;
        Type_SetNetworkModuleInfo funcSetNetworkModuleInfo;
        Type_GetNetConfig2 funcGetNetConfig2;

        private delegate bool Type_GetNetConfig2(byte[] path, IntPtr info);
        private delegate bool Type_SetMacAddress(byte[] path, byte[] info, uint SizeOfInfoInByte);
        private delegate bool Type_SetNetConfig(byte[] path, byte[] url, ushort port, byte[] AccessPoint, byte[] UserName, byte[] password,
            byte[] ipmode, byte[] ip, byte[] mask, byte[] gateway);
        private delegate bool Type_SetNetConfig2(byte[] path, byte[] url, ushort port, byte[] AccessPoint, byte[] UserName, byte[] password,
            byte[] IPMode, byte[] ip, byte[] mask, byte[] gateway, byte[] auth, byte[] encry);
        private delegate bool Type_SetNetworkInfo(byte[] path, byte[] info, uint SizeOfInfoInByte);
        /// <summary>
        /// ModuleType travels as its int value (0 to 4 per NWMODULETYPE) and IsDHCP as a 4-byte
        /// Win32 BOOL, the default marshaling for bool.
        /// </summary>
        private delegate bool Type_SetNetworkModuleInfo(byte[] path, NWMODULETYPE ModuleType, byte[] pAddrOrURL, ushort port,
            byte[] pAPName, byte[] pUserName, byte[] pPassword, bool IsDHCP, byte[] pLocalIP, byte[] pmask, byte[] pgateway, byte[] pMAC);

        /// <summary>
        /// Binds each field by export name, which must match the library exactly; SetMacAddress
        /// binds to the export spelled SetMACAddress.
        /// </summary>
        public NetConfigHelper()
        {

            ZVDeviceDLL api = ZVDeviceDLL.GetInstance();
            funcSetNetworkInfo = (Type_SetNetworkInfo)api.GetDelegateForFunction("SetNetworkInfo", typeof(Type_SetNetworkInfo));
            funcSetMacAddress = (Type_SetMacAddress)api.GetDelegateForFunction("SetMACAddress", typeof(Type_SetMacAddress));
            funcSetNetConfig = (Type_SetNetConfig)api.GetDelegateForFunction("SetNetConfig", typeof(Type_SetNetConfig));
            funcSetNetworkModuleInfo = (Type_SetNetworkModuleInfo)api.GetDelegateForFunction("SetNetworkModuleInfo", typeof(Type_SetNetworkModuleInfo));
            funcSetNetConfig2 = (Type_SetNetConfig2)api.GetDelegateForFunction("SetNetConfig2", typeof(Type_SetNetConfig2));
            funcGetNetConfig2 = (Type_GetNetConfig2)api.GetDelegateForFunction("GetNetConfig2", typeof(Type_GetNetConfig2));
        }

        #region "SetNetConfig"
        /// <summary>
        /// String arguments get an appended NUL before ASCII encoding, so a null url, access point,
        /// user name or password becomes an empty C string, while a null devicePath makes GetBytes
        /// throw ArgumentNullException. Characters outside ASCII are encoded as '?'.
        /// </summary>
        public bool SetNetConfig(string devicePath, string url, ushort port, string AccessPoint, string UserName, string password)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(devicePath);
            byte[] b_url = System.Text.Encoding.ASCII.GetBytes(url + "\0");

            byte[] b_AccessPoint = System.Text.Encoding.ASCII.GetBytes(AccessPoint + "\0");
            byte[] b_UserName = System.Text.Encoding.ASCII.GetBytes(UserName + "\0");
            byte[] b_password = System.Text.Encoding.ASCII.GetBytes(password + "\0");

            // IP mode is fixed to "DHCP", so no static address can be set through this method; the
            // ip, mask and gateway slots each get a one-byte buffer holding only NUL, i.e. empty
            // strings.
            byte[] b_ipmode = System.Text.Encoding.ASCII.GetBytes("DHCP\0");
            byte[] b_null1 = System.Text.Encoding.ASCII.GetBytes("\0");
            byte[] b_null2 = System.Text.Encoding.ASCII.GetBytes("\0");
            byte[] b_null3 = System.Text.Encoding.ASCII.GetBytes("\0");

            return funcSetNetConfig(path, b_url, port, b_AccessPoint, b_UserName, b_password, b_ipmode, b_null1, b_null2, b_null3);
        }
        #endregion

        #region "SetNetConfig2(以拨号方式发起连接)"
        /// <summary>
        /// 设置网络配置(以拨号方式发起连接)
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="url">IP地址或者完全合法的URL</param>
        /// <param name="port">服务器端口</param>
        /// <param name="accessPoint">无线接入点名字</param>
        /// <param name="UserName">以太网和GSM/CDMA模块用户名</param>
        /// <param name="password">以太网和GSM/CDMA模块密码</param>
        /// <param name="auth">接入点认证方式(OPEN、WPA-PSK、WEP)</param>
        /// <param name="encry">接入点数据加密方式(none、TKIP、WEP40、WEP104)</param>
        public bool SetNetConfig2(string DevicePath, string url, ushort port, string accessPoint,
                                    string UserName, string password, string auth, string encry)
        {
            // Same encoding as SetNetConfig, with DHCP and empty ip, mask and gateway, plus the
            // authentication and encryption names sent NUL-terminated, e.g. "WPA-PSK" and "TKIP"
            // become the 8- and 5-byte buffers "WPA-PSK\0" and "TKIP\0".
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            byte[] b_url = System.Text.Encoding.ASCII.GetBytes(url + "\0");                         // URL property

            byte[] b_ap = System.Text.Encoding.ASCII.GetBytes(accessPoint + "\0");               // OperatorName(WiFi)
            byte[] b_user = System.Text.Encoding.ASCII.GetBytes(UserName + "\0");                 // OperatorInfo(WiFi)
            byte[] b_pwd = System.Text.Encoding.ASCII.GetBytes(password + "\0");

            byte[] b_ipmode = System.Text.Encoding.ASCII.GetBytes("DHCP\0");
            byte[] b_null1 = System.Text.Encoding.ASCII.GetBytes("\0");
            byte[] b_null2 = System.Text.Encoding.ASCII.GetBytes("\0");
            byte[] b_null3 = System.Text.Encoding.ASCII.GetBytes("\0");

            byte[] b_auth = System.Text.Encoding.ASCII.GetBytes(auth + "\0");
            byte[] b_encry = System.Text.Encoding.ASCII.GetBytes(encry + "\0");

            return funcSetNetConfig2(path, b_url, port, b_ap, b_user, b_pwd, b_ipmode, b_null1, b_null2, b_null3, b_auth, b_encry);
        }
        #endregion

        #region "SetMacAddress"
        /// <summary>
        /// 若需同时设置mac地址，请先调用此函数，再调用SetNetworkInfo
        /// </summary>
        public bool SetMacAddress(string devicePath, byte[] info)
        {
            // The byte count sent is info.Length, so the whole array is passed as the MAC data; a
            // null array throws NullReferenceException before the native call.
            byte[] path = System.Text.Encoding.ASCII.GetBytes(devicePath);

            return funcSetMacAddress(path, info, (uint)info.Length);
        }
        #endregion

        #region "SetNetworkInfo"
        /// <summary>
        /// 若需同时设置mac地址，请先调用SetMacAddress，再调用此函数
        /// </summary>
        public bool SetNetworkInfo(string devicePath, byte[] info)
        {
            // As in SetMacAddress, the caller-built info array is sent unchanged with info.Length
            // as its size; this method builds nothing into it.
            byte[] path = System.Text.Encoding.ASCII.GetBytes(devicePath);

            return funcSetNetworkInfo(path, info, (uint)info.Length);
        }
        #endregion

        /// <summary>
        /// 代表网络模块的类型
        /// </summary>
        public enum NWMODULETYPE : int
        {
            /// <summary>
            /// 以太网模块
            /// </summary>
            NWMT_ETHER = 0,
            /// <summary>
            /// Wi-Fi模块
            /// </summary>
            NWMT_WIFI = 1,
            /// <summary>
            /// GSM 模块
            /// </summary>
            NWMT_GSM = 2,
            /// <summary>
            /// 3G 模块
            /// </summary>
            NWMT_3G = 3,
            /// <summary>
            /// 4G 模块
            /// </summary>
            NWMT_4G = 4
        };

        #region "SetNetworkModuleInfo"
        /// <summary>
        /// 设置网络模块信息
        /// </summary>
        /// <param name="ModuleType">网络模块类型</param>
        /// <param name="AddrOrURL">IP或完全合法的URL</param>
        /// <param name="APName">无线接入点名字</param>
        /// <param name="UserName">以太网或GSM/3G/4G 用户名</param>
        /// <param name="Password">以太网或GSM/3G/4G 密码</param>
        /// <param name="IsDHCP">以太网DHCP</param>
        /// <param name="LocalIP">IP/mask/gateway仅在不启用DHCP时起作用</param>
        /// <param name="MAC">可以不设置</param>
        public bool SetNetworkModuleInfo(string devicePath, NWMODULETYPE ModuleType, string AddrOrURL, ushort port,
            string APName, string UserName, string Password, bool IsDHCP, string LocalIP, string mask, string gateway, byte[] MAC)
        {
            // These strings are encoded with an appended NUL, as SetNetConfig's are, so the
            // library reads each one up to its end; a null string goes as an empty one. MAC goes
            // through with no length argument.
            byte[] path = System.Text.Encoding.ASCII.GetBytes(devicePath);

            byte[] addr_or_url = System.Text.Encoding.ASCII.GetBytes(AddrOrURL + "\0");

            byte[] apName = System.Text.Encoding.ASCII.GetBytes(APName + "\0");

            byte[] userName = System.Text.Encoding.ASCII.GetBytes(UserName + "\0");
            byte[] password = System.Text.Encoding.ASCII.GetBytes(Password + "\0");

            byte[] local_IP = System.Text.Encoding.ASCII.GetBytes(LocalIP + "\0");
            byte[] submask = System.Text.Encoding.ASCII.GetBytes(mask + "\0");
            byte[] gw = System.Text.Encoding.ASCII.GetBytes(gateway + "\0");

            return funcSetNetworkModuleInfo(path, ModuleType, addr_or_url, port,
                apName, userName, password, IsDHCP, local_IP, submask, gw, MAC);
        }
        #endregion

        /// <summary>
        /// Default sequential layout: four 4-byte address fields followed by two 16-bit ports, 20
        /// bytes in all.
        /// </summary>
        public struct Z500C_NetConfigStruct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] GatewayIp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] SubMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] LocalIp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ServerIp;
            public ushort LocalPort;
            public ushort ServerPort;
        }

        #region "GetNetConfig2"
        /// <summary>
        /// Managed result of GetNetConfig2, with every field a string, port included. GetNetConfig2
        /// fills only url, port, AccessPoint, UserName, password, auth and encry, so IPMode, ip,
        /// mask and gateway stay null, as does every field after the step where parsing stops.
        /// </summary>
        public struct NETCONFIG2
        {
            public string url;                    // IP地址或URL
            public string port;                   // 端口
            public string AccessPoint;            // 无线接入点名字
            public string UserName;               // 以太网和GSM/CDMA模块用户名
            public string password;               // 以太网和GSM/CDMA模块密码
            public string IPMode;                 // IP地址模式
            public string ip;                     // IP地址
            public string mask;                   // 子网掩码
            public string gateway;                // 网关
            public string auth;                   // 接入点认证方式(OPEN\WPA-PSK\WEP)
            public string encry;                  // 接入点数据加密方式(none\TKIP\WEP40\WEP104)
        }
        #endregion

        /// <summary>
        /// Pack = 1 lays the fixed byte fields back to back with no padding, 80+16+64+128+12+8 =
        /// 308 bytes, which is the size GetNetConfig2 allocates; the order and sizes have to match
        /// the block the library writes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        struct __NETCONFIG2
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public byte[] WebAddr;      // IP地址或URl
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] PortAddr;	    // 端口
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] OperatorName; // 无线接入点名字
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] OperatorInfo; // 以太网和GSM/CDMA模块的用户名和密码格式：user_name="aaa",pwd="bbb" 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] auth;		    // 接入点认证方式(OPEN/WPA-PSK/WEP)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] encry;	    // 接入点数据加密方式(none/TKIP/WEP40/WEP104)
        }

        /// <summary>
        /// 查询设备网络连接信息
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="NetConfig2">用以装载所查询到的连接信息</param>
        /// <returns>查询是否成功</returns>
        public bool GetNetConfig2(string DevicePath, out NETCONFIG2 NetConfig2)
        {
            // Returns the native flag: true means the block was filled, even if parsing below
            // leaves some fields null, while false leaves NetConfig2 with every field null.
            bool ret = false;
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            NetConfig2 = new NETCONFIG2();

            Type t = typeof(__NETCONFIG2);
            int IntSize = Marshal.SizeOf(t);
            IntPtr info = Marshal.AllocHGlobal(IntSize);		// 申请sturct pcfg的内存

            if (info != IntPtr.Zero)
            {
                ret = funcGetNetConfig2(path, info);
                if (ret)
                {
                    // PtrToStructure copies the unmanaged bytes into new managed arrays, so the
                    // parsing below no longer depends on the block freed at the end of this
                    // branch.
                    __NETCONFIG2 strPCFG = (__NETCONFIG2)Marshal.PtrToStructure(info, typeof(__NETCONFIG2));

                    // url==========================================================================================
                    int firstPos = 0;
                    int secondPos = 0;
                    firstPos = ByteArrayIndexOf(strPCFG.WebAddr, 61, 1);          // url="192.168.0.101"  61--'='
                    if (firstPos > 0)
                    {
                        secondPos = ByteArrayIndexOf(strPCFG.WebAddr, 13, 1);     // 13--回车
                        NetConfig2.url = Encoding.Default.GetString(strPCFG.WebAddr, firstPos + 2, secondPos - firstPos - 3);
                        // port
                        int thirdPos = ByteArrayIndexOf(strPCFG.PortAddr, 13, 1); // port=2500
                        // The port text is every byte after the first one up to the first carriage
                        // return; with the CR at index 5, bytes 1 to 4 are taken.
                        NetConfig2.port = Encoding.Default.GetString(strPCFG.PortAddr, 1, thirdPos - 1);

                        // 无线接入点名字==================================================================================
                        firstPos = 0;
                        // The access point name is the bytes before the first carriage return; a
                        // CR at index 0 reads as an empty name, and none at all leaves AccessPoint,
                        // UserName, password, auth and encry null.
                        secondPos = ByteArrayIndexOf(strPCFG.OperatorName, 13, 1);
                        if (secondPos >= 0)
                        {
                            NetConfig2.AccessPoint = Encoding.Default.GetString(strPCFG.OperatorName, 0, secondPos);
                            // 以太网和GSM/CDMA模块的用户名和密码
                            // ""user_name = "aaa" , pwd = "bbb""
                            firstPos = ByteArrayIndexOf(strPCFG.OperatorInfo, 34, 3);
                            // User name lies between the third and fourth double quotes (byte 34)
                            // of OperatorInfo and password between the fifth and sixth; a missing
                            // quote stops there and leaves the later credential null.
                            if (firstPos >= 0)
                            {
                                secondPos = ByteArrayIndexOf(strPCFG.OperatorInfo, 34, 4);
                                if (secondPos >= 0)
                                {
                                    NetConfig2.UserName = Encoding.Default.GetString(strPCFG.OperatorInfo, firstPos + 1, secondPos - firstPos - 1);
                                    firstPos = ByteArrayIndexOf(strPCFG.OperatorInfo, 34, 5);
                                    if (firstPos >= 0)
                                    {
                                        secondPos = ByteArrayIndexOf(strPCFG.OperatorInfo, 34, 6);
                                        if (secondPos >= 0)
                                        {
                                            NetConfig2.password = Encoding.Default.GetString(strPCFG.OperatorInfo, firstPos + 1, secondPos - firstPos - 1);
                                        }
                                    }
                                }
                            }
                            // auth and encry are decoded from their whole fixed fields (12 and 8
                            // bytes) with NUL padding trimmed from both ends, so "OPEN" followed
                            // by eight NULs yields "OPEN".
                            NetConfig2.auth = Encoding.Default.GetString(strPCFG.auth).Trim(("\0").ToCharArray());
                            NetConfig2.encry = Encoding.Default.GetString(strPCFG.encry).Trim(("\0").ToCharArray());
                        }
                    }
                }
                Marshal.FreeHGlobal(info);		// 释放申请的内存
            }

            return ret;
        }

        /// <summary>
        /// Returns the zero-based position of the index-th occurrence of t, or -1 when there are
        /// fewer occurrences. For {65,34,66,34} with t = 34 and index 2 the loop breaks on the
        /// second 34 with ret = 3; with index 3 it runs off the end. An index of 0 or 1 both give
        /// the first occurrence.
        /// </summary>
        private int ByteArrayIndexOf(byte[] array, byte t, int index)
        {
            int ret = 0;
            int times = 0;
            foreach (byte b in array)
            {
                if (b == t)
                {
                    times++;
                    if (times >= index)
                        break;
                }
                ++ret;
            }
            // Finishing the loop without a break leaves ret equal to the array length, which marks
            // "not found"; an empty array also gives -1.
            if (ret >= array.Length)
                ret = -1;
            return ret;
        }

    }
}
