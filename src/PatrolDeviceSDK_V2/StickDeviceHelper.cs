/*
 * Wraps the patrol-key exports of PCPS.dll, which the constructor loads and binds by name into
 * private delegate fields; the library stays loaded until the finalizer frees it. GetDevicePath
 * turns an index into a device path, and every other method takes such a path, ASCII-encodes it
 * and calls the matching export. Results are reshaped on the way out: counts fall back to 0 on
 * failure, record reads turn seconds since 2000-01-01 into DateTime values, and
 * GetDeviceIDandStickRecord splits a raw byte buffer into 12-byte big-endian records.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;

namespace PatrolDeviceSDK_V2
{
    /// <summary>
    /// 钥匙设备
    /// </summary>
    public class StickDeviceHelper
    {
        /// <summary>
        /// Stays zero when PCPS.dll cannot be loaded; then no delegate field is bound and every
        /// public method throws NullReferenceException when it calls through its field.
        /// </summary>
        IntPtr hLib = IntPtr.Zero;
        /// <summary>
        /// Each export is looked up through Invoke in turn; if a name is missing from the library,
        /// the constructor throws before the remaining fields are bound.
        /// </summary>
        public StickDeviceHelper()
        {
            hLib = LoadLibrary("PCPS.dll");//!!不能使用ZVDeviceDLL这里的ZVDevice.dll没有导出StickDeviceHelper API,我们要使用PCPS.dll
            if (hLib != IntPtr.Zero)
            {
         

                funcEnumNoDriverStickDevice = (Type_EnumNoDriverStickDevice)Invoke("EnumNoDriverStickDevice", typeof(Type_EnumNoDriverStickDevice));
                funcGetDevicePath = (Type_GetDevicePath)Invoke("GetDevicePath", typeof(Type_GetDevicePath));
                funcGetDeviceID = (Type_GetDeviceID)Invoke("GetDeviceID", typeof(Type_GetDeviceID));
                funcGetDeviceType = (Type_GetDeviceType)Invoke("GetDeviceType", typeof(Type_GetDeviceType));
                funcGetDeviceTime = (Type_GetDeviceTime)Invoke("GetDeviceTime", typeof(Type_GetDeviceTime));
                funcSetDeviceTime = (Type_SetDeviceTime)Invoke("SetDeviceTime", typeof(Type_SetDeviceTime));
                funcGetVersionString = (Type_GetVersionString)Invoke("GetVersionString", typeof(Type_GetVersionString));
                funcGetRecordCapacity = (Type_GetRecordCapacity)Invoke("GetRecordCapacity", typeof(Type_GetRecordCapacity));
                funcGetCrashRecordCount = (Type_GetCrashRecordCount)Invoke("GetCrashRecordCount", typeof(Type_GetCrashRecordCount));
                funcGetCrashRecord = (Type_GetCrashRecord)Invoke("GetCrashRecord", typeof(Type_GetCrashRecord));
                funcClearCrashRecord = (Type_ClearCrashRecord)Invoke("ClearCrashRecord", typeof(Type_ClearCrashRecord));
                funcGetRecordCount = (Type_GetRecordCount)Invoke("GetRecordCount", typeof(Type_GetRecordCount));
                funcGetStickRecord = (Type_GetStickRecord)Invoke("GetStickRecord", typeof(Type_GetStickRecord));
                funcClearRecord = (Type_ClearRecord)Invoke("ClearRecord", typeof(Type_ClearRecord));
                funcGetRecordBytes = (Type_GetRecordBytes)Invoke("GetRecordBytes", typeof(Type_GetRecordBytes));
            }
        }

        /// <summary>
        /// These kernel32 imports use the default ANSI string marshaling, so the library path and
        /// export names are passed as single-byte strings.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr LoadLibrary(String path);

        [DllImport("kernel32.dll")]
        static extern IntPtr GetProcAddress(IntPtr lib, String funcName);

        [DllImport("kernel32.dll")]
        static extern bool FreeLibrary(IntPtr lib);

        /// <summary>
        /// Runs only when the garbage collector finalizes the object; after FreeLibrary the bound
        /// delegates point into unloaded code, so they are usable only while this object is alive.
        /// </summary>
        ~StickDeviceHelper()
        {
            if (hLib != IntPtr.Zero)
                FreeLibrary(hLib);		// 释放动态库
        }


        /// <summary>
        /// Looks APIName up in the loaded module and wraps the address as a delegate of type t;
        /// callers cast the result, so t and the cast must agree. A zero address from
        /// GetProcAddress makes GetDelegateForFunctionPointer throw.
        /// </summary>
        public Delegate Invoke(String APIName, Type t)
        {
            IntPtr api = GetProcAddress(this.hLib, APIName);
            return Marshal.GetDelegateForFunctionPointer(api, t);
        }


        private delegate UInt32 Type_EnumNoDriverStickDevice();

        private delegate bool Type_GetDevicePath([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path, UInt32 index);

        private delegate uint Type_GetDeviceID([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path);

        private delegate bool Type_GetDeviceType([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path, out uint type);

        private delegate bool Type_GetDeviceTime([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path,
            out UInt16 year,
            out UInt16 month,
            out UInt16 day,
            out UInt16 hour,
            out UInt16 minute,
            out UInt16 second);


        private delegate bool Type_SetDeviceTime([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path);

        private delegate bool Type_GetVersionString([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] version);

        private delegate bool Type_GetRecordCapacity([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path, out UInt32 RecordCapacity);
        private delegate bool Type_GetCrashRecordCount([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path, out UInt32 CrashRecordCount);
        /// <summary>
        /// SizeParamIndex = 2 takes the record array's element count from NumberToRead, the third
        /// parameter.
        /// </summary>
        private delegate bool Type_GetCrashRecord([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path, [MarshalAs(UnmanagedType.U4)]uint StartIndex,
                            [MarshalAs(UnmanagedType.U4)] uint NumberToRead,
                            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] record,
                            out uint NumberRead);

        private delegate bool Type_ClearCrashRecord([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path);

        private delegate bool Type_GetRecordCount([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path, out UInt32 RecordCount);

        private delegate bool Type_GetStickRecord([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path, [MarshalAs(UnmanagedType.U4)]uint StartIndex,
                            [MarshalAs(UnmanagedType.U4)] uint NumberToRead,
                            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] record,
                            out uint NumberRead);
        /// <summary>
        /// RecordBytes receives raw record bytes and RecordBytesNumber the count written, which
        /// GetDeviceIDandStickRecord divides into 12-byte records.
        /// </summary>
        private delegate bool Type_GetRecordBytes([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] DevicePath,
                            [MarshalAs(UnmanagedType.U4)]uint StartIndex,
                            [MarshalAs(UnmanagedType.U4)] uint NumberToRead,
                            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2, ArraySubType = UnmanagedType.U1)] byte[] RecordBytes,
                            out uint RecordBytesNumber);

        private delegate bool Type_ClearRecord([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]byte[] path);

        Type_EnumNoDriverStickDevice funcEnumNoDriverStickDevice;
        Type_GetDevicePath funcGetDevicePath;
        Type_GetDeviceID funcGetDeviceID;
        Type_GetDeviceType funcGetDeviceType;
        Type_GetDeviceTime funcGetDeviceTime;
        Type_SetDeviceTime funcSetDeviceTime;
        Type_GetVersionString funcGetVersionString;

        Type_GetRecordCapacity funcGetRecordCapacity;
        Type_GetCrashRecordCount funcGetCrashRecordCount;
        Type_GetCrashRecord funcGetCrashRecord;
        Type_ClearCrashRecord funcClearCrashRecord;

        Type_GetRecordCount funcGetRecordCount;
        Type_GetStickRecord funcGetStickRecord;

        Type_ClearRecord funcClearRecord;

        Type_GetRecordBytes funcGetRecordBytes;

        /// <summary>
        /// 枚举所有钥匙设备, 即没有安装专用驱动程序的全部钥匙设备。 不可用时返回0
        /// </summary>
        public uint EnumNoDriverStickDevice()
        {
            uint Count = funcEnumNoDriverStickDevice();
            return Count;
        }

        /// <summary>
        /// 得到设备路径
        /// </summary>
        public string GetDevicePath(uint index)
        {
            // The whole 32-byte buffer is decoded, so the returned string is always 32 characters
            // with trailing NULs; passing it back to the other methods re-encodes those NULs and
            // hands the library a NUL-terminated path.
            byte[] path = new byte[32];
            if (funcGetDevicePath(path, index))
                return System.Text.Encoding.ASCII.GetString(path);
            else
                return null;
        }

        /// <summary>
        /// 得到设备ID
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        public uint GetDeviceID(string DevicePath)
        {
            // The ID is the export's return value itself; this method reports no separate success
            // flag.
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcGetDeviceID(path);
        }

        /// <summary>
        /// 得到设备类型
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="type">设备类型</param>
        public bool GetDeviceType(string DevicePath, out uint type)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcGetDeviceType(path, out type);
        }
        /// <summary>
        /// 得到设备的时间
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="dt">设备时间</param>
        public bool GetDeviceTime(string DevicePath, out DateTime dt)
        {
            UInt16 year, month, day, hour, minute, second;

            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            if (funcGetDeviceTime(path, out year, out month, out day, out hour, out minute, out second))
            {
                // The six fields are combined as given, so a value out of range, such as month 0,
                // makes the DateTime constructor throw ArgumentOutOfRangeException.
                dt = new DateTime(year, month, day, hour, minute, second);
                return true;
            }
            else
            {
                // On failure dt is default(DateTime), 0001-01-01 00:00:00.
                dt = new DateTime();
                return false;
            }
        }

        /// <summary>
        /// 设置设备时间
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>是否成功</returns>
        public bool SetDeviceTime(string DevicePath)
        {
            // Only the path is passed; no time value leaves managed code.
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcSetDeviceTime(path);
        }



        /// <summary>
        /// 得到版本号
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>版本号字符串</returns>
        public string GetVersionString(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            // Same fixed 32-byte buffer as GetDevicePath, so the version string keeps its trailing
            // NULs.
            byte[] bVersion = new byte[32];
            if (funcGetVersionString(path, bVersion))
                return System.Text.Encoding.ASCII.GetString(bVersion);
            else
                return null;
        }

        /// <summary>
        /// 得到巡更记录的容量
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>记录的容量</returns>
        public uint GetRecordCapacity(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint Capacity;
            // A failed call returns 0, the same value as a device reporting zero capacity.
            if (funcGetRecordCapacity(path, out Capacity))
                return Capacity;
            else
                return 0;
        }

        /// <summary>
        /// 得到设备中的死机记录条数
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>设备中的死机记录条数</returns>
        public uint GetCrashRecordCount(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint count;
            // A failed call returns 0, indistinguishable from a device with no crash records.
            if (funcGetCrashRecordCount(path, out count))
                return count;
            else
                return 0;
        }

        /// <summary>
        /// 读取死机记录, 死机发生时间为自2000-1-1 0:0:0起的秒数
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="StartIndex">开始读取的索引</param>
        /// <param name="NumberToRead">要读取的条数</param>
        /// <param name="NumberRead">实际读取的条数</param>
        /// <returns>死机记录对应的时间</returns>
        public DateTime[] GetCrashRecord(string DevicePath, uint StartIndex, uint NumberToRead, out uint NumberRead)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);


            // One 32-bit seconds value per requested record; NumberRead says how many the library
            // actually filled.
            uint[] recordBuf = new uint[NumberToRead];
            if (funcGetCrashRecord(path, StartIndex, NumberToRead, recordBuf, out NumberRead))
            {
                // Both a failed call and a call that read nothing return null, never an empty
                // array, so callers check for null.
                if (NumberRead == 0)
                    return null;

                DateTime[] dt = new DateTime[NumberRead];
                for (uint i = 0; i < NumberRead; ++i)
                {
                    // Each value counts seconds from 2000-01-01 00:00:00: 86400 becomes 2000-01-02
                    // 00:00:00.
                    dt[i] = new DateTime(2000, 1, 1, 0, 0, 0);
                    dt[i] = dt[i].AddSeconds(recordBuf[i]);
                }

                return dt;
            }
            return null;
        }

        /// <summary>
        /// 清空死机记录
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>是否成功</returns>
        public bool ClearCrashRecord(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcClearCrashRecord(path);
        }





        /// <summary>
        /// 得到读卡记录条数
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>巡更记录条数</returns>
        public uint GetRecordCount(string DevicePath)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            uint recordcount;
            // A failed call returns 0, the same as an empty device.
            if (funcGetRecordCount(path, out recordcount))
                return recordcount;
            else
                return 0;
        }

        /// <summary>
        /// 钥匙巡更记录
        /// </summary>
        public struct StickRecord
        {
            public uint CardID;
            public DateTime dt;

        }

        /// <summary>
        /// 从设备中读取卡片记录
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="StartIndex">开始索引,开始索引是从0开始的存储区中的绝对位置</param>
        /// <param name="NumberToRead">要读取的记录条数</param>
        /// <param name="NumberRead">实际读取的记录条数</param>
        /// <returns>设备中的巡更记录</returns>
        public StickRecord[] GetStickRecord(string DevicePath, uint StartIndex, uint NumberToRead, out uint NumberRead)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

            // Records come back interleaved as two 32-bit values each, card ID then seconds since
            // 2000-01-01, so with NumberToRead = 3 the buffer has 6 entries and record 1 reads
            // indices 2 and 3.
            uint[] recordBuf = new uint[NumberToRead * 2];
            if (funcGetStickRecord(path, StartIndex, NumberToRead, recordBuf, out NumberRead))
            {
                if (NumberRead == 0)
                    return null;

                StickRecord[] dt = new StickRecord[NumberRead];
                for (uint i = 0; i < NumberRead; ++i)
                {
                    // Values are used in the library's byte order, whereas
                    // GetDeviceIDandStickRecord swaps its fields from big-endian.
                    dt[i].CardID = recordBuf[i * 2];
                    dt[i].dt = new DateTime(2000, 1, 1, 0, 0, 0);
                    dt[i].dt = dt[i].dt.AddSeconds(recordBuf[i * 2 + 1]);
                }
                return dt;
            }
            return null;
        }


        /// <summary>
        /// 钥匙巡更记录及设备ID
        /// </summary>
        public struct StickRecordAndDeviceID
        {
            public uint DeviceID;
            public uint CardID;
            public DateTime dt;

        }

        /// <summary>
        /// 钥匙巡更记录及设备ID
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct StickRcdAndDevID
        {
            /// <summary>
            /// Pack = 1 makes this record exactly 12 bytes, three big-endian fields as they sit in
            /// the raw buffer; its size is the stride used to walk that buffer.
            /// </summary>
            public uint DeviceID;
            public uint CardID;
            public uint dt;     //(自2000-1-1 0:0:0起的秒数, 4 字节)
        }

        /// <summary>
        /// 钥匙巡更记录
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct StickRecordInternal
        {
            public uint CardID;
            public uint seconds;     //(自2000-1-1 0:0:0起的秒数, 4 字节)
        }


        /// <summary>
        /// 从设备中读取卡片记录，同时包含设备ID
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="StartIndex">开始索引,开始索引是从0开始的存储区中的绝对位置</param>
        /// <param name="NumberToRead">要读取的记录条数</param>
        /// <param name="NumberRead">实际读取的记录条数</param>
        /// <returns>设备中的巡更记录</returns>
        public StickRecordAndDeviceID[] GetDeviceIDandStickRecord(string DevicePath, uint StartIndex, uint NumberToRead, out uint NumberRead)
        {
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);

            uint RecordBytesNumber = 0;

            // The library fills the buffer with up to NumberToRead records of 12 bytes (at least
            // 2014 bytes are given) and reports in RecordBytesNumber how many bytes it wrote; a
            // failed call and zero bytes both end with NumberRead = 0 and null.
            byte[] RecordBytes = new byte[Math.Max(2014, NumberToRead * 12)];
            if (funcGetRecordBytes(path, StartIndex, NumberToRead, RecordBytes, out RecordBytesNumber) && RecordBytesNumber != 0)
            {
                uint size = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(StickRcdAndDevID));
                // Only whole records count: 36 bytes give 3 records of 12, and 40 bytes also give
                // 3, the last 4 bytes being ignored.
                NumberRead = RecordBytesNumber / size;

                StickRecordAndDeviceID[] dt = new StickRecordAndDeviceID[NumberRead];
                for (uint i = 0; i < NumberRead; ++i)
                {
                    StickRcdAndDevID structData = (StickRcdAndDevID)BytesToStruct(RecordBytes, (int)(size * i), typeof(StickRcdAndDevID));
                    // Each field is read as big-endian and swapped to host order, e.g. bytes 00 00
                    // 01 2C become 300; the casts through Int32 keep the bit pattern.
                    dt[i].DeviceID = (uint)IPAddress.NetworkToHostOrder((Int32)structData.DeviceID);
                    dt[i].CardID = (uint)IPAddress.NetworkToHostOrder((Int32)structData.CardID);

                    dt[i].dt = new DateTime(2000, 1, 1, 0, 0, 0);
                    //  (自2000 - 1 - 1 0:0:0起的秒数, 4 字节)
                    Int32 seconds = IPAddress.NetworkToHostOrder((Int32)structData.dt);
                    dt[i].dt = dt[i].dt.AddSeconds(seconds);
                }
                return dt;
            }
            else
            {
                NumberRead = 0;
                return null;
            }
        }


        /// <summary>
        /// Copies size bytes starting at start into a temporary unmanaged block, lets
        /// PtrToStructure build the struct from it, then frees the block; returns null when the
        /// struct is larger than the whole array.
        /// </summary>
        private object BytesToStruct(byte[] bytes, int start, Type type)
        {
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            //分配结构体内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷到分配好的内存空间
            Marshal.Copy(bytes, start, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }




        /// <summary>
        /// 清空读卡记录
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <returns>是否成功</returns>
        public bool ClearRecord(string DevicePath)
        {
            // Crash records have their own export, cleared through ClearCrashRecord.
            byte[] path = System.Text.Encoding.ASCII.GetBytes(DevicePath);
            return funcClearRecord(path);
        }
    }
}
