/*
 * Wraps a native patrol-device library by loading it at run time and binding each of its exports
 * to a private delegate field, which the public methods then call. Callers first enumerate
 * devices, then turn an index into a device path with GetDevicePath, and pass that path to every
 * other query or command. Each method converts the path string to ASCII bytes, calls the bound
 * export, and turns raw results into .NET values. Times come back as seconds counted from
 * 2000-01-01 00:00:00. All methods share the one library handle opened in the constructor and
 * released in the finalizer.
 */
namespace GARSALIO.PatrolSDK
{
    using System;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Text;
    public delegate void DelUpdateDeviceInfo(int type);

    internal class NoDriverStick
    {
        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr lib); //释放lib.dll的方法
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr lib, string funcName);  //获取dll方法
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string path);      //加载

        /// <summary>
        /// Module handle from LoadLibrary; it stays zero when loading fails, and then no delegate
        /// field below is bound.
        /// </summary>
        private IntPtr hLib;
        private Type_EnumNoDriverStickDevice funcEnumNoDriverStickDevice;
        private Type_GetDevicePath funcGetDevicePath;
        private Type_GetDeviceID funcGetDeviceID;
        private Type_GetDeviceType funcGetDeviceType;
        private Type_GetDeviceTime funcGetDeviceTime;
        private Type_SetDeviceTime funcSetDeviceTime;
        private Type_SetDeviceTimeEx funcSetDeviceTimeEx;
        private Type_GetVersionString funcGetVersionString;
        private Type_GetRecordCapacity funcGetRecordCapacity;
        private Type_GetCrashRecordCount funcGetCrashRecordCount;
        private Type_GetCrashRecord funcGetCrashRecord;
        private Type_ClearCrashRecord funcClearCrashRecord;
        private Type_GetRecordCount funcGetRecordCount;
        private Type_GetStickRecord funcGetStickRecord;
        private Type_EnumDeviceByProtocolAndPort funcEnumDeviceByProtocolAndPort;
        private Type_GetRecordBytes funcGetRecordBytes;
        private Type_ClearRecord funcClearRecord;
        

        public NoDriverStick()
        {
            // The handle is an instance field, so each NoDriverStick loads the library on its own.
            if (hLib == IntPtr.Zero)
            {
                hLib = LoadLibrary("PCPS.dll"); //获取dll
            }

            // If loading failed, every func field stays null and any later public call throws
            // NullReferenceException.
            if (hLib != IntPtr.Zero)
            {
                funcEnumNoDriverStickDevice = (Type_EnumNoDriverStickDevice)Invoke("EnumNoDriverStickDevice", typeof(Type_EnumNoDriverStickDevice));
                funcGetDevicePath = (Type_GetDevicePath)Invoke("GetDevicePath", typeof(Type_GetDevicePath));
                funcGetDeviceID = (Type_GetDeviceID)Invoke("GetDeviceID", typeof(Type_GetDeviceID));
                funcGetDeviceType = (Type_GetDeviceType)Invoke("GetDeviceType", typeof(Type_GetDeviceType));
                funcGetDeviceTime = (Type_GetDeviceTime)Invoke("GetDeviceTime", typeof(Type_GetDeviceTime));
                funcSetDeviceTime = (Type_SetDeviceTime)Invoke("SetDeviceTime", typeof(Type_SetDeviceTime));
                funcSetDeviceTimeEx = (Type_SetDeviceTimeEx)Invoke("SetDeviceTimeEx", typeof(Type_SetDeviceTimeEx));
                funcGetVersionString = (Type_GetVersionString)Invoke("GetVersionString", typeof(Type_GetVersionString));
                funcGetRecordCapacity = (Type_GetRecordCapacity)Invoke("GetRecordCapacity", typeof(Type_GetRecordCapacity));
                funcGetCrashRecordCount = (Type_GetCrashRecordCount)Invoke("GetCrashRecordCount", typeof(Type_GetCrashRecordCount));
                funcGetCrashRecord = (Type_GetCrashRecord)Invoke("GetCrashRecord", typeof(Type_GetCrashRecord));
                funcClearCrashRecord = (Type_ClearCrashRecord)Invoke("ClearCrashRecord", typeof(Type_ClearCrashRecord));
                funcGetRecordCount = (Type_GetRecordCount)Invoke("GetRecordCount", typeof(Type_GetRecordCount));
                funcGetStickRecord = (Type_GetStickRecord)Invoke("GetStickRecord", typeof(Type_GetStickRecord));
                funcClearRecord =(Type_ClearRecord)Invoke("ClearRecord", typeof(Type_ClearRecord));
                funcEnumDeviceByProtocolAndPort = (Type_EnumDeviceByProtocolAndPort)Invoke("EnumDeviceByProtocolAndPort", typeof(Type_EnumDeviceByProtocolAndPort));
                funcGetRecordBytes = (Type_GetRecordBytes)Invoke("GetRecordBytes", typeof(Type_GetRecordBytes));
            }
        }
        /// <summary>
        /// Releases the library only when the object is collected; the bound delegates point into
        /// it and must not be used after that.
        /// </summary>
        ~NoDriverStick()
        {
            if (hLib != IntPtr.Zero)
            {
                FreeLibrary(hLib); //释放
            }
        }
        public enum PROTOCOL
        { 
            PROTOCOL_V1 = 0, // 协议1
            PROTOCOL_V2 = 1,	// 协议2，协议2只能用于 USB，若有串口设备，全部按照协议3处理
            PROTOCOL_V3 =2,	// 协议3，用于串口
            INVALID_PROTOCOL = 3	//非法的协议（非法的协议将被来去为协议三）
        };
        /// <summary>
        /// Values are USB=0, COM=1, INVALID=2, cast to uint and passed to the export unchanged.
        /// </summary>
        public enum PROTTYPE
        {
            PORTTYPE_USB = 0, 
            PORTTYPE_COM,  
            INVALID_PORTTYPE		
        };

        /// <summary>
        /// 根据协议和端口类型枚举巡更棒，设备第二次枚举后之前有多少个巡更棒无所谓，会将之前的巡更棒释放掉。
        /// </summary>
        /// <param name="protocol">通讯协议</param>
        /// <param name="PortType">端口类型</param>
        /// <returns>枚举到的设备个数</returns>
        public uint EnumDeviceByProtocolAndPort(PROTOCOL protocol, PROTTYPE PortType)//返回枚举到的设备个数
        {
            // The enum values are cast straight to uint, so their numbers must match what the
            // native export expects.
            return funcEnumDeviceByProtocolAndPort((uint)protocol, (uint)PortType);
        }

        /// <summary>
        /// Looks up an export by name and wraps its address in a delegate of type t; t must have
        /// the same parameters as the native function.
        /// </summary>
        public Delegate Invoke(string APIName, Type t)   //获取delegate
        {
            IntPtr api = GetProcAddress(hLib, APIName);
            // GetProcAddress returns zero for an unknown name, and GetDelegateForFunctionPointer
            // throws on a zero pointer, so a missing export fails in the constructor.
            return Marshal.GetDelegateForFunctionPointer(api, t);
        }
        /// <summary>
        /// 枚举内置USB扣子的巡更棒
        /// </summary>
        /// <returns>枚举到的设备个数</returns>
        public uint EnumNoDriverStickDevice()
        {
            return funcEnumNoDriverStickDevice();
        }

        /// <summary>
        /// 获取设备路径
        /// </summary>
        /// <param name="index">设备索引，从0开始</param>
        /// <returns>设备路径，返回null表示失败</returns>
        public string GetDevicePath(uint index)
        {
            // The native side writes into this fixed 32-byte buffer.
            byte[] path = new byte[32];
            bool retvalue = funcGetDevicePath(path, index);
            if (retvalue)
                return System.Text.Encoding.ASCII.GetString(path);
            else
                return null;
        }
        /// <summary>
        /// 得到设备ID
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>0xffffffff表示失败</returns>
        public uint GetDeviceID(string DevicePath)
        {
            // A path returned by GetDevicePath keeps its zero padding, so the bytes built here end
            // in zeros as well.
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcGetDeviceID(path);
        }
        /// <summary>
        /// 得到设备类型
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="type">设备类型</param>
        /// <returns>成功返回ture</returns>
        public bool GetDeviceType(string DevicePath, out uint type)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // The native call writes the type straight into the caller's out variable, even when
            // it reports failure.
            return funcGetDeviceType(path, out type);
        }
        /// <summary>
        /// 得到设备时间
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="dt">返回设备当前时间</param>
        /// <returns>成功返回ture</returns>
        public bool GetDeviceTime(string DevicePath, out DateTime dt)
        {
            ushort year, month, day, hour, minute, second;

            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // Each part of the time comes back as a separate ushort out value.
            bool retvalue = funcGetDeviceTime(path, out year, out month, out day,
                    out hour, out minute, out second);
            if (retvalue)
                dt = new DateTime(year, month, day, hour, minute, second);
            else
                dt = new DateTime();
            return retvalue;
        }
        /// <summary>
        /// 设置设备当前时间为系统时间
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>成功则返回ture</returns>
        public bool SetDeviceTime(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // Passes no time, only the path; the export chooses the time it sets.
            return funcSetDeviceTime(path);
        }
        /// <summary>
        /// 设置设备当前时间
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="year">待设置时间的年份</param>
        /// <param name="month">待设置时间的月份</param>
        /// <param name="day">待设置时间的日期</param>
        /// <param name="hour">待设置时间的小时</param>
        /// <param name="minute">待设置时间的分钟</param>
        /// <param name="second">待设置时间的秒</param>
        /// <returns>成功则返回ture</returns>
        public bool SetDeviceTimeEx(string DevicePath, int year, int month, int day, int hour, int minute, int second)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcSetDeviceTimeEx(path, year, month, day, hour, minute, second);
        }

        /// <summary>
        /// 获得设备版本号
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>设置版本号，出错则返回null</returns>
        public string GetVersionString(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            byte[] version = new byte[32];
            // The export fills the 32-byte version buffer; the zero bytes after the text are dropped.
            bool retvalue = funcGetVersionString(path, version);
            if (retvalue)
                return System.Text.Encoding.ASCII.GetString(version).TrimEnd('\0');
            else
                return null;
        }
        /// <summary>
        /// 得到巡查棒的记录容量
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>巡更棒的记录容量，出错返回0</returns>
        public uint GetRecordCapacity(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint capacity;
            // Zero is returned both on failure and for a real capacity of zero, so the two cases
            // look the same.
            bool retvalue = funcGetRecordCapacity(path, out capacity);
            if (retvalue)
                return capacity;
            else
                return 0;
        }
        /// <summary>
        /// 得到掉电记录个数
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>掉电记录个数，出错返回0</returns>
        public uint GetCrashRecordCount(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint count;
            // A failed call and an empty power-loss log both return 0.
            bool retvalue = funcGetCrashRecordCount(path, out count);
            if (retvalue)
                return count;
            else
                return 0;
        }
        /// <summary>
        /// 读掉电记录
        /// </summary>
        /// <param name="DevicePath">dev_path 设备路径</param>
        /// <param name="StartIndex">从第StartIndex个开始读掉电记录，0为第一个；</param>
        /// <param name="NumberToRead">掉电记录数组record所能容纳的掉电记录数量，数量太多则不读（无法读取所有），0表示也不读取</param>
        /// <param name="NumberRead">实际读到的掉电记录，NumberRead不大于NumberToRead;</param>
        /// <returns>掉电记录的时间数组；失败则返回null</returns>
        public DateTime[] GetCrashRecord(string DevicePath, uint StartIndex, uint NumberToRead, out uint NumberRead)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // The buffer holds exactly NumberToRead entries; with NumberToRead 0 it is empty and
            // at most 0 records can be read.
            uint[] record = new uint[NumberToRead];
            bool retvalue = funcGetCrashRecord(path, StartIndex, NumberToRead, record, out NumberRead);
            // Null comes back both when the call fails and when it reads nothing, so an empty
            // result cannot be told from an error.
            if (retvalue && NumberRead != 0)
            {
                DateTime[] dt = new DateTime[NumberRead];
                for (uint i = 0; i < NumberRead; i++)
                {
                    //网上说，获取的秒数是从2000年开始算的，所以后面加上之后是当前巡更棒对应的时间差不多
                    dt[i] = new DateTime(2000, 1, 1, 0, 0, 0);
                    // Each entry is a second count from 2000-01-01; for example 3600 gives
                    // 2000-01-01 01:00:00.
                    dt[i] = dt[i].AddSeconds(record[i]);
                }
                return dt;
            }
            else
                return null;
        }
        /// <summary>
        /// 清除掉电记录
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>成功则返回ture</returns>
        public bool ClearCrashRecord(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcClearCrashRecord(path);
        }

        /// <summary>
        /// 得到巡更记录个数
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>巡更记录个数，出错返回0</returns>
        public uint GetRecordCount(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint count;
            bool retvalue = funcGetRecordCount(path, out count);
            if (retvalue)
                return count;
            else
                return 0;
        }
        /// <summary>
        /// Pack=1 and three UInt32 fields make Marshal.SizeOf return 12, the size of one record in
        /// the byte stream read by GetDeviceIDandStickRecord.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct StickRcdAndDevID
        {
            public UInt32 DeviceID;
            public UInt32 CardID;
            public UInt32 dt;
        }
        private struct StickRecordInternal
        {
            public uint CardID;
            public UInt32 seconds;
        }
        /// <summary>
        /// Patrol record handed to callers: the card ID and the time decoded from seconds since
        /// 2000.
        /// </summary>
        public struct StickRecord
        {
            public uint CardID;
            public DateTime dt;
        }
        /// <summary>
        /// Patrol record from the byte stream, which also carries the device ID beside the card and
        /// time.
        /// </summary>
        public struct StickRecordAndDeviceID
        {
            public uint DeviceID;
            public uint CardID;
            public DateTime dt;
        }
        /// <summary>
        /// 读巡查记录
        /// </summary>
        /// <param name="DevicePath">巡更棒的设备路径</param>
        /// <param name="StartIndex">从巡更棒的该位置开始读</param>
        /// <param name="NumberToRead">指定的记录数</param>
        /// <param name="NumberRead">实际读到的记录数</param>
        /// <returns>实际读到记录</returns>
        public StickRecord[] GetStickRecord(string DevicePath, uint StartIndex, uint NumberToRead, out uint NumberRead)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // Each record takes two uints, card ID then seconds, so reading 3 records needs a
            // 6-element buffer.
            uint[] record = new uint[NumberToRead * 2];
            bool retvalue = funcGetStickRecord(path, StartIndex, NumberToRead, record, out NumberRead);
            // As in GetCrashRecord, a failed call and zero records both give null.
            if (retvalue && NumberRead != 0)
            {
                StickRecord[] sr = new StickRecord[NumberRead];
                for (int i = 0; i < NumberRead; i++)
                {
                    // Record i sits at index 2i for the card and 2i+1 for the seconds; with
                    // seconds 86400 the time is 2000-01-02 00:00:00.
                    sr[i].CardID = record[i * 2];
                    sr[i].dt = new DateTime(2000, 1, 1, 0, 0, 0);
                    sr[i].dt = sr[i].dt.AddSeconds(record[i * 2 + 1]);
                }
                return sr;
            }
            else
                return null;
        }
        /// <summary>
        /// 读巡更记录（协议三一句话）
        /// </summary>
        /// <param name="DevicePath">巡更棒的设备路径</param>
        /// <param name="StartIndex">从巡更棒的该位置开始读</param>
        /// <param name="NumberToRead">指定的记录数</param>
        /// <param name="NumberRead">实际读到的记录数</param>
        /// <returns>实际读到记录</returns>
        public StickRecordAndDeviceID[] GetDeviceIDandStickRecord(string DevicePath, uint StartIndex, uint NumberToRead, out uint NumberRead)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint RecordBytesNumber;
            // The buffer holds NumberToRead records of 12 bytes (at least 2014 bytes); the export
            // reports how many bytes it filled in RecordBytesNumber.
            byte[] record = new byte[Math.Max(2014, NumberToRead * 12)];
            bool retvalue = funcGetRecordBytes(path, StartIndex, NumberToRead, record, out RecordBytesNumber);
            if (retvalue && RecordBytesNumber != 0)
            {
                uint size = (uint)Marshal.SizeOf(typeof(StickRcdAndDevID));
                // The record count is the filled byte count divided by 12, so 36 bytes give 3
                // records and any leftover bytes are dropped.
                NumberRead = RecordBytesNumber / size;
                StickRecordAndDeviceID[] sr = new StickRecordAndDeviceID[NumberRead];
                for (int i = 0; i < NumberRead; i++)
                {
                    // Record i starts at byte offset 12 * i; with 3 records the offsets are 0, 12
                    // and 24.
                    StickRcdAndDevID tmp = (StickRcdAndDevID)BytesToStruct(record, (int)(size * i), typeof(StickRcdAndDevID));

                    // Fields arrive in network (big-endian) order and NetworkToHostOrder swaps
                    // them on a little-endian host; the casts to and from int keep all 32 bits.
                    sr[i].DeviceID = (uint)IPAddress.NetworkToHostOrder((int)(tmp.DeviceID));
                    sr[i].CardID = (uint)IPAddress.NetworkToHostOrder((int)(tmp.CardID));

                    sr[i].dt = new DateTime(2000, 1, 1, 0, 0, 0);
                    // Seconds are read as a signed Int32; bytes 00 00 00 3C give 60, so the time
                    // is 2000-01-01 00:01:00.
                    Int32 t = IPAddress.NetworkToHostOrder((int)(tmp.dt));
                    sr[i].dt = sr[i].dt.AddSeconds(t);
                }

                return sr;
            }
            else
            {
                // NumberRead is set here as well, because an out parameter must be assigned on
                // every path.
                NumberRead = 0;
                return null;
            }
        }

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes from bytes, starting at start, into a temporary
        /// unmanaged block, reads them as a struct of that type, and frees the block.
        /// </summary>
        private object BytesToStruct(Byte[] bytes, int start, Type type)
        {
            int size = Marshal.SizeOf(type);  //得到结构体的大小 
            // Null comes back only when the whole array is shorter than the struct.
            if (size > bytes.Length)   //如果结构体的大小大于byte数组的长度，则返回空 
            { return null; }
            IntPtr structPtr = Marshal.AllocHGlobal(size);  //分配结构体大小的内存空间 
            Marshal.Copy(bytes, start, structPtr, size);   //将byte数组转到分配好的内存空间 
            object obj = Marshal.PtrToStructure(structPtr, type);  //将内存空间转换为目标结构体 
            // The block is freed after PtrToStructure has copied the data into a managed object,
            // so the returned object does not depend on it.
            Marshal.FreeHGlobal(structPtr);   //释放内存空间 

            return obj;     //返回结构体 

        }

        /// <summary>
        /// 清除巡更记录
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>成功则返回ture</returns>
        public bool ClearRecord(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcClearRecord(path);
        }


        /// <summary>
        /// Delegate signatures must match the native exports' parameter order and sizes; with no
        /// UnmanagedFunctionPointer attribute they use the platform default calling convention.
        /// </summary>
        private delegate uint Type_EnumNoDriverStickDevice();//枚举设备
        /// <summary>
        /// byte[] arguments are passed to native code as a pointer to the array data, so the native
        /// side writes into or reads from that same array.
        /// </summary>
        private delegate bool Type_GetDevicePath(byte[] path, uint index);
        private delegate uint Type_GetDeviceID(byte[] path);
        private delegate bool Type_GetDeviceType(byte[] path, out uint type);//查询设备类型
        /// <summary>
        /// Each out ushort is passed as a pointer the native side writes one time part into.
        /// </summary>
        private delegate bool Type_GetDeviceTime(byte[] path,
                        out ushort year, out ushort month, out ushort day,
                        out ushort hour, out ushort minute, out ushort second);
        private delegate bool Type_SetDeviceTime(byte[] path);
        private delegate bool Type_SetDeviceTimeEx(byte[] path, int year, int month, int day,
                                        int hour, int minute, int second);
        private delegate bool Type_GetVersionString(byte[] path, byte[] version);//查询
        private delegate bool Type_GetRecordCapacity(byte[] path, out uint RecordCapacity);
        private delegate bool Type_GetCrashRecordCount(byte[] path, out uint CrashRecordCount);
        /// <summary>
        /// record must hold at least NumberToRead uints, one second count per power-loss record.
        /// </summary>
        private delegate bool Type_GetCrashRecord(byte[] path, uint StartIndex, uint NumberToRead, uint[] record, out uint NumberRead);
        private delegate bool Type_ClearCrashRecord(byte[] path);
        private delegate bool Type_GetRecordCount(byte[] path, out uint RecordCount);
        /// <summary>
        /// 读取巡更记录
        /// </summary>
        /// <param name="path">巡更棒的地址</param>
        /// <param name="StartIndex">从巡更棒的该位置开始读</param>
        /// <param name="NumberToRead">指定记录数</param>
        /// <param name="record">记录</param>
        /// <param name="NumberRead">实际读到的记录数</param>
        private delegate bool Type_GetStickRecord(byte[] path, uint StartIndex, uint NumberToRead, uint[] record, out uint NumberRead);
        private delegate bool Type_ClearRecord(byte[] path);
        private delegate uint Type_EnumDeviceByProtocolAndPort(UInt32 protocol, UInt32 PortType);
        /// <summary>
        /// Fills RecordBytes with raw 12-byte records and reports the number of bytes written, not
        /// records.
        /// </summary>
        private delegate bool Type_GetRecordBytes(byte[] DevicePath, uint StartIndex, uint NumberToRead, byte[] RecordBytes, out uint RecordBytesNumber);
    };
}
