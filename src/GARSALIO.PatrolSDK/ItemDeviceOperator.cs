/*
 * Wraps ItemDeviceSDK for item-type patrol terminals identified by the inherited DevicePath.
 * Record reading pulls pages from the device, starting at record 0 and moving forward by each
 * page's count until a page of zero arrives. A failed page is retried five more times before the
 * method gives up with null. The collected SDK records are then converted into PatrolItemRecord
 * values, and those with spot card number 0 are skipped. Configuration setters copy public structs
 * and lists into the SDK's forms and return the SDK's success flag; getters copy values back only
 * when the SDK call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GARSALIO.PatrolSDK
{

    /// <summary>
    /// 项目类终端读取项目记录、读写配置
    /// </summary>
    public class ItemDeviceOperator : BaseClass.BaseClass
    {
        ItemDeviceSDK itemDeviceSDK;
        /// <summary>
        /// itemDeviceSDK is always null here, so each operator gets its own ItemDeviceSDK.
        /// </summary>
        public ItemDeviceOperator()
        {
            if (itemDeviceSDK == null)
            {
                itemDeviceSDK = new ItemDeviceSDK();
            }
        }

        #region 记录操作
        /// <summary>
        /// （1）读取设备上的项目记录
        /// </summary>
        public List<PatrolItemRecord> GetItemRecord()
        {
            List<PatrolItemRecord> PatrolItemRecordSource = new List<PatrolItemRecord>();
            try
            {
                // All pages are gathered into listSource before any conversion, so a failure part
                // way through discards the earlier pages and the method returns null.
                List<ItemDeviceSDK.ITEMRECORD> listSource = new List<ItemDeviceSDK.ITEMRECORD>();
                ItemDeviceSDK.ITEMRECORD[] record;
                uint recordCount = 0;
                ushort StartRecord = 0;
                // Paging example: with pages of 100, 100, 37 and 0 records, StartRecord goes 0,
                // 100, 200, 237, and the loop stops on the empty page.
                while (true)
                {
                    bool ret = itemDeviceSDK.GetItemRecord(this.DevicePath, StartRecord, out record , out recordCount);
                    if (!ret)
                    {
                        // These are five further attempts at the same StartRecord. Returning null
                        // rather than an empty list lets callers tell a read failure from a device
                        // with no records.
                        for (int i = 0; i < 5; i++)
                        {
                            ret = itemDeviceSDK.GetItemRecord(this.DevicePath, StartRecord, out record , out recordCount);
                            if (ret)
                            {
                                break;
                            }
                        }
                        if (!ret) return null;
                    }
                    // ushort.Parse throws OverflowException if a single page reports more than
                    // 65535 records, and the catch below passes it on.
                    StartRecord += ushort.Parse(recordCount.ToString());
                    // Here the page is appended before the zero check, so the contents of the
                    // final empty page are added too.
                    listSource.AddRange(record.ToList());
                    if (recordCount == 0)
                    {
                        break;
                    }
                }
                record = listSource.ToArray();
             
                if (listSource.Count > 0)
                {
                    for (int i = 0; i < record.Length; i++)
                    {
                        PatrolItemRecord patrolItemRecord = new PatrolItemRecord();
                        // Records whose spot card number is 0 are left out of the result.
                        if (record[i].SpotCardNum == 0)
                        {
                            continue;
                        }
                        patrolItemRecord.Authorization = record[i].Authorization;
                        patrolItemRecord.IDOfInspector = record[i].IDOfInspector;
                        patrolItemRecord.IsFingerCheck = record[i].isFingerCheck;
                        patrolItemRecord.SpotCardNum = record[i].SpotCardNum;
                        patrolItemRecord.Time = record[i].time;
                        // A device record with a null or empty item array leaves RecordItem null
                        // in the output rather than an empty array.
                        if (record[i].RecordItem != null && record[i].RecordItem.Length > 0)
                        {
                            patrolItemRecord.RecordItem = new RECORD_ITEM[record[i].RecordItem.Length];
                            // RECORD_ITEM is a struct, and array elements are variables, so its
                            // fields can be set in place through the index; the same assignment
                            // through a List indexer would not compile.
                            for (int j = 0; j < record[i].RecordItem.Length; j++)
                            {
                                patrolItemRecord.RecordItem[j].IsLogic = record[i].RecordItem[j].isLogic;
                                patrolItemRecord.RecordItem[j].ItemNameIndex = record[i].RecordItem[j].ItemNameIndex;
                                patrolItemRecord.RecordItem[j].LogicIndex = record[i].RecordItem[j].LogicIndex;
                                patrolItemRecord.RecordItem[j].NumericalValue = record[i].RecordItem[j].NumericalValue;
                            }
                        }
                        PatrolItemRecordSource.Add(patrolItemRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the SDK or from the conversion goes on to the caller.
                throw ex;
            }
            return PatrolItemRecordSource;
        }


        /// <summary>
        /// （2）读取项目和GPS记录
        /// 可以单独保存项目和GPS记录
        /// </summary>
        public List<PatrolItemRecord> GetItemAndGpsRecord(bool IsCheckSpotCardID = true)
        {
            // Uses the same paging and retry scheme as GetItemRecord, but through
            // GetItemAndGPSRecord. There are two differences: IsCheckSpotCardID false keeps
            // records whose spot card number is 0, and MachineState is copied into each result.
            List<PatrolItemRecord> PatrolItemRecordSource = new List<PatrolItemRecord>();
            try
            {
                List<ItemDeviceSDK.ITEMRECORD> listSource = new List<ItemDeviceSDK.ITEMRECORD>();
                ItemDeviceSDK.ITEMRECORD[] record;
                uint recordCount = 0;
                ushort StartRecord = 0;
                while (true)
                {
                    bool ret = itemDeviceSDK.GetItemAndGPSRecord(this.DevicePath, StartRecord, out record, out recordCount);
                    if (!ret)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            ret = itemDeviceSDK.GetItemAndGPSRecord(this.DevicePath, StartRecord, out record, out recordCount);
                            if (ret)
                            {
                                break;
                            }
                        }
                        if (!ret) return null;
                    }
                    // Unlike GetItemRecord, the zero-count check comes before StartRecord is
                    // advanced and the page is appended, so the terminating page adds nothing.
                    if (recordCount == 0)
                    {
                        break;
                    }
                    StartRecord += ushort.Parse(recordCount.ToString());
                    listSource.AddRange(record.ToList());
                }
                record = listSource.ToArray();

                if (listSource.Count > 0)
                {
                    for (int i = 0; i < record.Length; i++)
                    {
                        PatrolItemRecord patrolItemRecord = new PatrolItemRecord();
                        // With the default of true, records with spot card number 0 are skipped
                        // exactly as in GetItemRecord.
                        if (IsCheckSpotCardID && record[i].SpotCardNum == 0)
                        {
                            continue;
                        }
                        patrolItemRecord.Authorization = record[i].Authorization;
                        patrolItemRecord.IDOfInspector = record[i].IDOfInspector;
                        patrolItemRecord.IsFingerCheck = record[i].isFingerCheck;
                        patrolItemRecord.SpotCardNum = record[i].SpotCardNum;
                        patrolItemRecord.Time = record[i].time;
                        if (record[i].RecordItem != null && record[i].RecordItem.Length > 0)
                        {
                            patrolItemRecord.RecordItem = new RECORD_ITEM[record[i].RecordItem.Length];
                            for (int j = 0; j < record[i].RecordItem.Length; j++)
                            {
                                patrolItemRecord.RecordItem[j].IsLogic = record[i].RecordItem[j].isLogic;
                                patrolItemRecord.RecordItem[j].ItemNameIndex = record[i].RecordItem[j].ItemNameIndex;
                                patrolItemRecord.RecordItem[j].LogicIndex = record[i].RecordItem[j].LogicIndex;
                                patrolItemRecord.RecordItem[j].NumericalValue = record[i].RecordItem[j].NumericalValue;
                            }
                        }
                        // Only this reader fills MachineState; records from GetItemRecord keep its
                        // default value.
                        patrolItemRecord.MachineState = record[i].MachineState;
                        PatrolItemRecordSource.Add(patrolItemRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return PatrolItemRecordSource;
        }

        /// <summary>
        /// 项目打卡记录二级结构形式
        /// </summary>
        public struct PatrolItemRecord
        {
            public bool IsFingerCheck;//是否进行指纹比对，此处需要用户在读取到记录的时候进行判断处理
            public bool Authorization;//巡更员是否授权
            public UInt32 IDOfInspector;//巡更人员卡号
            public UInt32 SpotCardNum;//地点卡卡号，通过地点卡卡号可以找到记录所对应的地点；
            public DateTime Time;//记录时间
            /// <summary>
            /// This is null when the device record carried no items; otherwise it has one entry per
            /// device item, in device order.
            /// </summary>
            public RECORD_ITEM[] RecordItem;
            public HardWareCommon.CommonHelper.MACHINESTATE MachineState;
        }


        /// <summary>
        /// 项目数值解释说明
        /// </summary>
        public struct RECORD_ITEM
        {
            public bool IsLogic;//是否是选项
            public ushort ItemNameIndex;//项目名称索引号
            public UInt32 LogicIndex;//选项结果，【0，65535】间的整数，对应为逻辑选项结果；
            public double NumericalValue;//实测值
        }
        #endregion


        #region 基本设置操作（时间设置、巡更员设置、地点设置、项目设置等）
        /// <summary>
        /// 设置联网终端设备时间
        /// </summary>
        /// <param name="dt">需要设置的日期</param>
        public bool SetDeviceTimeEx(DateTime dt)
        {
            // dt is passed straight to the SDK; this method does no conversion or range check.
            return itemDeviceSDK.SetDeviceTime(DevicePath, dt);
        }

        /// <summary>
        /// 设置巡更人员信息
        /// </summary>
        /// <param name="index">索引，0-49</param>
        /// <param name="userCardName">巡更人员姓名</param>
        /// <param name="userCardNumber">卡号0-4294967295</param>
        /// <param name="authenticationType">认证类型，1卡，2指纹，3卡或指纹，4卡+指纹</param>
        /// <param name="fingerNo">指纹ID数组，最大为2，无指纹传null，指纹注册可使用指纹适配器</param>
        public bool SetPatrolUserInfo(ushort index, string userCardName, uint userCardNumber, ushort authenticationType, ushort[] fingerNo)
        {
            // info is a struct local, and the assignments below give it its values before it is
            // passed to the SDK.
            ItemDeviceSDK.INSPECTOR_INFO info;
            info.AuthenticationType = authenticationType;
            info.CardNumber = userCardNumber;
            // fingerNo goes through as given, including null for a user without fingerprints.
            info.FingerNo = fingerNo;
            // The name's length is measured in Encoding.Default bytes, not characters. At 16 bytes
            // or more, the name is cut to its first 7 characters. For example, a 16-character
            // ASCII name becomes its first 7 characters, while a 15-byte name passes unchanged.
            var length = System.Text.Encoding.Default.GetBytes(userCardName).Length;
            if (length >= 16)
            {
                userCardName = userCardName.Substring(0, 7);
            }
            info.name = userCardName; 
            return itemDeviceSDK.SetInspectorInfo(DevicePath, index, info);
        }

        /// <summary>
        /// 获取巡更人员信息
        /// </summary>
        /// <param name="index">巡更人员索引</param>
        /// <returns>结构体信息化、结构体包含姓名、卡号、认证类型、指纹索引</returns>
        public PatrolUserInfo GetPatrolUserInfos(ushort index)
        {
            ItemDeviceSDK.INSPECTOR_INFO info;
            PatrolUserInfo model = new PatrolUserInfo();
            // Nothing is copied on failure. The caller then receives the default struct, with Name
            // and FingerNo null and both numbers 0, and the SDK's result itself is not returned.
            bool result = itemDeviceSDK.GetInspectorInfo(DevicePath, index, out info);
            if (result)
            {
                model.AuthenticationType = info.AuthenticationType;
                model.CardNumber = info.CardNumber;
                model.FingerNo = info.FingerNo;
                model.Name = info.name;
            }
            return model;
        }

        /// <summary>
        /// 巡更人员信息
        /// </summary>
        public struct PatrolUserInfo
        {
            public string Name;//巡更人员姓名
            public uint CardNumber;//卡号
            public ushort AuthenticationType;//认证类型
            public ushort[] FingerNo;//指纹ID数组
        }

        /// <summary>
        /// 巡更机读取显示的巡更员信息
        /// </summary>
        /// <param name="index">巡更员索引，0-49 </param>
        /// <returns>返回执行结果</returns>
        public bool SetCurrentPatrolUser(ushort index)
        {
            return itemDeviceSDK.SetCurrentInspector(DevicePath, index);
        }

        /// <summary>
        /// 修改指定索引的地点信息
        /// </summary>
        /// <param name="index">地点索引，0-249</param>
        /// <param name="patrolAddressInfo">地点信息，包含地点名称、地点卡号、项目数、是否指纹比对及项目列表</param>
        /// <returns>返回执行结果</returns>
        public bool SetAddressInfo(ushort index, PatrolAddressInfo patrolAddressInfo)
        {
            // Builds the SDK SPOT_INFO field by field. patrolAddressInfo.ItemList must be
            // non-null, because its Length sizes the SDK item array.
            ItemDeviceSDK.SPOT_INFO info = new ItemDeviceSDK.SPOT_INFO();
            info.CardNumber = patrolAddressInfo.CardNumber;
            info.isFingerCheck = patrolAddressInfo.IsFingerCheck;
            ItemDeviceSDK.SPOT_ITEM[] spot_itemList = new ItemDeviceSDK.SPOT_ITEM[patrolAddressInfo.ItemList.Length];
            for (int i = 0; i < spot_itemList.Length; i++)
            {
                // Each item is filled in a local and then stored at the same position, so the
                // device receives the items in the caller's order.
                ItemDeviceSDK.SPOT_ITEM item_spot = new ItemDeviceSDK.SPOT_ITEM();
                item_spot.DefaultLogic = patrolAddressInfo.ItemList[i].DefaultLogic;
                item_spot.isLogic = patrolAddressInfo.ItemList[i].IsLogic;
                item_spot.ItemNameOrder = patrolAddressInfo.ItemList[i].ItemNameOrder;
                item_spot.ItemUnitIndex = patrolAddressInfo.ItemList[i].ItemUnitIndex;
                item_spot.logic = patrolAddressInfo.ItemList[i].Logic;
                item_spot.NumDefault = patrolAddressInfo.ItemList[i].NumDefault;
                item_spot.NumMax = patrolAddressInfo.ItemList[i].NumMax;
                item_spot.NumMin = patrolAddressInfo.ItemList[i].NumMin;
                spot_itemList[i] = item_spot;
            }
            info.ItemList = spot_itemList;
            info.SpotName = patrolAddressInfo.SpotName;
            // TotalItem is passed exactly as the caller set it and is not derived from
            // ItemList.Length, so only the caller keeps the two consistent.
            info.TotalItem = patrolAddressInfo.TotalItem;
            return itemDeviceSDK.SetSpotInfo(DevicePath, index, info);
        }
        /// <summary>
        /// 获取指定值指定地点配置内容
        /// </summary>
        /// <param name="index">地点索引，0-249</param>
        /// <returns>返回执行结果</returns>
        public PatrolAddressInfo GetAddressInfo(ushort index)
        {
            ItemDeviceSDK.SPOT_INFO info;
            PatrolAddressInfo model = new PatrolAddressInfo();
            // Fields are copied back only on success. On failure the default model is returned,
            // with a null ItemList and SpotName, and the SDK result is not reported.
            bool result = itemDeviceSDK.GetSpotInfo(DevicePath, index, out info);
            if (result)
            {
                model.CardNumber = info.CardNumber;
                model.IsFingerCheck = info.isFingerCheck;
                List<AddressItemInfo> addItemList = new List<AddressItemInfo>();
                // Each SDK item is copied into a new AddressItemInfo, keeping the device's order.
                foreach (var item in info.ItemList)
                {
                    AddressItemInfo addressItemInfo=new AddressItemInfo();
                    addressItemInfo.DefaultLogic=item.DefaultLogic;
                    addressItemInfo.IsLogic = item.isLogic;
                    addressItemInfo.ItemNameOrder = item.ItemNameOrder;
                    addressItemInfo.ItemUnitIndex = item.ItemUnitIndex;
                    addressItemInfo.Logic = item.logic;
                    addressItemInfo.NumDefault = item.NumDefault;
                    addressItemInfo.NumMax = item.NumMax;
                    addressItemInfo.NumMin = item.NumMin;
                    addItemList.Add(addressItemInfo);
                }
                model.ItemList = addItemList.ToArray();
                model.SpotName = info.SpotName;
                model.TotalItem = info.TotalItem;
            }
            return model;
        }

        /// <summary>
        /// Caller-side view of one spot: its card number, its name, whether fingerprint checking
        /// applies, and the items shown at it. SetAddressInfo and GetAddressInfo convert it to and
        /// from the SDK form.
        /// </summary>
        public struct PatrolAddressInfo
        {
            public bool IsFingerCheck;
            public ushort TotalItem;
            public uint CardNumber;
            public string SpotName;
            public AddressItemInfo[] ItemList;
        }

        /// <summary>
        /// Copied field for field to and from the SDK item type by SetAddressInfo and
        /// GetAddressInfo.
        /// </summary>
        public struct AddressItemInfo
        {
            /// <summary>
            /// TRUE是逻辑，FALSE是数值；
            /// </summary>
            public bool IsLogic;
            public ushort ItemUnitIndex;//参数的单位索引值，对应的是单位名称，0-49，UINT8，给定的值需满足0-49；
            public ushort ItemNameOrder;//对应参数的顺序号，到时候根据设备终端显示给定，同时参数的编辑将按照此序号排序，顺序紧凑，从1开始，有几个参数就给定几，不可以有0存在；
            public ushort[] Logic;//对应的选项标识，最大支持10个选项；
            public ushort DefaultLogic;
            public double NumDefault;//默认值，当存在此值时，初始值为当前给定的默认值，当参数为逻辑时，默认值是指Logic里面的项，从1 开始到10；
            public double NumMax;
            public double NumMin;
        }

        /// <summary>
        /// 设置路线名称
        /// </summary>
        /// <param name="routeName">路线名称</param>
        /// <returns>返回执行结果</returns>
        public bool SetSingleRouteInfo(string routeName)
        {
            // The route index is fixed at 0 here, so callers cannot choose a route slot.
            return itemDeviceSDK.SetLineName(DevicePath, 0, routeName);
        }
        /// <summary>
        /// 设置默认检查项目
        /// </summary>
        /// <param name="index">项目索引，0-49</param>
        /// <param name="listItemNames">项目名称</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SetDeviceItemsInfo(ushort index, List<string> listItemNames)
        {
            // The list is copied to an array for the SDK; a null list throws before the device is
            // called.
            return itemDeviceSDK.SetItemName(DevicePath, index, listItemNames.ToArray());
        }

        /// <summary>
        /// 设置默认项目逻辑选项
        /// </summary>
        /// <param name="index">逻辑选项索引，0-49</param>
        /// <param name="listLogicOptionNames">逻辑选项名称项目名称</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SetDeviceLogicOptionsInfo(ushort index, List<string> listLogicOptionNames)
        {
            // Uses the same list-to-array conversion as SetDeviceItemsInfo, here for the option
            // names stored at index.
            return itemDeviceSDK.SetLogicName(DevicePath, index, listLogicOptionNames.ToArray());
        }

        /// <summary>
        /// 设置项目单位值列表
        /// </summary>
        /// <param name="index">单位值索引，0-49</param>
        /// <param name="listUnitNames">单位值</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SetDeviceUnitsInfo(ushort index, List<string> listUnitNames)
        {
            return itemDeviceSDK.SetUnitName(DevicePath, index, listUnitNames.ToArray());
        }


        /// <summary>
        /// 设置联网设备巡更机的IP等信息（旧版本，用于兼容旧设备）
        /// </summary>
        /// <param name="serverIp">服务器IP</param>
        /// <param name="port">端口号</param>
        /// <param name="serverdh">服务器地址</param>
        /// <param name="username">用户名</param>
        /// <param name="userpwd">用户密码</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SetDeviceInternetInfo(string serverIp, string port, string serverdh, string username, string userpwd)
        {
            // Convert.ToUInt16 turns a null port into 0. It throws FormatException for non-numeric
            // text and OverflowException above 65535, in both cases before the SDK is called.
            return itemDeviceSDK.SetNetConfig(DevicePath, serverIp, Convert.ToUInt16(port), serverdh, username, userpwd);
        }


        /// <summary>
        /// 添加设备地点卡（三级定制）
        /// </summary>
        /// <param name="index">位置索引，0-249</param>
        /// <param name="SpotCardNo">地点卡号</param>
        /// <param name="MachineNum">巡检机器编号</param>
        /// <param name="IsFingerCheck">是否指纹比对</param>
        /// <param name="SpotName">地点名称</param>
        /// <param name="lstRouteMachineID">机器ID数组（使用此成员主要用于使用路线+机器配合执行时使用）</param>
        /// <returns></returns>
        public bool SetSpotForThreeLevel(ushort index, uint SpotCardNo, ushort MachineNum, ushort IsFingerCheck, string SpotName, ushort[] lstRouteMachineID)
        {
            // All arguments pass through unchanged, including IsFingerCheck as a ushort and the
            // machine ID array as given.
            return itemDeviceSDK.SetEquipmentSpot(DevicePath, index, SpotCardNo, MachineNum, IsFingerCheck, SpotName, lstRouteMachineID);
        }

        /// <summary>
        /// 设置联网设备巡更机的IP等信息（兼容性V2版，废弃旧版的方法）
        /// </summary>
        /// <param name="url">服务器IP或者域名</param>
        /// <param name="port">端口号</param>
        /// <param name="AccessPoint">服务器地址</param>
        /// <param name="UserName">用户名</param>
        /// <param name="password">用户密码</param>
        /// <param name="auth">认证方式，8个字符，支持以下，Service,Other</param>
        /// <param name="encry">加密方式，支持以下，MixAndChallenge Challenge Ignore</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SetNetConfig2(string url, ushort port, string AccessPoint, string UserName, string password, string auth, string encry)
        {
            // Here port is already a ushort, unlike the string port that SetDeviceInternetInfo
            // converts.
            return itemDeviceSDK.SetNetConfig2(DevicePath, url, port, AccessPoint, UserName, password, auth, encry);
        }

        /// <summary>
        /// 获得设置联网设备巡更机的IP等信息（兼容性V2版，废弃旧版的方法）
        /// </summary>
        public bool GetNetConfig2(out NetConfigInfo netinfo)
        {
            // netinfo is assigned first so the out parameter is set on every path; on failure
            // every field stays null.
            netinfo = new NetConfigInfo();
            ItemDeviceSDK.NETCONFIG2 netinfoLocal;
            bool ret = itemDeviceSDK.GetNetConfig2(DevicePath, out netinfoLocal);
            if (ret == true)
            {

                netinfo.url = netinfoLocal.url;
                netinfo.port = netinfoLocal.port;
                netinfo.AccessPoint = netinfoLocal.AccessPoint;
                netinfo.UserName = netinfoLocal.UserName;
                netinfo.password = netinfoLocal.password;
                netinfo.IPMode = netinfoLocal.IPMode;
                netinfo.ip = netinfoLocal.ip;
                netinfo.mask = netinfoLocal.mask;
                netinfo.gateway = netinfoLocal.gateway;
                netinfo.auth = netinfoLocal.auth;
                netinfo.encry = netinfoLocal.encry;
            }
            return ret;
        }

        /// <summary>
        /// Every field is a string, including port, although SetNetConfig2 takes the port as a
        /// ushort.
        /// </summary>
        public struct NetConfigInfo
        {
            public string url;
            public string port;
            public string AccessPoint;
            public string UserName;
            public string password;
            public string IPMode;
            public string ip;
            public string mask;
            public string gateway;
            public string auth;
            public string encry;
        }
        #endregion
    }
}
