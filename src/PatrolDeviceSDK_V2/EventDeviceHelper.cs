/*
 * Wraps a native patrol-device library. The constructor fetches one delegate per exported function
 * from ZVDeviceDLL.GetInstance(). Most public methods turn managed arguments (an ASCII device
 * path, code page 936 names, DateTime parts) into native form, call the delegate and convert the
 * result back. Callers first call EnumEventPatrolDevice, then GetDevicePath with indices below the
 * returned count, and pass that path string to every other method. Record and crash times arrive
 * as seconds counted from 2000-01-01 00:00:00 and become DateTime by adding them to that base.
 * Packed private structs mirror native layouts, and public structs are what callers see.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace PatrolDeviceSDK_V2
{
    /// <summary>
    /// The only instance state is the delegate fields set in the constructor. No method keeps
    /// anything between calls, so the path string is the only link from one call to the next.
    /// </summary>
    public class EventDeviceHelper
    {

        #region 时间传递结构体
        /// <summary>
        /// Caller-facing form of a GPS record, filled by GetGpsEventRecord. EventList holds
        /// MAX_RECORD_EVENT_NUM (3) entries. Longitude and latitude are copied as raw integers
        /// without scaling.
        /// </summary>
        public struct GPSRECORD
        {
            public bool isFingerCheck;
            public bool Authorization;
            public UInt32 IDOfInspector; //巡检员ID或手指号，根据前属性来确定
            public UInt32 SpotCardNum; //点位卡号
            public DateTime time;
            public UInt16[] EventList;
            public int longitude;
            public int latitude;
        }
        /// <summary>
        /// Pack = 1 keeps field offsets byte-exact with the native record: 2+4+4+4+10+4+4 = 32
        /// bytes. GetGpsEventRecord steps through its buffer in strides of this size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct GPSRECORDINFO
        {
            /// <summary>
            /// Bit 0 set is read as a finger check, and bit 1 set is read as not authorized.
            /// </summary>
            public UInt16 isFingerCheck;
            public UInt32 ManCardNumorFingerNo; //巡检员ID或手指号，根据前属性来确定
            public UInt32 SpotCardNum;  //点位卡号
            public UInt32 time;
            /// <summary>
            /// 事件列表，为近似整数数组，0对应事件0xffff
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] EventList;
            public int longitude;
            public int latitude;
        };

        /// <summary>
        /// Caller-facing inspector data. SetInspectorInfo reads FingerNo[0] to FingerNo[2], so
        /// FingerNo needs at least three elements there.
        /// </summary>
        public struct INSPECTOR_INFO
        {
            public string name;                                 //巡检员姓名
            public UInt32 CardNumber;                           //巡检员卡号
            public UInt16 AuthenticationType;                   //认证类型
            public UInt16[] FingerNo;                           //指纹数组
        }

        /// <summary>
        /// Native inspector layout, packed: 2+16+4+2+6 = 30 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct INSPECTORINFO
        {
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 index;                                //巡检员索引
        /// <summary>
        /// The 16-byte buffer must also hold the terminating zero, so SetInspectorInfo accepts at
        /// most 15 encoded bytes of name.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray , SizeConst=MAX_INSPECTOR_NAME_LEN)]
            public byte[] Name;                                 //巡检员姓名
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 CardNumber;                           //巡检员卡号
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 AuthenticationType;                   //认证类型
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public UInt16[] FingerNo;                           //指纹数组
        }

        /// <summary>
        /// Native spot layout, packed: 2+2+4+20+30 = 58 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct SPOTINFO
        {
            public UInt16 index;                                     //点位索引
            public UInt16 isFingerCheck;                             //点位类型
            public UInt32 CardNumber;                                //点位卡号
        /// <summary>
        /// The 20 bytes include the zero terminator that SetSpotInfo appends.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = MAX_SPOT_NAME_LEN)]
            public byte[] name;                 //点位名称
            /// <summary>
            /// Holds MAX_SPOT_EVENT_NUM (15) slots. SetSpotInfo fills slots it has no events for
            /// with 0xffff.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SPOT_EVENT_NUM)]
            public UInt16[] Event;   //事件列表
        }

        /// <summary>
        /// Caller-facing spot data. The SpotName encoding plus one terminator byte must fit in 20
        /// bytes, or SetSpotInfo returns false.
        /// </summary>
        public struct SPOT_INFO
        {
            public bool isFingerCheck;                          //是否为手指巡检
            public UInt32 CardNumber;                           //点位卡号
            public string SpotName;                             //点位名称
            public UInt16[] EventList;                          //事件列表，为整个整数数组
        }

        /// <summary>
        /// Native inspection record, packed: 2+4+4+4+10 = 24 bytes, read in strides of that size by
        /// GetEventRecord.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct RECORDINFO
        {
            public UInt16 isFingerCheck;                        //巡检类型
            public UInt32 ManCardNumorFingerNo;                 //巡检员ID
            public UInt32 SpotCardNum;                          //点位卡号
            public UInt32 time;                                 //巡检时间，从2000年1月1日开始递增的秒数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] EventList;   //事件列表，为近似整数数组，0对应事件0xffff
            
        };

        /// <summary>
        /// Filled by GetEventRecord. If a record fails to convert, its element keeps default values
        /// or only partly set fields.
        /// </summary>
        public struct RECORD
        {
            public bool isFingerCheck;                          //是否为手指巡检
            public bool Authorization;
            public UInt32 IDOfInspector;                        //巡检员ID或手指号，根据前属性来确定
            public UInt32 SpotCardNum;                          //点位卡号
            public DateTime time;                               //本次巡检时间
            public UInt16[] EventList;                          //事件列表，为近似整数数组，0对应事件0xffff
        }
        #endregion

        public const int MAX_INSPECTOR_NAME_LEN = 16;           //巡检员名字最大长度
        public const int MAX_SPOT_NAME_LEN = 20;                //点位名字最大长度
        public const int MAX_SPOT_EVENT_NUM = 15;               //最大点位事件数
        /// <summary>
        /// The native records carry 5 event slots, but only the first 3 are copied into RECORD and
        /// GPSRECORD.
        /// </summary>
        public const int MAX_RECORD_EVENT_NUM = 3;              //最大巡检事件数

        /// <summary>
        /// Passed through UpdateSoftware to the native updater, which calls it with a maximum value
        /// and the current value.
        /// </summary>
        public delegate void PROGRESSCALLBACK(UInt32 MaxValue, UInt32 CurrentValue);


        #region ANSI C/C++与.NET之间函数签名
        /// <summary>
        /// The StdCall signatures below must match the native exports exactly in argument count,
        /// order and size. A mismatch corrupts the call rather than failing cleanly.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate UInt32 Type_EnumEventPatrolDevice();
        /// <summary>
        /// The native side writes the path into the caller's buffer. GetDevicePath gives it 32
        /// bytes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetDevicePath(
            byte[]          path,
            UInt32          index
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate UInt32 Type_GetDeviceID(byte[] path);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetDeviceType(
            byte[]          path,
            out UInt32      type
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetDeviceTime(
            byte[]           path,
            out UInt16       year,
            out UInt16       month,
            out UInt16       day,
            out UInt16       hour,
            out UInt16       minute,
            out UInt16       second
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetDeviceTime(byte[] path);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetDeviceTimeEx(
            byte[]           path,
            UInt16       year,
            UInt16       month,
            UInt16       day,
            UInt16       hour,
            UInt16       minute,
            UInt16       second
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetVersionString(
            byte[]          path,
            byte[]          version
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetRecordCapacity(
            byte[]          path,
            out UInt32      RecordCapacity
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate  bool Type_UpdateSoftware(
            byte[]                      path,
            byte[]                      SoftwareFilePath,
            PROGRESSCALLBACK            CallbackFunc
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetCrashRecordCount(
            byte[]          path,
            out UInt32      CrashRecordCount
            );
        /// <summary>
        /// [Out] makes the marshaller copy the values written by the native side back into the
        /// managed UInt32 array.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetCrashRecord(
            byte[]          path,
            UInt32          StartIndex,
            UInt32          NumberToRead,
            [Out] UInt32[]         record,
            out UInt32      NumberRead
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_ClearCrashRecord(
            byte[]          path
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetRecordCount(
            byte[]          path,
            out UInt32      RecordCount
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_ClearRecord(
            byte[]          path
            );
        /// <summary>
        /// Passed by ref as a packed INSPECTORINFO. The wrapper ignores any data written back.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetInspectorInfo(
            byte[]              path,
            ref INSPECTORINFO   info
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetInspectorInfo(
            byte[]          path,
            ref INSPECTORINFO   info
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetCurrentInspector(
            byte[]          path,
            UInt16          index
            );
        /// <summary>
        /// Returns UInt32 rather than bool. GetSpotInfo treats any nonzero value as success.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate UInt32 Type_GetSpotInfo(
            byte[]          path,
            ref SPOTINFO    info
            );
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetSpotInfo(
            byte[]              path,
            ref SPOTINFO        info
            );
        /// <summary>
        /// Takes a raw buffer pointer because the caller picks the record count and layout.
        /// GetGpsEventRecord reads the buffer as 32-byte records and GetEventRecord as 24-byte
        /// records, both through this one export.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetEventRecord(
            byte[]          path,
            UInt32          StartIndex,
            UInt32          NumberToRead,
            IntPtr          info,
            out UInt32      ReadNumber
            );
       [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetRouteName(
            byte[]          path,
            UInt16          index,
            byte[]          LineName
            );
        /// <summary>
        /// Names is an array of pointers to zero-terminated code page 936 strings. SetEventName
        /// allocates them and frees them after the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetEventName(
            byte[]          path,
            UInt16          StartIndex,
            UInt16          number,
            IntPtr[]          Names
            );
        /// <summary>
        /// Assigned once in the constructor and only invoked afterwards.
        /// </summary>
        Type_EnumEventPatrolDevice funcEnumEventPatrolDevice;
        Type_GetDevicePath funcGetDevicePath;
        Type_GetDeviceID funcGetDeviceID;
        Type_GetDeviceType funcGetDeviceType;
        Type_GetDeviceTime funcGetDeviceTime;
        Type_SetDeviceTime funcSetDeviceTime;
        Type_SetDeviceTimeEx funcSetDeviceTimeEx;
        Type_GetVersionString funcGetVersionString;
        Type_GetRecordCapacity funcGetRecordCapacity;
        Type_UpdateSoftware funcUpdateSoftware;
        Type_GetCrashRecordCount funcGetCrashRecordCount;
        Type_GetCrashRecord funcGetCrashRecord;
        Type_ClearCrashRecord funcClearCrashRecord;
        Type_GetRecordCount funcGetRecordCount;
        Type_ClearRecord funcClearRecord;
        Type_SetInspectorInfo funcSetInspectorInfo;
        Type_GetInspectorInfo funcGetInspectorInfo;
        Type_SetCurrentInspector funcSetCurrentInspector;
        Type_GetSpotInfo funcGetSpotInfo;
        Type_SetSpotInfo funcSetSpotInfo;
        Type_GetEventRecord funcGetEventRecord;
        Type_SetRouteName funcSetRouteName;
        Type_SetEventName funcSetEventName;
        #endregion

        public EventDeviceHelper()
        {
            // Each lookup binds an export by its exact name to the delegate type given. The cast
            // on each line must name the same type as the typeof argument.
            ZVDeviceDLL dll = ZVDeviceDLL.GetInstance();
            //Register the function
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

        /// <summary>
        /// 获取本地巡检记录信息
        /// </summary>
        /// <param name="DevicePath"></param>
        /// <param name="StartIndex"></param>
        /// <param name="records"></param>
        /// <returns></returns>
        public bool GetGpsEventRecord(string DevicePath, UInt32 StartIndex, out GPSRECORD[] records)
        {
            // Asks for a fixed batch of 80 records starting at StartIndex. Callers page through by
            // advancing StartIndex by the count returned.
            bool retVal = false;
            byte[] Path;
            UInt32 ReadNumber;
            UInt32 NumberToRead = 80;
            // On failure the caller gets a one-element array of default values, not an empty
            // array, so check the return value first.
            records = new GPSRECORD[1];
            // 80 records × 32 bytes gives a 2560-byte unmanaged buffer, freed once the records
            // have been copied out.
            IntPtr infs = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPSRECORDINFO)) * (int)NumberToRead);

            if (infs != IntPtr.Zero)
            {
                Path = Encoding.ASCII.GetBytes(DevicePath);
                if (funcGetEventRecord(Path, StartIndex, NumberToRead, infs, out ReadNumber))
                {
                    // The array is sized by the count the native side reports. Record i starts at
                    // byte offset 32 × i, so record 2 is at infs + 64.
                    records = new GPSRECORD[ReadNumber];
                    for (int i = 0; i < ReadNumber; i++)
                    {
                        GPSRECORDINFO info = (GPSRECORDINFO)Marshal.PtrToStructure(IntPtr.Add(infs, Marshal.SizeOf(typeof(GPSRECORDINFO)) * i), typeof(GPSRECORDINFO));
                        if ((info.isFingerCheck & 0x0001) == 0x0001)
                            records[i].isFingerCheck = true;
                        else
                            records[i].isFingerCheck = false;
                        if ((info.isFingerCheck & 0x0002) == 0x0002)
                            records[i].Authorization = false;
                        else
                            records[i].Authorization = true;
                        records[i].IDOfInspector = info.ManCardNumorFingerNo;
                        records[i].SpotCardNum = info.SpotCardNum;
                        // The time is the base plus info.time seconds. For example, 86400 moves
                        // the base forward exactly one day. The DateTime kind is Unspecified.
                        records[i].time = new DateTime(2000, 1, 1, 0, 0, 0);
                        records[i].time = records[i].time.AddSeconds(info.time);
                        records[i].EventList = new UInt16[MAX_RECORD_EVENT_NUM];
                        records[i].latitude = info.latitude;
                        records[i].longitude = info.longitude;
                        for (int j = 0; j < MAX_RECORD_EVENT_NUM; j++)
                        {
                            records[i].EventList[j] = info.EventList[j];
                        }
                    }

                    retVal = true;
                }
                // PtrToStructure has already copied every record into managed memory, so the
                // buffer can go. It is freed on both the success and failure paths of the native
                // call.
                Marshal.FreeHGlobal(infs);
            }
            return retVal;
        }
        /// <summary>
        /// 枚举网络或USB巡检机设备
        /// </summary>
        /// <returns>返回枚举到的网络设备数量</returns>
        public UInt32 EnumEventPatrolDevice()
        {
            // The count returned bounds the indices GetDevicePath accepts: with 2 devices, use 0
            // and 1.
            return funcEnumEventPatrolDevice();
        }
        
        /// <summary>
        /// 获取特定索引位置的设备路径
        /// </summary>
        /// <param name="index">表示索引，该索引是枚举成功后，从0开始的有效索引，如果枚举到2个设备，则应该使用0,1这两个值做参数。</param>
        /// <returns>设备路径，失败返回null</returns>
        public string GetDevicePath(UInt32 index)
        {
            // All 32 bytes are decoded, so any trailing zero bytes stay in the string as '\0'
            // characters. When other methods turn the path back into bytes, those characters come
            // along as zero bytes after the path.
            byte[] path = new byte[32];
            if(funcGetDevicePath(path,index))
                return Encoding.ASCII.GetString(path);
            return null;
        }
        /// <summary>
        /// 读取巡检机唯一ID
        /// </summary>
        /// <param name="DevicePath">由EnumEventPatrolDevice()与GetDevicePath()获得的巡检机设备地址字符串</param>
        /// <returns>目标巡检机ID</returns>
        public UInt32 GetDeviceID(string DevicePath)
        {
            // Only the path string's own characters are encoded here. No terminator is added,
            // unlike the firmware file path in UpdateSoftware.
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            return funcGetDeviceID(Path);
        }
        /// <summary>
        /// 读取巡检机类型
        /// </summary>
        /// <param name="DevicePath">由EnumEventPatrolDevice()与GetDevicePath()获得的巡检机设备地址字符串</param>
        /// <param name="type">返回巡检机类型，如果该值为0，则表示高速巡检机</param>
        /// <returns>如果成功获取，则返回true</returns>
        public bool GetDeviceType(string DevicePath, out UInt32 type)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            return funcGetDeviceType(Path, out type);
        }
        /// <summary>
        /// 从巡检机中读取系统设置时间
        /// </summary>
        /// <param name="DevicePath">由EnumEventPatrolDevice()与GetDevicePath()获得的巡检机设备地址字符串</param>
        /// <param name="dt">接收巡检机读取的时间的变量，如果读取失败，则此值无效</param>
        /// <returns>如果成功获取，则返回true</returns>
        public bool GetDeviceTime(string DevicePath,out DateTime dt)
        {
            UInt16 year, month, day, hour, minute, second;

            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // If the device reports an impossible field, such as month 0, the DateTime constructor
            // throws ArgumentOutOfRangeException instead of returning false.
            if(funcGetDeviceTime(Path, out year,out month,out day,out hour,out minute,out second))
            {
                dt = new DateTime(year, month, day, hour, minute, second);
                return true;
            }
            // On failure, dt is DateTime's default value (year 1), which the caller should ignore.
            dt = new DateTime();
            return false;
        }

        /// <summary>
        /// 设置巡检机时间为本机时间
        /// </summary>
        /// <param name="DevicePath">由EnumEventPatrolDevice()与GetDevicePath()获得的巡检机设备地址字符串</param>
        /// <returns>如果成功设置，则返回true</returns>
        public bool SetDeviceTime(string DevicePath)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            return funcSetDeviceTime(Path);
        }
        
        /// <summary>
        /// 设置巡检机时间为指定的时间
        /// </summary>
        /// <param name="DevicePath">由EnumEventPatrolDevice()与GetDevicePath()获得的巡检机设备地址字符串</param>
        /// <param name="dt">需要设置的时间</param>
        /// <returns>如果成功设置，则返回true</returns>
        public bool SetDeviceTime(string DevicePath,DateTime dt)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // Each component is cast to UInt16. Milliseconds and the DateTime kind are dropped, so
            // the device gets the wall-clock fields exactly as given.
            return funcSetDeviceTimeEx(Path, (UInt16)dt.Year, (UInt16)dt.Month, (UInt16)dt.Day, (UInt16)dt.Hour, (UInt16)dt.Minute, (UInt16)dt.Second);
        }
        
        /// <summary>
        /// 读取固件版本号字符串
        /// </summary>
        /// <param name="DevicePath">由EnumEventPatrolDevice()与GetDevicePath()获得的巡检机设备地址字符串</param>
        /// <returns>固件版本号字符串，如果读取失败，则返回null</returns>
        public string GetVersionString(string DevicePath)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // Fixed 32-byte buffer. Trailing zero bytes end up as '\0' characters in the returned
            // string.
            byte[] bVersion=new byte[32];
            if(funcGetVersionString(Path, bVersion))
                return Encoding.ASCII.GetString(bVersion);
            return null;
        }

        /// <summary>
        /// 返回巡检机的巡检记录存储空间的容量
        /// </summary>
        /// <param name="DevicePath">由EnumEventPatrolDevice()与GetDevicePath()获得的巡检机设备地址字符串</param>
        /// <returns>如果失败，返回值为0</returns>
        public UInt32 GetRecordCapacity(string DevicePath)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            UInt32 capacity;
            // A capacity of 0 is indistinguishable from a failed call, since both return 0.
            if (funcGetRecordCapacity(Path, out capacity))
                return capacity;
            return 0;
        }
        /// <summary>
        /// 请求更新巡检机的固件程序
        /// </summary>
        /// <param name="DevicePath">由EnumEventPatrolDevice()与GetDevicePath()获得的巡检机设备地址字符串</param>
        /// <param name="SoftwareFilePath">待更新的固件程序的路径</param>
        /// <param name="CallbackFunc">在固件更新过程中，SDK函数调用此函数以通知应用程序</param>
        /// <returns>如果固件更新成功，则返回true</returns>
        public bool UpdateSoftware(string DevicePath, string SoftwareFilePath, PROGRESSCALLBACK CallbackFunc)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // The firmware path gets an explicit "\0" so the native side sees a terminated string.
            // Encoding.ASCII turns non-ASCII characters into '?', so the path must be plain ASCII.
            byte[] path = Encoding.ASCII.GetBytes(SoftwareFilePath + "\0");
            // The marshaller keeps CallbackFunc reachable only for the duration of this call.
            return funcUpdateSoftware(Path,path,CallbackFunc);
        }
        /// <summary>
        /// 获取本地崩溃日志的记录条数
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <returns>本地崩溃日志的记录条数，如果失败，返回0</returns>
        public UInt32 GetCrashRecordCount(string DevicePath)
        {
            UInt32 count;
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // Returns 0 both on failure and when there are no crash records.
            if ( funcGetCrashRecordCount(Path,out count))
                return count;
            return 0;
        }
        /// <summary>
        /// 读取制定起始位置长度的崩溃日志
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="StartIndex">起始索引</param>
        /// <param name="NumberToRead">读取的数量</param>
        /// <param name="NumberRead">返回实际读取的数量</param>
        /// <returns>崩溃时间列表，如果为空则返回null</returns>
        public DateTime [] GetCrashRecord(string DevicePath, UInt32 StartIndex, UInt32 NumberToRead, out UInt32 NumberRead)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // The caller-sized buffer receives raw second counts. A NumberToRead of 0 gives an
            // empty buffer.
            UInt32[] record = new UInt32 [NumberToRead];
            // Returns null both when the call fails and when zero records come back. NumberRead is
            // still set from the native call in both cases.
            if (funcGetCrashRecord(Path, StartIndex, NumberToRead, record, out NumberRead) && NumberRead!=0)
            {
                DateTime[] dts = new DateTime[NumberRead];
                for (int i = 0; i < NumberRead; i++)
                {
                    dts[i] = new DateTime(2000, 1, 1, 0, 0, 0);
                    // Each entry is the base plus the stored seconds. For example, 3600 gives the
                    // base plus one hour.
                    dts[i] = dts[i].AddSeconds(record[i]);
                }
                return dts;
            }
            return null;
        }
        /// <summary>
        /// 清除本地崩溃日志
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <returns>本地崩溃日志被清空，返回true</returns>
        public bool ClearCrashRecord(string DevicePath)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            return funcClearCrashRecord(Path);
        }
        /// <summary>
        /// 获取本地巡检记录的记录条数
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <returns>本地巡检记录的记录条数，如果失败，返回0</returns>
        public UInt32 GetRecordCount(string DevicePath)
        {
            UInt32 count;
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // Returns 0 both on failure and when there are no records.
            if (funcGetRecordCount(Path, out count))
                return count;
            return 0;
        }
        /// <summary>
        /// 清除本地巡检记录
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <returns>本地巡检记录被清空，返回true</returns>
        public bool ClearRecord(string DevicePath)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            return funcClearRecord(Path);
        }

        /// <summary>
        /// 设置巡检机的巡检员信息
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="index">巡检员索引</param>
        /// <param name="InspectorInfo">要设置的巡检员信息</param>
        /// <returns>成功返回true</returns>
        public bool SetInspectorInfo(string DevicePath, UInt16 index, INSPECTOR_INFO InspectorInfo)
        {
            bool retVal = false;
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // The name is encoded in code page 936, where common Chinese characters take two
            // bytes. On .NET Core and later, GetEncoding(936) needs the code-pages encoding
            // provider registered.
            byte[] temp = Encoding.GetEncoding(936).GetBytes(InspectorInfo.name);
            // The strict less-than leaves room for the terminator at Name[temp.Length]. For
            // example, 7 Chinese characters are 14 bytes and accepted, while 8 are 16 bytes and
            // rejected with false before any native call.
            if (temp.Length < MAX_INSPECTOR_NAME_LEN)
            {
                // Reading a struct back from unmanaged memory makes PtrToStructure create the
                // 16-byte Name and 3-element FingerNo arrays. With new INSPECTORINFO() those
                // arrays would be null, and CopyTo and the index writes would throw.
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(INSPECTORINFO)));
                INSPECTORINFO info = (INSPECTORINFO)Marshal.PtrToStructure(ptr, typeof(INSPECTORINFO));
                info.index = index;
                temp.CopyTo(info.Name, 0);
                info.Name[temp.Length] = 0;
                info.CardNumber = InspectorInfo.CardNumber;
                info.AuthenticationType = InspectorInfo.AuthenticationType;
                // Throws if InspectorInfo.FingerNo is null or has fewer than three elements.
                info.FingerNo[0] = InspectorInfo.FingerNo[0];
                info.FingerNo[1] = InspectorInfo.FingerNo[1];
                info.FingerNo[2] = InspectorInfo.FingerNo[2];
                retVal = funcSetInspectorInfo(Path, ref info);
                // The block served only as a template for the struct and is freed once the native
                // call returns.
                Marshal.FreeHGlobal(ptr);
            }
            return retVal;
        }
        /// <summary>
        /// 读取巡检机的巡检员信息
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="index">巡检员索引</param>
        /// <param name="InspectorInfo">返回要读取的巡检员信息</param>
        /// <returns>成功返回true</returns>
        public bool GetInspectorInfo(string DevicePath,UInt16 index, out INSPECTOR_INFO InspectorInfo)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // Only index is set before the call. Name, CardNumber, AuthenticationType and FingerNo
            // are read from the struct copied back after the call.
            INSPECTORINFO info = new INSPECTORINFO();
            info.index = index;
            InspectorInfo = new INSPECTOR_INFO();
            if (funcGetInspectorInfo(Path, ref info))
            {
                
                // All 16 name bytes are decoded, so bytes after the terminator remain in the
                // string as '\0' or other characters.
                InspectorInfo.name = Encoding.GetEncoding(936).GetString(info.Name);
                InspectorInfo.CardNumber = info.CardNumber;
                InspectorInfo.AuthenticationType = info.AuthenticationType;
                // Copies element by element into a new array sized to the marshalled FingerNo,
                // which holds 3 elements.
                InspectorInfo.FingerNo = new ushort[info.FingerNo.GetLength(0)];
                for (int i = 0; i < info.FingerNo.GetLength(0); i++)
                {
                    InspectorInfo.FingerNo[i] = info.FingerNo[i];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置当前巡检员
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="index">要设置为当前巡检员的巡检员信息的索引</param>
        /// <returns>成功返回true</returns>
        public bool SetCurrentInspector(string DevicePath, UInt16 index)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            return funcSetCurrentInspector(Path, index);
        }

        /// <summary>
        /// 读取巡检机的点位信息
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="index">点位索引</param>
        /// <param name="SpotInfo">返回要读取的点位信息</param>
        /// <returns>成功返回true</returns>
        public bool GetSpotInfo(string DevicePath, UInt16 index, out SPOT_INFO SpotInfo)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            SPOTINFO info = new SPOTINFO();
            info.index = index;
            // Any nonzero native return counts as success.
            if (funcGetSpotInfo(Path, ref info) != 0)
            {
                // Only bit 0 is tested here. Other bits are ignored.
                if ((info.isFingerCheck & 1) == 1)
                    SpotInfo.isFingerCheck = true;
                else
                    SpotInfo.isFingerCheck = false;
                SpotInfo.CardNumber = info.CardNumber;
                // All 20 name bytes are decoded, including any bytes after the terminator.
                SpotInfo.SpotName = Encoding.GetEncoding(936).GetString(info.name);
                SpotInfo.EventList = new UInt16[MAX_SPOT_EVENT_NUM];
                info.Event.CopyTo(SpotInfo.EventList,0);
                return true;
            }
            // On failure the out value is a default SPOT_INFO with a null name and null event
            // list.
            SpotInfo = new SPOT_INFO();
            return false;
        }

        /// <summary>
        /// 设置巡检机的点位信息
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="index">点位索引</param>
        /// <param name="SpotInfo">要设置的点位信息</param>
        /// <returns>成功返回true</returns>
        public bool SetSpotInfo(string DevicePath, UInt16 index, SPOT_INFO SpotInfo)
        {
            bool retVal = false;
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // Same template step as in SetInspectorInfo. It gives info a 20-byte name array and a
            // 15-element Event array to write into.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SPOTINFO)));
            SPOTINFO info = (SPOTINFO)Marshal.PtrToStructure(ptr, typeof(SPOTINFO));
            info.index = index;
            if (SpotInfo.isFingerCheck)
            {
                info.isFingerCheck = 0x0001;
            }
            else
            {
                info.isFingerCheck = 0;
            }
            info.CardNumber = SpotInfo.CardNumber;
            // The terminator counts toward the 20-byte limit, so at most 19 name bytes fit. For
            // example, 9 Chinese characters (18 + 1 bytes) pass, while 10 (21 bytes) make the
            // method return false without calling the native side.
            byte[] temp = Encoding.GetEncoding(936).GetBytes(SpotInfo.SpotName + "\0");
            int length = SpotInfo.SpotName.Length;
            if (temp.Length <= MAX_SPOT_NAME_LEN)
            {
                temp.CopyTo(info.name, 0);
                length = SpotInfo.EventList.Length;
                // Caps the copy at 15. For example, a 20-entry EventList sends only its first 15
                // events.
                length = length > MAX_SPOT_EVENT_NUM ? MAX_SPOT_EVENT_NUM : length;

                for (int i = 0; i < length; i++)
                {
                    info.Event[i] = SpotInfo.EventList[i];
                }

                // Starts at EventList.Length, so a 4-entry list fills slots 4 to 14 with 0xffff.
                // With 15 or more entries the loop does not run.
                for (int i = SpotInfo.EventList.Length; i < MAX_SPOT_EVENT_NUM; i++)
                {
                    info.Event[i] = 0xffff;
                }
                retVal = funcSetSpotInfo(Path, ref info);
            }
            // Freed whether or not the name fit.
            Marshal.FreeHGlobal(ptr);
            return retVal;
        }

        /// <summary>
        /// 读取本地巡检记录
        /// </summary>
        /// <param name="DevicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="StartIndex">读取开始位置</param>
        /// <param name="records">返回记录集</param>
        /// <returns>成功返回true</returns>
        public bool GetEventRecord(string DevicePath, UInt16 StartIndex, out RECORD[] records)
        {
            // Same paging as GetGpsEventRecord: 80 records per call, but in 24-byte RECORDINFO
            // strides with no coordinates. The UInt16 StartIndex is widened to UInt32 for the
            // native call.
            bool retVal = false;
            byte[] Path;
            UInt32 ReadNumber;
            UInt32 NumberToRead = 80;
            records = new RECORD[1];
            IntPtr infs = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECORDINFO)) * (int)NumberToRead);

            if (infs != IntPtr.Zero)
            {
                Path = Encoding.ASCII.GetBytes(DevicePath);
                if (funcGetEventRecord(Path, StartIndex, NumberToRead, infs, out ReadNumber))
                {
                    records = new RECORD[ReadNumber];
                    for (int i = 0; i < ReadNumber; i++)
                    {
                        // An exception while converting one record is swallowed. That element
                        // keeps whatever fields were set before the failure, the loop moves on,
                        // and the method still returns true.
                        try
                        {
                            // Record i is read at byte offset 24 × i, so record 3 sits at infs +
                            // 72.
                            RECORDINFO info = (RECORDINFO)Marshal.PtrToStructure(IntPtr.Add(infs, Marshal.SizeOf(typeof(RECORDINFO)) * i), typeof(RECORDINFO));
                            if ((info.isFingerCheck & 0x0001) == 0x0001)
                                records[i].isFingerCheck = true;
                            else
                                records[i].isFingerCheck = false;
                            if ((info.isFingerCheck & 0x0002) == 0x0002)
                                records[i].Authorization = false;
                            else
                                records[i].Authorization = true;
                            records[i].IDOfInspector = info.ManCardNumorFingerNo;
                            records[i].SpotCardNum = info.SpotCardNum;
                            records[i].time = new DateTime(2000, 1, 1, 0, 0, 0);
                            records[i].time = records[i].time.AddSeconds(info.time);
                            records[i].EventList = new UInt16[MAX_RECORD_EVENT_NUM];
                            for (int j = 0; j < MAX_RECORD_EVENT_NUM; j++)
                            {
                                records[i].EventList[j] = info.EventList[j];
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    retVal = true;
                }
                // Runs after every record has been copied, on both the success and failure paths
                // of the native call.
                Marshal.FreeHGlobal(infs);
            }
            return retVal;
        }

        /// <summary>
        /// Forwards to the native SetRouteName export. The name is encoded in code page 936 with an
        /// appended zero terminator.
        /// </summary>
        public bool SetLineName(string DevicePath, UInt16 index, string LineName)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            byte[] name = Encoding.GetEncoding(936).GetBytes(LineName + "\0");
            return funcSetRouteName(Path, index, name);
        }

        public bool SetEventName(string DevicePath, UInt16 index, string[] Names)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // One unmanaged block per name. Each pointer stays valid only until the loop after the
            // native call frees it.
            IntPtr[] temp = new IntPtr[Names.Length];
            bool retVal;
            for (int i = 0; i < Names.Length; i++)
            {
                byte[] str = Encoding.GetEncoding(936).GetBytes(Names[i]);
                // Allocates the encoded length plus 2 bytes and writes a single zero byte right
                // after the text. An empty name gives a block starting with that zero.
                temp[i] = Marshal.AllocHGlobal(str.Length + 2);
                Marshal.Copy( str, 0, temp[i], str.Length);
                Marshal.WriteByte(IntPtr.Add(temp[i], str.Length), 0);
            }
            // The count is cast to UInt16, so it is taken modulo 65536. Names are sent in order,
            // starting at the device slot given by index.
            retVal = funcSetEventName(Path, index, (UInt16)(Names.Length), temp);
            for (int i = 0; i < Names.Length; i++)
            {
                Marshal.FreeHGlobal(temp[i]);
            }
            return retVal;
        }

    }//End of Class EventDeviceHelper
}
