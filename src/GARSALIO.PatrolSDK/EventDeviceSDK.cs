/*
 * Wraps a native patrol-device library for managed callers. The constructor binds each native
 * entry point to a private delegate, and each public method converts its arguments, calls one
 * delegate and converts the result back. Callers find devices with EnumEventPatrolDevice, then
 * call GetDevicePath for each index below that count. The returned path string goes to the other
 * methods, which turn it into ASCII bytes for the native side. Private Pack=1 structs mirror the
 * native byte layouts, public structs carry the same data in managed form, names use code page
 * 936, and times are seconds counted from the year-2000 base time in the code.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace GARSALIO.PatrolSDK
{
    public class EventDeviceSDK
    {
        /// <summary>
        /// Native layout of one inspector entry: with Pack=1 there is no padding, so it is 2 + 16 +
        /// 4 + 2 + 6 = 30 bytes, and the fields must keep this order and these sizes to match the
        /// native side.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct INSPECTORINFO
        {
            [MarshalAs(UnmanagedType.U2)]
            public ushort index;

            /// <summary>
            /// Fixed 16-byte buffer in code page 936; SetInspectorInfo always leaves at least one
            /// zero byte after the name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_INSPECTOR_NAME_LEN)]
            public byte[] Name;

            [MarshalAs(UnmanagedType.U4)]
            public UInt32 CardNumber;

            [MarshalAs(UnmanagedType.U2)]
            public ushort AuthenticationType;

            /// <summary>
            /// Exactly three 16-bit slots; SetInspectorInfo copies indexes 0 to 2 from the caller's
            /// FingerNo, so that array needs at least three entries.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public UInt16[] FingerNo;
        }

        /// <summary>
        /// Native spot layout, 2 + 2 + 4 + 20 + 30 = 58 bytes with Pack=1; index selects the spot
        /// slot for both GetSpotInfo and SetSpotInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct SPOTINFO
        {
            public ushort index;
            /// <summary>
            /// Only bit 0 is read or written by this class, and it maps to SPOT_INFO.isFingerCheck.
            /// </summary>
            public ushort isFingerCheck;
            public uint CardNumber;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SPOT_NAME_LEN)]
            public byte[] name;

            /// <summary>
            /// Fixed 15 slots; SetSpotInfo fills the ones the caller does not supply with 0xFFFF.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SPOT_EVENT_NUM)]
            public UInt16[] Event;
        };

        /// <summary>
        /// One record as the native buffer holds it, 2 + 4 + 4 + 4 + 10 = 24 bytes; GetEventRecord
        /// walks its buffer in 24-byte strides, so any size change shifts every record after the
        /// first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct RECORDINFO
        {
            /// <summary>
            /// Bit flags: bit 0 set makes isFingerCheck true and bit 1 set makes Authorization
            /// false, so a raw 3 reads as fingerprint and not authorized, and a raw 0 reads as card
            /// and authorized.
            /// </summary>
            public ushort isFingerCheck;
            /// <summary>
            /// Copied unchanged into IDOfInspector of the decoded record.
            /// </summary>
            public UInt32 ManCardNumorFingerNo;
            public UInt32 SpotCardNum;
            /// <summary>
            /// Seconds after the year-2000 base time; a raw 3600 becomes 01:00:00 on the first day
            /// of 2000.
            /// </summary>
            public UInt32 time;
            /// <summary>
            /// The layout has five slots, but the readers copy only the first MAX_RECORD_EVENT_NUM
            /// (3) of them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] EventList;
        };

        /// <summary>
        /// Same leading fields as RECORDINFO plus two 4-byte coordinates, 32 bytes in all;
        /// GetGpsEventRecord strides by this size instead of 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct GPSRECORDINFO
        {
            public ushort isFingerCheck;
            public UInt32 ManCardNumorFingerNo;
            public UInt32 SpotCardNum;
            public UInt32 time;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] EventList;

            /// <summary>
            /// Raw integers passed through to GPSRECORD with no scaling or conversion here.
            /// </summary>
            public int longitude;
            public int latitude;

        }

        //设备端事件

        public const int MAX_INSPECTOR_NAME_LEN = 16;//巡检人名字的最大长度
        /// <summary>
        /// Managed form of an inspector; when writing, name must encode to under 16 bytes and
        /// FingerNo must hold at least three values.
        /// </summary>
        public struct INSPECTOR_INFO
        {
            public string name;
            public uint CardNumber;
            public ushort AuthenticationType;
            public ushort[] FingerNo;
        }

        public const int MAX_SPOT_NAME_LEN = 20;//巡查点名字的最大长度
        public const int MAX_SPOT_EVENT_NUM = 15;//每个巡查点可填事件的上限
        /// <summary>
        /// Managed form of a spot; EventList may have any length, but SetSpotInfo keeps at most the
        /// first 15 entries.
        /// </summary>
        public struct SPOT_INFO
        {
            public bool isFingerCheck;
            public uint CardNumber;
            public string SpotName;
            public ushort[] EventList;
        }

        public const int MAX_RECORD_EVENT_NUM = 3;//每条记录的事件个数
        /// <summary>
        /// Decoded record that GetEventRecord builds from the RECORDINFO flag bits, the base time
        /// and the first three event slots.
        /// </summary>
        public struct RECORD
        {
            public bool isFingerCheck;
            public bool Authorization;//true:认证通过，false:认证失败
            public UInt32 IDOfInspector;
            public UInt32 SpotCardNum;
            public DateTime time;
            public UInt16[] EventList;
        }

        /// <summary>
        /// Same decoding as RECORD plus the raw coordinate integers from GPSRECORDINFO.
        /// </summary>
        public struct GPSRECORD
        {
            public bool isFingerCheck;
            public bool Authorization;//true:认证通过，false:认证失败
            public UInt32 IDOfInspector;
            public UInt32 SpotCardNum;
            public DateTime time;
            public UInt16[] EventList;
            public int longitude;
            public int latitude;
        }

        /// <summary>
        /// Signature of the progress callback that UpdateSoftware hands to the native update call.
        /// </summary>
        public delegate void PROGRESSCALLBACK(uint MaxValue, uint CurrentValue);

        /// <summary>
        /// These private delegate types fix how each native call is marshaled: byte[] paths go out
        /// as raw byte buffers and out parameters are filled on return.
        /// </summary>
        private delegate uint Type_EnumEventPatrolDevice();
        private delegate bool Type_GetDevicePath(byte[] path, uint index);
        private delegate uint Type_GetDeviceID(byte[] path);
        private delegate bool Type_GetDeviceType(byte[] path, out uint type);
        private delegate bool Type_GetDeviceTime(byte[] path, out ushort year, out ushort month, out ushort day, out ushort hour, out ushort minute, out ushort second);
        private delegate bool Type_SetDeviceTime(byte[] path);
        private delegate bool Type_SetDeviceTimeEx(byte[] path, ushort year, ushort month, ushort day, ushort hour, ushort minute, ushort second);
        private delegate bool Type_GetVersionString(byte[] path, byte[] version);
        private delegate bool Type_GetRecordCapacity(byte[] path, out uint RecordCapacity);
        private delegate bool Type_UpdateSoftware(byte[] path, byte[] SoftwareFilePath, PROGRESSCALLBACK CallbackFunc);
        private delegate bool Type_GetCrashRecordCount(byte[] path, out uint CrashRecordCount);
        private delegate bool Type_GetCrashRecord(byte[] path, uint StartIndex, uint NumberToRead, uint[] record, out uint NumberRead);
        private delegate bool Type_ClearCrashRecord(byte[] path);
        private delegate bool Type_GetRecordCount(byte[] path, out uint RecordCount);
        private delegate bool Type_ClearRecord(byte[] path);

        private delegate bool Type_SetInspectorInfo(byte[] path, ref INSPECTORINFO info);
        private delegate bool Type_GetInspectorInfo(byte[] path, ref INSPECTORINFO info);
        private delegate bool Type_SetCurrentInspector(byte[] path, ushort index);

        /// <summary>
        /// Unlike most of its neighbours this returns a uint; GetSpotInfo treats any nonzero value
        /// as success.
        /// </summary>
        private delegate uint Type_GetSpotInfo(byte[] path, ref SPOTINFO info);
        private delegate bool Type_SetSpotInfo(byte[] path, ref SPOTINFO info);

        /// <summary>
        /// info points to a caller-allocated block of records; both record readers use this one
        /// signature, with different record sizes in the block.
        /// </summary>
        private delegate bool Type_GetEventRecord(byte[] path, uint StartIndex, uint NumberToRead, IntPtr info, out uint ReadNumber);

        private delegate bool Type_SetRouteName(byte[] path, ushort index, byte[] LineName);

        /// <summary>
        /// Names is an array of pointers to zero-terminated byte strings, which SetEventName
        /// allocates before the call and frees after it.
        /// </summary>
        private delegate bool Type_SetEventName(byte[] path, ushort StartIndex, ushort number, IntPtr[] Names);


        /// <summary>
        /// Bound once in the constructor; the public methods reach the native code only through
        /// these fields.
        /// </summary>
        private Type_EnumEventPatrolDevice funcEnumEventPatrolDevice;
        private Type_GetDevicePath funcGetDevicePath;
        private Type_GetDeviceID funcGetDeviceID;
        private Type_GetDeviceType funcGetDeviceType;
        private Type_GetDeviceTime funcGetDeviceTime;
        private Type_SetDeviceTime funcSetDeviceTime;
        private Type_SetDeviceTimeEx funcSetDeviceTimeEx;
        private Type_GetVersionString funcGetVersionString;
        private Type_GetRecordCapacity funcGetRecordCapacity;
        private Type_UpdateSoftware funcUpdateSoftware;
        private Type_GetCrashRecordCount funcGetCrashRecordCount;
        private Type_GetCrashRecord funcGetCrashRecord;
        private Type_ClearCrashRecord funcClearCrashRecord;
        private Type_GetRecordCount funcGetRecordCount;
        private Type_ClearRecord funcClearRecord;

        private Type_SetInspectorInfo funcSetInspectorInfo;
        private Type_GetInspectorInfo funcGetInspectorInfo;
        private Type_SetCurrentInspector funcSetCurrentInspector;

        private Type_GetSpotInfo funcGetSpotInfo;
        private Type_SetSpotInfo funcSetSpotInfo;

        private Type_GetEventRecord funcGetEventRecord;

        private Type_SetRouteName funcSetRouteName;

        private Type_SetEventName funcSetEventName;

        /// <summary>
        /// Looks up each native export by name in the shared ZVDeviceDLL instance and casts the
        /// result to the matching private delegate type, which fixes the marshaling for every later
        /// call through that field.
        /// </summary>
        public EventDeviceSDK()
        {
            ZVDeviceDLL dll = ZVDeviceDLL.GetInstance();
            funcEnumEventPatrolDevice = (Type_EnumEventPatrolDevice)dll.GetDelegateForFunction("EnumEventPatrolDevice", typeof(Type_EnumEventPatrolDevice));
            funcGetDevicePath = (Type_GetDevicePath)dll.GetDelegateForFunction("GetDevicePath", typeof(Type_GetDevicePath));
            funcGetDeviceID = (Type_GetDeviceID)dll.GetDelegateForFunction("GetDeviceID", typeof(Type_GetDeviceID));
            funcGetDeviceType = (Type_GetDeviceType)dll.GetDelegateForFunction("GetDeviceType", typeof(Type_GetDeviceType));
            funcGetDeviceTime = (Type_GetDeviceTime)dll.GetDelegateForFunction("GetDeviceTime", typeof(Type_GetDeviceTime));
            funcSetDeviceTime = (Type_SetDeviceTime)dll.GetDelegateForFunction("SetDeviceTime", typeof(Type_SetDeviceTime));
            funcSetDeviceTimeEx = (Type_SetDeviceTimeEx)dll.GetDelegateForFunction("SetDeviceTimeEx", typeof(Type_SetDeviceTimeEx));
            funcGetVersionString = (Type_GetVersionString)dll.GetDelegateForFunction("GetVersionString", typeof(Type_GetVersionString));
            funcGetRecordCapacity = (Type_GetRecordCapacity)dll.GetDelegateForFunction("GetRecordCapacity", typeof(Type_GetRecordCapacity));
            funcGetCrashRecordCount = (Type_GetCrashRecordCount)dll.GetDelegateForFunction("GetCrashRecordCount", typeof(Type_GetCrashRecordCount));
            funcGetCrashRecord = (Type_GetCrashRecord)dll.GetDelegateForFunction("GetCrashRecord", typeof(Type_GetCrashRecord));
            funcClearCrashRecord = (Type_ClearCrashRecord)dll.GetDelegateForFunction("ClearCrashRecord", typeof(Type_ClearCrashRecord));
            funcGetRecordCount = (Type_GetRecordCount)dll.GetDelegateForFunction("GetRecordCount", typeof(Type_GetRecordCount));
            funcClearRecord = (Type_ClearRecord)dll.GetDelegateForFunction("ClearRecord", typeof(Type_ClearRecord));

            funcUpdateSoftware = (Type_UpdateSoftware)dll.GetDelegateForFunction("UpdateSoftware", typeof(Type_UpdateSoftware));


            funcSetInspectorInfo = (Type_SetInspectorInfo)dll.GetDelegateForFunction("SetInspectorInfo", typeof(Type_SetInspectorInfo));
            funcGetInspectorInfo = (Type_GetInspectorInfo)dll.GetDelegateForFunction("GetInspectorInfo", typeof(Type_GetInspectorInfo));
            funcSetCurrentInspector = (Type_SetCurrentInspector)dll.GetDelegateForFunction("SetCurrentInspector", typeof(Type_SetCurrentInspector));

            funcGetSpotInfo = (Type_GetSpotInfo)dll.GetDelegateForFunction("GetSpotInfo", typeof(Type_GetSpotInfo));
            funcSetSpotInfo = (Type_SetSpotInfo)dll.GetDelegateForFunction("SetSpotInfo", typeof(Type_SetSpotInfo));

            funcGetEventRecord = (Type_GetEventRecord)dll.GetDelegateForFunction("GetEventRecord", typeof(Type_GetEventRecord));

            funcSetRouteName = (Type_SetRouteName)dll.GetDelegateForFunction("SetRouteName", typeof(Type_SetRouteName));

            funcSetEventName = (Type_SetEventName)dll.GetDelegateForFunction("SetEventName", typeof(Type_SetEventName));
        }

        //枚举设备
        //功能：
        //    枚举所有的设备，获取当前可用设备的数量。

        //返回值：
        //    可用巡更器的数量(类型：DWORD)
        public uint EnumEventPatrolDevice()
        {
            return funcEnumEventPatrolDevice();
        }

        //获取设备的路径
        //功能：
        //    按照序号获取对应的设备路径。用于EnumEventPatrolDevice()后。

        //参数：               
        //    index--要获取的设备的序号(类型：DWORD）
        //    DevicePath--获取的设备路径(类型：byte[]；缓冲区长度：32)

        //返回值：               
        //    设备路径；获取失败时返回null
        public string GetDevicePath(uint index)
        {
            // The native side writes into this 32-byte buffer. ASCII decoding keeps all 32 bytes,
            // so a shorter path comes back with trailing '\0' characters, and when other methods
            // encode that string again those zeros end up as its terminator.
            byte[] path = new byte[32];
            if (funcGetDevicePath(path, index) != false)
                return System.Text.Encoding.ASCII.GetString(path);
            else
                return null;
        }

        //E.2 读取设备ID号
        //功能：               
        //    读取设备ID号，该号码是生产厂家为每一台生产设备提供的身份唯一标记.


        //参数：               
        //    path--设备路径(类型：byte[]）


        //返回值：               
        //    设备ID(类型：DWORD)，无效时，返回0;
        public uint GetDeviceID(string DevicePath)
        {
            // The path is sent as ASCII bytes with no terminator appended; a string from
            // GetDevicePath already carries its trailing zeros.
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcGetDeviceID(path);
        }

        //E.3 读取设备类型
        //功能：               
        //    读取设备类型。

        //参数：

        //    type--设备类型(类型：out DWORD)            
        //返回值：               
        //    true--读取成功; false--读取失败
        public bool GetDeviceType(string DevicePath, out uint type)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcGetDeviceType(path, out type);
        }

        //E.4 设定设备时钟
        //功能：
        //    设置设备时钟。
        //            
        //参数：               
        //    DevicePath--设备路径(类型：byte[]）

        //返回值：               
        //    true--写入成功; false--写入失败                
        public bool SetDeviceTime(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcSetDeviceTime(path);
        }

        //E.5 读取设备时钟
        //功能：
        //    读取设备时钟。
        //参数:
        //    DevicePath--设备路径(类型：byte[])
        //    dt--出口参数。返回时间(类型：out DateTime)
        //返回：
        //    true--读取成功, false--读取失败。
        public bool GetDeviceTime(string DevicePath, out DateTime dt)
        {
            ushort year, month, day, hour, minute, second;

            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            if (funcGetDeviceTime(path, out year, out month, out day,
                out hour, out minute, out second) == true)
            {
                // Device fields are used as given: a value outside DateTime's ranges, such as
                // month 0, makes this constructor throw ArgumentOutOfRangeException instead of
                // returning false.
                dt = new DateTime(year, month, day, hour, minute, second);
                return true;
            }
            else
            {
                // On failure dt is DateTime's default value, so only the return value tells
                // success apart.
                dt = new DateTime();
                return false;
            }
        }

        //E.5 设定设备时钟
        //功能：
        //    由上位机传时间到下位机时钟。
        //            
        //参数：               
        //    DevicePath--设备路径(类型：byte[]）
        //    dt--期望设置的时间。(类型：DateTime)
        //返回值：               
        //    true--写入成功; false--写入失败                
        public bool SetDeviceTime(string DevicePath, DateTime dt)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // Each component is cast to ushort; milliseconds and the DateTime kind are not sent.
            return funcSetDeviceTimeEx(path, (ushort)dt.Year, (ushort)dt.Month, (ushort)dt.Day,
                (ushort)dt.Hour, (ushort)dt.Minute, (ushort)dt.Second);
        }



        //E.5 读取版本号
        //功能：
        //    读取设备版本号.长度32字节。
        //            
        //参数：               
        //    DevicePath--设备路径(类型：byte[]）

        //返回值：               
        //    string--版本号信息; 返回null，读取时发生错误。  
        public string GetVersionString(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

            // A new array starts zeroed, so any bytes the native side leaves unwritten decode as
            // '\0' and the returned string is always 32 characters long.
            byte[] version = new byte[32];

            if (funcGetVersionString(path, version) != false)
                return System.Text.Encoding.ASCII.GetString(version);
            else
                return null;
        }

        //E.7 读设备的记录存储容量
        //功能：               
        //    读取设备中存储记录的容量。

        //参数

        //    path--设备路径(类型：byte[])
        //返回值               
        //    记录容量(类型：uint)。返回零，表示读取存储容量失败。
        public uint GetRecordCapacity(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint RecordCapacity;

            // A failed call and a reported capacity of zero both return 0.
            if (funcGetRecordCapacity(path, out RecordCapacity) == true)
                return RecordCapacity;
            else
                return 0;
        }

        //E.8 更新软件接口
        //功能：
        //更新设备软件系统。如果设备不需要更新则不调用这个函数。

        //参数：

        //    DevicePath:设备路径(类型：byte[]）
        //    SoftwareFilePath:升级系统软件路径(类型：byte[]）
        //    CallbackFunc:进度回调函数指针(类型：PROGRESSCALLBACK)

        //返回值：

        //true--操作成功;false--操作失败
        public bool UpdateSoftware(string DevicePath, string SoftwareFilePath, PROGRESSCALLBACK CallbackFunc)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // Only the software file path gets an explicit zero terminator appended; the device
            // path is sent as is.
            byte[] softwarefilepath = System.Text.Encoding.ASCII.GetBytes(SoftwareFilePath + "\0");
            return funcUpdateSoftware(path, softwarefilepath, CallbackFunc);
        }

        //E.9 读取异常记录的数目
        //功能：               
        //    读取设备中存储异常记录的数目。

        //参数

        //    path--设备路径(类型：byte[])
        //返回值               
        //    异常记录的数目(类型：uint）。返回零，表示读取失败或没有记录。
        public uint GetCrashRecordCount(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint CrashRecordCount;

            if (funcGetCrashRecordCount(path, out CrashRecordCount) == true)
                return CrashRecordCount;
            else
                return 0;
        }

        //E.10 读取异常记录
        //功能：
        //    从设备中读出异常记录。

        //参数

        //    path--设备路径(类型：byte[])
        //    StartIndex：表示开始读取位置
        //    NumberToRead：表示要读取的记录个数
        //    NumberRead：实际读取的记录个数(类型：out uint)

        //返回值               

        //    DateTime类型的数组，装有从设备中读出的记录时间。null表示读取失败或没有读到记录。
        public DateTime[] GetCrashRecord(string DevicePath, uint StartIndex, uint NumberToRead, out uint NumberRead)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // One raw value per crash record, sized to NumberToRead; NumberRead reports how many
            // were filled.
            uint[] record = new uint[NumberToRead];

            // Returns null both when the native call fails and when it reads zero records.
            if ((funcGetCrashRecord(path, StartIndex, NumberToRead, record, out NumberRead) == true) && NumberRead != 0)
            {
                DateTime[] dt = new DateTime[NumberRead];
                for (int i = 0; i < NumberRead; i++)
                {
                    // Each raw value is seconds after the year-2000 base time; 86400 gives
                    // 00:00:00 on the second day of 2000.
                    dt[i] = new DateTime(2000, 1, 1, 0, 0, 0);
                    dt[i] = dt[i].AddSeconds(record[i]);
                }
                return dt;
            }
            else
            {
                return null;
            }
        }

        //清除异常关机记录
        //功能：               
        //    清空设备上的异常记录。
        //参数

        //    path--设备路径(类型：byte[])

        //返回值               
        //    true--操作成功；false--操作失败
        public bool ClearCrashRecord(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcClearCrashRecord(path);
        }


        //E.9 读取记录的数目
        //功能：               

        //    读取设备中存储巡查记录的数目。

        //参数

        //    path--设备路径(类型：byte[])

        //返回值               

        //    记录数目(类型：uint)。返回零，表示读取失败或无记录
        public uint GetRecordCount(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint RecordCount;

            if (funcGetRecordCount(path, out RecordCount) == true)
                return RecordCount;
            else
                return 0;
        }


        //E.9 清除巡查记录
        //功能：               
        //    清空设备上的巡查记录。
        //参数

        //    path--设备路径(类型：byte[])

        //返回值               

        //    true--操作成功；false--操作失败
        public bool ClearRecord(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcClearRecord(path);
        }

        //E.10 设定巡检人
        //功能：               
        //    设定、修改巡检人信息。
        //参数

        //    path--设备路径(类型：byte[])
        //    index:巡检人位置(类型：ushort)
        //    InspectorInfo：巡检人信息(类型：INSPECTOR_INFO)

        //返回值               
        //    true--设定成功；false--设定失败
        public bool SetInspectorInfo(string DevicePath, ushort index, INSPECTOR_INFO InspectorInfo)
        {
            bool ret = false;
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

            // Code page 936 uses two bytes per Chinese character, and the name must stay under 16
            // bytes so the zero written after it still fits. For example, 7 Chinese characters (14
            // bytes) pass, while 8 (16 bytes) make the method return false without calling the
            // device.
            byte[] name = System.Text.Encoding.GetEncoding(936).GetBytes(InspectorInfo.name);
            if (name.Length < MAX_INSPECTOR_NAME_LEN)
            {
                // The unmanaged block only serves to build info: marshaling it into INSPECTORINFO
                // creates the Name and FingerNo arrays at their declared sizes, which the copies
                // below need. The struct itself is then passed by ref, not the block.
                IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(INSPECTORINFO)));
                INSPECTORINFO info = (INSPECTORINFO)Marshal.PtrToStructure(pInfo, typeof(INSPECTORINFO));

                info.index = index;
                name.CopyTo(info.Name, 0);
                // name.Length is at most 15 here, so this index is inside the 16-byte buffer.
                info.Name[name.Length] = 0;
                info.CardNumber = InspectorInfo.CardNumber;
                info.AuthenticationType = InspectorInfo.AuthenticationType;
                // FingerNo must be non-null with at least three entries, or these lines throw.
                info.FingerNo[0] = InspectorInfo.FingerNo[0];
                info.FingerNo[1] = InspectorInfo.FingerNo[1];
                info.FingerNo[2] = InspectorInfo.FingerNo[2];

                ret = funcSetInspectorInfo(path, ref info);

                // This path is the only one that allocates the block, so this is the only free
                // needed.
                Marshal.FreeHGlobal(pInfo);
            }

            return ret;
        }

        //E.11 读取巡检人
        //功能：
        //    读取巡检人信息。

        //参数
        //    path--设备路径(类型：byte[])
        //    index:巡检人位置(类型：ushort)
        //    InspectorInfo：巡检人信息(类型：out INSPECTOR_INFO)

        //返回值               
        //    true--读取成功；false--读取失败
        public bool GetInspectorInfo(string DevicePath, ushort index, out INSPECTOR_INFO InspectorInfo)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

            INSPECTORINFO info;
            // The arrays start null; the marshaler fills Name and FingerNo from the ref argument
            // when the call returns.
            info = new INSPECTORINFO();

            // Only index is set before the call; the other fields are outputs.
            info.index = index;
            InspectorInfo = new INSPECTOR_INFO();

            if (funcGetInspectorInfo(path, ref info) == true)
            {
                // All 16 bytes are decoded, so zero padding after the name stays in the string as
                // '\0' characters.
                InspectorInfo.name = System.Text.Encoding.GetEncoding(936).GetString(info.Name);
                InspectorInfo.CardNumber = info.CardNumber;
                InspectorInfo.AuthenticationType = info.AuthenticationType;
                InspectorInfo.FingerNo = new ushort[info.FingerNo.GetLength(0)];
                for (int i = 0; i < info.FingerNo.GetLength(0); i++)
                {
                    InspectorInfo.FingerNo[i] = info.FingerNo[i];
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        //E.12 设定当前巡检人
        //功能：               
        //    设定当前巡检人。
        //参数

        //    path--设备路径(类型：byte[])
        //    index:巡检人位置(类型：ushort)

        //返回值               
        //    true--设定成功；false--设定失败
        public bool SetCurrentInspector(string DevicePath, ushort index)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcSetCurrentInspector(path, index);
        }

        //E.13 读取巡查点
        //功能：
        //    读取巡查点信息。

        //参数
        //    path--设备路径(类型：byte[])
        //    index:巡查点位置(类型：ushort)
        //    SpotInfo：巡查点信息(类型：out SPOT_INFO)

        //返回值               
        //    true--读取成功；false--读取失败
        public bool GetSpotInfo(string DevicePath, ushort index, out SPOT_INFO SpotInfo)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            SPOTINFO info;
            info = new SPOTINFO();
            info.index = index;
            uint ret = funcGetSpotInfo(path, ref info);

            if (ret != 0)
            {
                // Only bit 0 decides the flag; any other bits are ignored.
                if ((info.isFingerCheck & 0x1) == 1)
                    SpotInfo.isFingerCheck = true;
                else
                    SpotInfo.isFingerCheck = false;
                SpotInfo.CardNumber = info.CardNumber;
                // Decodes all 20 name bytes in code page 936, padding included.
                SpotInfo.SpotName = System.Text.Encoding.GetEncoding(936).GetString(info.name);
                SpotInfo.EventList = new ushort[MAX_SPOT_EVENT_NUM];
                // Copies all 15 slots, including the ones SetSpotInfo filled with 0xFFFF.
                info.Event.CopyTo(SpotInfo.EventList, 0);
                return true;
            }
            else
            {
                SpotInfo = new SPOT_INFO();
                return false;
            }
        }

        //E.6 设定巡查点
        //功能：               
        //    设定、修改巡查点信息。
        //参数

        //    path--设备路径(类型：byte[])
        //    index:巡查点位置(类型：ushort)
        //    SpotInfo：巡查点信息(类型：SPOT_INFO)

        //返回值               
        //    true--设定成功；false--设定失败
        public bool SetSpotInfo(string DevicePath, ushort index, SPOT_INFO SpotInfo)
        {
            bool bRet = false;
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

            // As in SetInspectorInfo, the block is marshaled into info only to create the name and
            // Event arrays at their fixed sizes. Here it is freed on every path, including a
            // rejected name.
            var pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SPOTINFO)));

            SPOTINFO info = (SPOTINFO)Marshal.PtrToStructure(pInfo, typeof(SPOTINFO));
            info.index = index;
            if (SpotInfo.isFingerCheck == true)
            {
                info.isFingerCheck = 1;
            }
            else
            {
                info.isFingerCheck = 0;
            }

            info.CardNumber = SpotInfo.CardNumber;

            // The terminator is encoded with the name, so the 20-byte limit includes it and leaves
            // 19 bytes for the name. For example, 9 Chinese characters (18 + 1 = 19 bytes) pass,
            // while 10 (21 bytes) make the method return false without calling the device.
            byte[] name = System.Text.Encoding.GetEncoding(936).GetBytes(SpotInfo.SpotName + "\0");
            int len = SpotInfo.SpotName.Length;
            if (name.Length <= MAX_SPOT_NAME_LEN)
            {
                name.CopyTo(info.name, 0);
                // EventList must be non-null; if it has more than 15 entries, only the first 15
                // are used.
                len = SpotInfo.EventList.Length;
                len = len <= MAX_SPOT_EVENT_NUM ? len : MAX_SPOT_EVENT_NUM;

                for (int i = 0; i < len; i++)
                {
                    info.Event[i] = SpotInfo.EventList[i];
                }
                // The remaining slots get 0xFFFF, so with 4 events, slots 4 to 14 are set to it.
                for (int i = len; i < MAX_SPOT_EVENT_NUM; i++)
                {
                    info.Event[i] = 0xFFFF;
                }

                bRet = funcSetSpotInfo(path, ref info); ;

            }
            Marshal.FreeHGlobal(pInfo);
            return bRet;
        }

        //E.15 读取签到记录
        //功能：
        //    读取签到记录。一次最多读取80条记录。
        //参数

        //    path--设备路径(类型：byte[])
        //    StartIndex--开始读取的位置(类型：ushort)
        //    records--记录(类型：out RECORD[])

        //返回值               
        //    true--读取成功; false--读取失败
        public bool GetEventRecord(string DevicePath, ushort StartIndex, out RECORD[] records)
        {
            bool bRet = false;
            // Each call asks the native side for 80 records at once.
            uint maxreadnumOneTime = 80;
            uint ReceiveCount = 0;
            // A one-element placeholder so records is assigned even when the read fails; only the
            // return value shows success.
            records = new RECORD[1];

            ReceiveCount = 0;
            //申请内存
            IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECORDINFO)) * (int)maxreadnumOneTime);
            if (pInfo != IntPtr.Zero)
            {
                byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

                // ReceiveCount sets both the output length and how many 24-byte records are
                // decoded from the buffer.
                var getRet = funcGetEventRecord(path, StartIndex, maxreadnumOneTime, pInfo, out ReceiveCount);
                if (getRet == true)
                {
                    records = new RECORD[ReceiveCount];
                    for (int i = 0; i < ReceiveCount; i++)
                    {
                        // An exception while decoding one record leaves that entry at its default
                        // values, and the loop goes on with the next record.
                        try//pInfo地址偏移访问
                        {
                            // Record i starts at byte 24 × i, so the third record (i = 2) is read
                            // at offset 48.
                            RECORDINFO info = (RECORDINFO)Marshal.PtrToStructure(IntPtr.Add(pInfo, Marshal.SizeOf(typeof(RECORDINFO)) * i), typeof(RECORDINFO));

                            if ((info.isFingerCheck & 0x1) == 1)
                                records[i].isFingerCheck = true;
                            else
                                records[i].isFingerCheck = false;

                            if ((info.isFingerCheck & 0x2) == 0x2)
                                records[i].Authorization = false;
                            else
                                records[i].Authorization = true;

                            records[i].IDOfInspector = info.ManCardNumorFingerNo;
                            records[i].SpotCardNum = info.SpotCardNum;
                            records[i].time = new DateTime(2000, 1, 1, 0, 0, 0).AddSeconds(info.time);

                            records[i].EventList = new ushort[MAX_RECORD_EVENT_NUM];
                            for (int j = 0; j < MAX_RECORD_EVENT_NUM; j++)
                            {
                                records[i].EventList[j] = info.EventList[j];
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    bRet = true;
                }
                // Freed whether or not the native read succeeded.
                Marshal.FreeHGlobal(pInfo);
            }
            return bRet;
        }

        //E.16 读取GPS签到记录
        //功能：
        //    读取GPS签到记录。一次最多读取80条记录。
        //参数

        //    path--设备路径(类型：byte[])
        //    StartIndex--开始读取的位置(类型：uint)
        //    records--记录(类型：out GPSRECORD[])

        //返回值               
        //    true:读取成功;false:异常
        public bool GetGpsEventRecord(string DevicePath, uint StartIndex, out GPSRECORD[] records)
        {
            bool bRet = false;
            // Same 80-record request, with the buffer sized for the GPS layout: 80 × 32 = 2560
            // bytes.
            uint maxreadnumOneTime = 80;
            uint ReceiveCount = 0;
            records = new GPSRECORD[1];

            ReceiveCount = 0;
            //申请内存
            IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPSRECORDINFO)) * (int)maxreadnumOneTime);
            if (pInfo != IntPtr.Zero)
            {
                byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

                // Calls the same native entry point as GetEventRecord; only the buffer size and
                // the decoding stride differ.
                var getRet = funcGetEventRecord(path, StartIndex, maxreadnumOneTime, pInfo, out ReceiveCount);
                if (getRet == true)
                {
                    records = new GPSRECORD[ReceiveCount];
                    for (int i = 0; i < ReceiveCount; i++)
                    {
                        // Record i is read at offset 32 × i. There is no per-record try block
                        // here, so a decoding exception propagates to the caller.
                        GPSRECORDINFO info = (GPSRECORDINFO)Marshal.PtrToStructure(IntPtr.Add(pInfo, Marshal.SizeOf(typeof(GPSRECORDINFO)) * i), typeof(GPSRECORDINFO));

                        if ((info.isFingerCheck & 0x1) == 1)
                            records[i].isFingerCheck = true;
                        else
                            records[i].isFingerCheck = false;

                        if ((info.isFingerCheck & 0x2) == 0x2)
                            records[i].Authorization = false;
                        else
                            records[i].Authorization = true;

                        records[i].IDOfInspector = info.ManCardNumorFingerNo;
                        records[i].SpotCardNum = info.SpotCardNum;
                        records[i].time = new DateTime(2000, 1, 1, 0, 0, 0);
                        records[i].time = records[i].time.AddSeconds(info.time);
                        records[i].EventList = new ushort[MAX_RECORD_EVENT_NUM];
                        records[i].latitude = info.latitude;
                        records[i].longitude = info.longitude;

                        for (int j = 0; j < MAX_RECORD_EVENT_NUM; j++)
                        {
                            records[i].EventList[j] = info.EventList[j];
                        }
                    }
                    bRet = true;
                }
                Marshal.FreeHGlobal(pInfo);
            }
            return bRet;
        }

        //E.17 设定线路名称
        //功能：               
        //    设定、修改巡查线路名称。
        //参数

        //    path--设备路径(类型：byte[])
        //    index:巡更线路位置(类型：ushort)
        //    lineName：巡更线路名称(类型：string)

        //返回值               
        //    true--设定成功；false--设定失败
        public bool SetLineName(string DevicePath, ushort index, string LineName)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // Encoded in code page 936 with a zero terminator; this method applies no length
            // limit.
            byte[] name = System.Text.Encoding.GetEncoding(936).GetBytes(LineName + "\0");

            return funcSetRouteName(path, index, name);
        }

        //E.18 设置事件内容名称
        //功能：               
        //    设定、修改事件内容名称。
        //参数

        //    path--设备路径(类型：byte[])
        //    index开始设置事件的位置(类型：ushort)
        //    Names：事件名称(类型：string[])

        //返回值               
        //    true--设定成功；false--设定失败
        public bool SetEventName(string DevicePath, ushort index, string[] Names)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

            // One unmanaged block per name; every block is freed after the native call, whatever
            // it returns.
            IntPtr[] tempPtr = new IntPtr[Names.Length];
            for (int i = 0; i < Names.Length; i++)
            {
                byte[] name = System.Text.Encoding.GetEncoding(936).GetBytes(Names[i]);
                // A name longer than 31 bytes gets a zero at byte 31, so the native side sees at
                // most 31 bytes before a terminator. A 40-byte name is still copied in full into a
                // 42-byte block.
                if (name.Length > 31) name[31] = 0;
                // Two bytes beyond the encoded name; the first holds the zero written right after
                // it.
                tempPtr[i] = Marshal.AllocHGlobal(name.Length + 2);
                Marshal.Copy(name, 0, tempPtr[i], name.Length);
                Marshal.WriteByte(tempPtr[i] + name.Length, 0);
            }

            // The count is cast to ushort, so more than 65535 names would wrap around.
            bool ret = funcSetEventName(path, index, (ushort)Names.Length, tempPtr);
            for (int i = 0; i < Names.Length; i++)
            {
                Marshal.FreeHGlobal(tempPtr[i]);
            }
            return ret;
        }
    }
}
