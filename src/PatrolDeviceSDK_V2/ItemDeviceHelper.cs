/*
 * Wraps item-inspection functions exported by the device DLL, fetched through the shared
 * ZVDeviceDLL instance, into managed calls that read inspection records from a device and write
 * route, item, option and unit names and spot definitions to it. The public structs are the
 * managed view; the private packed structs mirror the native memory layout, with fixed-size arrays
 * sized by the MAX_ constants. The constructor resolves all delegates once, and each method then
 * encodes the device path as ASCII and names as code page 936 with a trailing NUL, calls the
 * native function and converts the result.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace PatrolDeviceSDK_V2
{
    /// <summary>
    /// 巡检仪（项目型巡检器）：读取项目记录，写入线路、单位、选项、项目名称及点位信息
    /// </summary>
    public class ItemDeviceHelper
    {
        #region 结构体
        /// <summary>
        /// One item result, copied field by field from a RECORDITEMINFO; isLogic is true when the
        /// native flag is nonzero.
        /// </summary>
        public struct RECORD_ITEM
        {
            public bool isLogic;                                //是否为选项型项目
            public UInt16 ItemNameIndex;                        //项目名称索引
            public UInt32 LogicIndex;                           //选项结果
            public double NumericalValue;                       //数值结果
        }

        /// <summary>
        /// Built from one ITEMRECORDINFO; the native longitude, latitude and MachineState fields
        /// are not copied into it.
        /// </summary>
        public struct ITEMRECORD
        {
            public bool isFingerCheck;                          //是否为手指巡检
            /// <summary>
            /// True when bit1 of the native type flag is clear.
            /// </summary>
            public bool Authorization;
            public UInt32 IDOfInspector;                        //巡检员ID或手指号，根据前属性来确定
            public UInt32 SpotCardNum;                          //点位卡号
            public DateTime time;                               //本次巡检时间
            public RECORD_ITEM[] RecordItem;                    //项目结果
        }

        /// <summary>
        /// Input to SetSpotInfo; a null logic array is treated as empty, and more than
        /// MAX_ITEM_LOGIC_NUM entries makes SetSpotInfo return false.
        /// </summary>
        public struct SPOT_ITEM
        {
            public bool isLogic;                                //是否为选项型项目
            public UInt16 ItemUnitIndex;                        //单位索引
            public UInt16 ItemNameOrder;                        //项目名称索引
            public UInt16 DefaultLogic;                         //默认选项
            public UInt16[] logic;                              //选项索引列表
            public double NumDefault;                           //数值默认值
            public double NumMax;                               //数值最大值
            public double NumMin;                               //数值最小值
        }

        /// <summary>
        /// SetSpotInfo ignores TotalItem and takes the item count from ItemList's length instead.
        /// </summary>
        public struct SPOT_INFO
        {
            public bool isFingerCheck;                          //是否为手指巡检
            public UInt16 TotalItem;                            //项目数
            public UInt32 CardNumber;                           //点位卡号
            public string SpotName;                             //点位名称
            public SPOT_ITEM[] ItemList;                        //项目列表
        }

        /// <summary>
        /// Pack = 1 removes padding so the layout matches the native one: 2 + 2 + 4 + 8 = 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct RECORDITEMINFO
        {
            public UInt16 isLogic;
            public UInt16 ItemNameIndex;
            public UInt32 LogicIndex;
            public double NumericalValue;
        }

        /// <summary>
        /// With Pack = 1 this is 26 bytes of header plus 30 items of 16 bytes, so Marshal.SizeOf
        /// returns 506.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct ITEMRECORDINFO
        {
            public UInt16 isFingerCheck;                        //巡检类型：bit0 手指，bit1 未授权
            public UInt32 ManCardNumorFingerNo;                 //巡检员ID或手指号
            public UInt32 SpotCardNum;                          //点位卡号
            public UInt32 time;                                 //巡检时间，从2000年1月1日开始递增的秒数
            public int longitude;
            public int latitude;
            public UInt16 MachineState;
            public UInt16 ItemCount;
            /// <summary>
            /// Always holds MAX_SPOT_ITEM_NUM entries; ItemCount says how many are meaningful.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SPOT_ITEM_NUM)]
            public RECORDITEMINFO[] Items;
        }

        /// <summary>
        /// Five UInt16 fields (10 bytes), ten option indexes (20 bytes) and three doubles (24
        /// bytes) give 54 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct SPOTITEMINFO
        {
            public UInt16 isLogic;
            public UInt16 ItemNameOrder;
            public UInt16 ItemUnitIndex;
            public UInt16 DefaultLogic;
            public UInt16 LogicCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ITEM_LOGIC_NUM)]
            public UInt16[] Logic;
            public double NumDefault;
            public double NumMax;
            public double NumMin;
        }

        /// <summary>
        /// Header of 2 + 2 + 4 + 20 + 2 bytes plus 30 items of 54 bytes gives 1650 bytes, passed by
        /// ref to SetItemSpotInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct ITEMSPOTINFO
        {
            public UInt16 index;                                //点位索引
            public UInt16 isFingerCheck;                        //点位类型
            public UInt32 CardNumber;                           //点位卡号
            /// <summary>
            /// Fixed 20 bytes that must include the NUL terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SPOT_NAME_LEN)]
            public byte[] name;                                 //点位名称
            public UInt16 TotalItem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SPOT_ITEM_NUM)]
            public SPOTITEMINFO[] Items;
        }
        #endregion

        /// <summary>
        /// These constants set the SizeConst of the native arrays, so changing them changes the
        /// struct layout expected by the device DLL.
        /// </summary>
        public const int MAX_SPOT_NAME_LEN = 20;                //点位名字最大长度
        public const int MAX_SPOT_ITEM_NUM = 30;                //最大点位项目数
        public const int MAX_ITEM_LOGIC_NUM = 10;               //最大项目选项数

        #region ANSI C/C++与.NET之间函数签名
        /// <summary>
        /// The native exports use the stdcall convention; a mismatch would corrupt the stack on
        /// each call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_GetItemRecord(byte[] path, UInt32 StartIndex, UInt32 NumberToRead, IntPtr info, out UInt32 ReadNumber);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetRouteName(byte[] path, UInt16 index, byte[] LineName);
        /// <summary>
        /// Shared by the item, option and unit name exports: number pointers to NUL-terminated
        /// strings, written from StartIndex onward.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetNames(byte[] path, UInt16 StartIndex, UInt16 number, IntPtr[] Names);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool Type_SetItemSpotInfo(byte[] path, ref ITEMSPOTINFO info);

        /// <summary>
        /// Assigned once in the constructor and reused by every call.
        /// </summary>
        Type_GetItemRecord funcGetItemRecord;
        Type_SetRouteName funcSetRouteName;
        Type_SetNames funcSetItemName;
        Type_SetNames funcSetLogicName;
        Type_SetNames funcSetUnitName;
        Type_SetItemSpotInfo funcSetItemSpotInfo;
        #endregion

        public ItemDeviceHelper()
        {
            ZVDeviceDLL dll = ZVDeviceDLL.GetInstance();
            //Register the function
            funcGetItemRecord = (Type_GetItemRecord)dll.GetDelegateForFunction("GetItemRecord", typeof(Type_GetItemRecord));
            funcSetRouteName = (Type_SetRouteName)dll.GetDelegateForFunction("SetRouteName", typeof(Type_SetRouteName));
            funcSetItemName = (Type_SetNames)dll.GetDelegateForFunction("SetItemName", typeof(Type_SetNames));
            funcSetLogicName = (Type_SetNames)dll.GetDelegateForFunction("SetLogicName", typeof(Type_SetNames));
            funcSetUnitName = (Type_SetNames)dll.GetDelegateForFunction("SetUnitName", typeof(Type_SetNames));
            funcSetItemSpotInfo = (Type_SetItemSpotInfo)dll.GetDelegateForFunction("SetItemSpotInfo", typeof(Type_SetItemSpotInfo));
        }

        /// <summary>
        /// 读取本地项目巡检记录（含GPS），读完所有记录后返回false
        /// </summary>
        /// <param name="DevicePath">设备路径</param>
        /// <param name="StartIndex">读取开始位置</param>
        /// <param name="records">返回记录集</param>
        /// <param name="ReadNumber">实际读取的数量</param>
        public bool GetItemAndGPSRecord(string DevicePath, UInt32 StartIndex, out ITEMRECORD[] records, out UInt32 ReadNumber)
        {
            // Batch size of one call: 80 records of 506 bytes need a 40480-byte unmanaged buffer.
            UInt32 NumberToRead = 80;
            int size = Marshal.SizeOf(typeof(ITEMRECORDINFO));
            records = new ITEMRECORD[0];
            ReadNumber = 0;
            // Allocated before the try so the finally block frees it on every return path,
            // including exceptions during conversion.
            IntPtr infs = Marshal.AllocHGlobal(size * (int)NumberToRead);
            try
            {
                // Returns false both when the native call fails and when no records remain, so a
                // caller can loop, advancing StartIndex by ReadNumber, until false.
                if (!funcGetItemRecord(Encoding.ASCII.GetBytes(DevicePath), StartIndex, NumberToRead, infs, out ReadNumber) || ReadNumber == 0)
                    return false;
                records = new ITEMRECORD[ReadNumber];
                for (int i = 0; i < ReadNumber; i++)
                {
                    // Record i starts at byte size * i; for example the third record (i = 2)
                    // starts at offset 1012.
                    ITEMRECORDINFO info = (ITEMRECORDINFO)Marshal.PtrToStructure(IntPtr.Add(infs, size * i), typeof(ITEMRECORDINFO));
                    records[i].isFingerCheck = (info.isFingerCheck & 0x0001) == 0x0001;
                    records[i].Authorization = (info.isFingerCheck & 0x0002) != 0x0002;
                    records[i].IDOfInspector = info.ManCardNumorFingerNo;
                    records[i].SpotCardNum = info.SpotCardNum;
                    // The device counts seconds from 2000-01-01 00:00:00; a value of 86400 gives
                    // 2000-01-02 00:00:00 with an unspecified DateTimeKind.
                    records[i].time = new DateTime(2000, 1, 1, 0, 0, 0).AddSeconds(info.time);
                    // ItemCount is capped at MAX_SPOT_ITEM_NUM because Items only has 30 entries;
                    // a count of 35 yields 30 items.
                    records[i].RecordItem = new RECORD_ITEM[Math.Min((int)info.ItemCount, MAX_SPOT_ITEM_NUM)];
                    for (int j = 0; j < records[i].RecordItem.Length; j++)
                    {
                        records[i].RecordItem[j].isLogic = info.Items[j].isLogic != 0;
                        records[i].RecordItem[j].ItemNameIndex = info.Items[j].ItemNameIndex;
                        records[i].RecordItem[j].LogicIndex = info.Items[j].LogicIndex;
                        records[i].RecordItem[j].NumericalValue = info.Items[j].NumericalValue;
                    }
                }
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(infs);
            }
        }

        public bool SetLineName(string DevicePath, UInt16 index, string LineName)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            // The route name is sent in code page 936 with a terminator; its length is not checked
            // here.
            byte[] name = Encoding.GetEncoding(936).GetBytes(LineName + "\0");
            return funcSetRouteName(Path, index, name);
        }

        public bool SetItemName(string DevicePath, UInt16 index, string[] Names)
        {
            return SetNames(funcSetItemName, DevicePath, index, Names);
        }

        public bool SetLogicName(string DevicePath, UInt16 index, string[] Names)
        {
            return SetNames(funcSetLogicName, DevicePath, index, Names);
        }

        public bool SetUnitName(string DevicePath, UInt16 index, string[] Names)
        {
            return SetNames(funcSetUnitName, DevicePath, index, Names);
        }

        /// <summary>
        /// Copies each name into its own unmanaged block, passes the pointer array to the chosen
        /// export, then frees the blocks; the count is cast to UInt16.
        /// </summary>
        private bool SetNames(Type_SetNames func, string DevicePath, UInt16 index, string[] Names)
        {
            byte[] Path = Encoding.ASCII.GetBytes(DevicePath);
            IntPtr[] temp = new IntPtr[Names.Length];
            for (int i = 0; i < Names.Length; i++)
            {
                byte[] str = Encoding.GetEncoding(936).GetBytes(Names[i] + "\0");
                temp[i] = Marshal.AllocHGlobal(str.Length);
                Marshal.Copy(str, 0, temp[i], str.Length);
            }
            // The string pointers are only valid during this call, because they are freed right
            // after it returns.
            bool retVal = func(Path, index, (UInt16)Names.Length, temp);
            for (int i = 0; i < Names.Length; i++)
            {
                Marshal.FreeHGlobal(temp[i]);
            }
            return retVal;
        }

        /// <summary>
        /// 设置巡检仪的点位信息（名称过长、项目或选项过多时返回false）
        /// </summary>
        public bool SetSpotInfo(string DevicePath, UInt16 index, SPOT_INFO SpotInfo)
        {
            // The encoded length includes the terminator, so the name text may use at most 19
            // bytes; ten Chinese characters take 20 bytes plus 1 and are rejected.
            byte[] name = Encoding.GetEncoding(936).GetBytes(SpotInfo.SpotName + "\0");
            SPOT_ITEM[] items = SpotInfo.ItemList ?? new SPOT_ITEM[0];
            if (name.Length > MAX_SPOT_NAME_LEN || items.Length > MAX_SPOT_ITEM_NUM)
                return false;
            ITEMSPOTINFO info = new ITEMSPOTINFO();
            info.index = index;
            info.isFingerCheck = (UInt16)(SpotInfo.isFingerCheck ? 1 : 0);
            info.CardNumber = SpotInfo.CardNumber;
            info.name = new byte[MAX_SPOT_NAME_LEN];
            name.CopyTo(info.name, 0);
            info.TotalItem = (UInt16)items.Length;
            // Every one of the 30 slots receives a Logic array of MAX_ITEM_LOGIC_NUM entries so
            // the struct matches its declared fixed sizes; slots past the item count stay zeroed.
            info.Items = new SPOTITEMINFO[MAX_SPOT_ITEM_NUM];
            for (int i = 0; i < MAX_SPOT_ITEM_NUM; i++)
            {
                info.Items[i].Logic = new UInt16[MAX_ITEM_LOGIC_NUM];
                if (i >= items.Length) continue;
                UInt16[] logic = items[i].logic ?? new UInt16[0];
                // An item with too many options aborts the whole call before anything is sent to
                // the device.
                if (logic.Length > MAX_ITEM_LOGIC_NUM)
                    return false;
                info.Items[i].isLogic = (UInt16)(items[i].isLogic ? 1 : 0);
                info.Items[i].ItemNameOrder = items[i].ItemNameOrder;
                info.Items[i].ItemUnitIndex = items[i].ItemUnitIndex;
                info.Items[i].DefaultLogic = items[i].DefaultLogic;
                info.Items[i].LogicCount = (UInt16)logic.Length;
                // Copies the option indexes into the start of the 10-entry array; LogicCount tells
                // the device how many of them are used.
                logic.CopyTo(info.Items[i].Logic, 0);
                info.Items[i].NumDefault = items[i].NumDefault;
                info.Items[i].NumMax = items[i].NumMax;
                info.Items[i].NumMin = items[i].NumMin;
            }
            // The struct is marshalled by ref into the packed native layout for the duration of
            // the call.
            return funcSetItemSpotInfo(Encoding.ASCII.GetBytes(DevicePath), ref info);
        }
    }
}
