/*
 * Drives the reader side of the data screen. A timer polls the first attached reader, registers a
 * reader it has not seen under route 1, meaning unbound, and shows the bound route. The screen can
 * also rebind the reader's route, read patrol and crash records, and download inspectors to the
 * reader. The reader's identity lives in the static StatciDatacomHelper fields, which
 * RefreshDeviceInfo must fill before the other handlers can reach the device. While a device
 * operation runs, IsStopRefreshDeviceInfo pauses the polling. Changing the route deletes the
 * reader's version row, so UpdRouteMeterInfo then offers to upload the route.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PatrolCS.BLL;
using PatrolCS.Model;
using PatrolDeviceSDK_V2;
using PatrolCS.Common;
namespace PatrolCS.DataCom
{
    public partial class FrmDataCom : Form
    {        
        //Bll
        private static BLL.origin bllOrigin = new BLL.origin();
        private PatrolCS.BLL.cards bllCards = new PatrolCS.BLL.cards();
        private PatrolCS.BLL.eventcardinfo bllEventCard = new PatrolCS.BLL.eventcardinfo();
        private PatrolCS.BLL.users bllUsers = new PatrolCS.BLL.users();
        private PatrolCS.BLL.route bllRoute = new PatrolCS.BLL.route();
        /// <summary>
        /// Route version rows are keyed by type number plus device number. A missing row or unequal
        /// versions mean the reader needs the route uploaded.
        /// </summary>
        private PatrolCS.BLL.DeviceRouteVersion bllDeviceRouteVersion = new PatrolCS.BLL.DeviceRouteVersion();

        //设备
        private StickDeviceHelper patrolDeviceDCHelper = new StickDeviceHelper();
        /// <summary>
        /// The event-type and item-type helpers write to the reader at DevicePath.
        /// patrolDeviceDCHelper enumerates readers and reads counts and records.
        /// </summary>
        private EventDeviceHelper eventDeviceHelper = new EventDeviceHelper();
        private ItemDeviceHelper itemDeviceHelper = new ItemDeviceHelper();

        /// <summary>
        /// 启用和禁用按钮
        /// </summary>
        private InitControlState EventInitControlState;
        /// <summary>
        /// 与巡检器通讯时暂停检测巡检器
        /// </summary>
        private bool IsStopRefreshDeviceInfo = false;
        /// <summary>
        /// 巡检器类别：1 巡更棒，2 事件型巡检器，3 巡检仪
        /// </summary>
        private int MeterType;
        /// <summary>
        /// 读取记录线程
        /// </summary>
        private Thread thSearchRecord;
        /// <summary>
        /// 记录编号（UnsionID）前缀
        /// </summary>
        private readonly string UnsionPrefix = "";

        public FrmDataCom()
        {
            InitializeComponent();
            // Handlers disable the buttons with false and enable them again with true.
            EventInitControlState = new InitControlState(SetControlState);
        }

        private void SetControlState(bool UseState)
        {
            // Every button in the panel, the export item and the route link switch together, so no
            // second device operation can start mid-run.
            foreach (Control ctl in flp_Buttons.Controls)
                ctl.Enabled = UseState;
            tol_ExportExcel.Enabled = UseState;
            lnkBindRoute.Enabled = UseState;
        }

        private void FrmDataCom_Load(object sender, EventArgs e)
        {
            StringBuilder sbAutoClear = new StringBuilder(30);
            PublicCS.ReadIniData("DataComSetting", "AutoClearData", "", sbAutoClear, 30, PublicCS.SysFilePath);
            // Only the exact text "True", which bool.ToString writes in the handler below, checks
            // the box. A missing key or any other value leaves it unchecked.
            chkAutoClearRecords.Checked = sbAutoClear.ToString() == "True";
            // Runs once right away so the labels are filled before the first timer tick.
            RefreshDeviceInfo();
            tmr_CheckConnect.Start();
        }

        private void chkAutoClearRecords_CheckedChanged(object sender, EventArgs e)
        {
            PublicCS.WriteIniData("DataComSetting", "AutoClearData", chkAutoClearRecords.Checked.ToString(), PublicCS.SysFilePath);
        }

        #region 检测巡检器

        private void tmr_CheckConnect_Tick(object sender, EventArgs e)
        {
            // Skipped while an upload, read or download holds the flag.
            if (IsStopRefreshDeviceInfo) return;
            RefreshDeviceInfo();
        }

        /// <summary>
        /// 检测巡检器：编号、机型、记录数及绑定的线路，新巡检器加入设备表；线路有变动时提示下载
        /// </summary>
        private void RefreshDeviceInfo()
        {
            try
            {
                if (patrolDeviceDCHelper.EnumNoDriverStickDevice() == 0)
                {
                    // With no reader attached, all identity fields are emptied so the handlers'
                    // empty-DevicePath checks reject device operations.
                    StatciDatacomHelper.DevicePath = StatciDatacomHelper.DeviceNo = StatciDatacomHelper.DeviceTypeNo = "";
                    StatciDatacomHelper.DeviceRouteID = StatciDatacomHelper.DeviceRouteName = "";
                    lblDeviceNo.Text = PublicCS.GetControlTxt("DataReport", "NotHasMeter");
                    lblPatrolRecordNums.Text = "0";
                    lnkBindRoute.Text = "";
                    return;
                }
                // Only the reader at index 0 is used, even when several are attached.
                string _DevicePath = patrolDeviceDCHelper.GetDevicePath(0);
                string _DeviceNo = patrolDeviceDCHelper.GetDeviceID(_DevicePath).ToString();
                // The record count is refreshed on every tick, even for a reader that is already
                // known.
                StatciDatacomHelper.PatrolRecord = patrolDeviceDCHelper.GetRecordCount(_DevicePath).ToString();
                lblPatrolRecordNums.Text = StatciDatacomHelper.PatrolRecord;
                // When the same reader is still attached, nothing more is done. Because the fields
                // are emptied when it is unplugged, plugging the same reader back in runs
                // registration and the route check again.
                if (_DevicePath == StatciDatacomHelper.DevicePath && _DeviceNo == StatciDatacomHelper.DeviceNo) return;

                // Holds off the timer during the database work and the possible upload prompt. The
                // finally clears it on every exit, the early returns above included.
                IsStopRefreshDeviceInfo = true;
                StatciDatacomHelper.DevicePath = _DevicePath;
                StatciDatacomHelper.DeviceNo = _DeviceNo;
                uint _DeviceType;
                Communication.GetDeviceTypeInfo(out _DeviceType);
                MeterType = PublicCS.GetMeterType(StatciDatacomHelper.DeviceTypeNo);
                StatciDatacomHelper.CrashRecord = patrolDeviceDCHelper.GetCrashRecordCount(_DevicePath).ToString();
                // Type number plus device number forms the meter ID used for the meters table,
                // fingerprint bindings and version rows.
                lblDeviceNo.Text = StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo;

                //巡检器绑定的线路，新巡检器先归于根线路（未绑定）
                PatrolCS.BLL.meters bllMeters = new PatrolCS.BLL.meters();
                DataTable dtMeter = bllMeters.GetMeterRouteInfoByMeterID(lblDeviceNo.Text).Tables[0];
                // An unknown reader is inserted under route 1. It is then read back, because the
                // row count and RouteName come from GetMeterRouteInfoByMeterID.
                if (dtMeter.Rows.Count == 0)
                {
                    PatrolCS.Model.meters model = new PatrolCS.Model.meters();
                    model.ID = bllMeters.GetMaxID();
                    model.DeviceRealID = StatciDatacomHelper.DeviceNo;
                    model.MeterID = lblDeviceNo.Text;
                    model.RouteID = 1;
                    model.MeterType = StatciDatacomHelper.DeviceTypeNo;
                    bllMeters.Add(model);
                    dtMeter = bllMeters.GetMeterRouteInfoByMeterID(lblDeviceNo.Text).Tables[0];
                }
                ShowDeviceRoute(dtMeter.Rows[0]["RouteID"].ToString(), dtMeter.Rows[0]["RouteName"].ToString());
                // May ask to upload the route and run the upload directly.
                UpdRouteMeterInfo();
            }
            catch (Exception)
            {
                // Errors here only reach the progress label, with no dialog, because this also
                // runs on the timer.
                lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
            }
            finally
            {
                IsStopRefreshDeviceInfo = false;
            }
        }

        private void ShowDeviceRoute(string RouteID, string RouteName)
        {
            // Route 1 is kept as an empty DeviceRouteID. That makes UpdRouteMeterInfo skip its
            // check, and the upload's int.Parse fails into the generic failure message.
            StatciDatacomHelper.DeviceRouteID = RouteID == "1" ? "" : RouteID;
            StatciDatacomHelper.DeviceRouteName = RouteName;
            lnkBindRoute.Text = RouteID == "1" ? PublicCS.GetControlTxt("DataReport", "NotBindRoute") : RouteName;
        }

        #endregion

        #region 绑定线路

        private void lnkBindRoute_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty DevicePath means the last poll found no reader.
            if (string.IsNullOrEmpty(StatciDatacomHelper.DevicePath))
            {
                PublicCS.MessageInfo(PublicCS.GetControlTxt("DataReport", "MeterIsLinkSuccess"));
                return;
            }
            using (FrmSelectRoute frmRoute = new FrmSelectRoute())
            {
                frmRoute.eventSelectRoute += new SelectRoute(frmRoute_eventSelectRoute);
                frmRoute.ShowDialog(this);
            }
        }

        /// <summary>
        /// 把选择的线路绑定到巡检器，其线路版本记录随之作废
        /// </summary>
        private void frmRoute_eventSelectRoute(TreeNode trNode)
        {
            try
            {
                string _MeterID = StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo;
                PatrolCS.BLL.meters bllMeters = new PatrolCS.BLL.meters();
                PatrolCS.Model.meters model = new PatrolCS.Model.meters();
                // If the meter has no row, Rows[0] throws and the catch shows the failure message.
                model.ID = int.Parse(bllMeters.GetMeterRouteInfoByMeterID(_MeterID).Tables[0].Rows[0]["MeterTableID"].ToString());
                // The selected tree node's Tag holds the route ID as text.
                if (!bllMeters.UpdateDeviceRoute(model, int.Parse(trNode.Tag.ToString())))
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
                    return;
                }
                // Deleting the version row makes the next UpdRouteMeterInfo call see the reader as
                // out of date and offer the upload.
                bllDeviceRouteVersion.DeleteByMeterID(_MeterID);
                ShowDeviceRoute(trNode.Tag.ToString(), trNode.Text);
                UpdRouteMeterInfo();
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        #endregion

        #region 读取记录

        private void btn_ReadRecord_Click(object sender, EventArgs e)
        {
            // Checks both the live device count and the cached path, so a reader pulled since the
            // last tick is caught.
            if (patrolDeviceDCHelper.EnumNoDriverStickDevice() == 0 || string.IsNullOrEmpty(StatciDatacomHelper.DevicePath))
            {
                PublicCS.MessageInfo(PublicCS.GetControlTxt("DataReport", "MeterIsLinkSuccess"));
                return;
            }
            // Raised before the thread starts so polling cannot touch the device during the read.
            // This handler does not lower it.
            IsStopRefreshDeviceInfo = true;
            thSearchRecord = new Thread(ReadGPSItemMeterRecord);
            thSearchRecord.Start();
        }

        /// <summary>
        /// 读取事件型巡检器的记录，转为与巡检仪相同的记录（无项目结果），事件另行返回
        /// </summary>
        private List<ItemDeviceHelper.ITEMRECORD> ReadEventRecords(List<ushort[]> lstEvents)
        {
            List<ItemDeviceHelper.ITEMRECORD> lstItem = new List<ItemDeviceHelper.ITEMRECORD>();
            // The FIsEasyEvent setting chooses which device call supplies the records.
            if (PublicCS.FIsEasyEvent)
            {
                foreach (EventDeviceHelper.GPSRECORD record in Communication.GetEasyEventDataFromDevice())
                {
                    // An empty RecordItem array lets event records pass through the item-record
                    // path with no item results.
                    lstItem.Add(new ItemDeviceHelper.ITEMRECORD { isFingerCheck = record.isFingerCheck, Authorization = record.Authorization, IDOfInspector = record.IDOfInspector, SpotCardNum = record.SpotCardNum, time = record.time, RecordItem = new ItemDeviceHelper.RECORD_ITEM[0] });
                    // Each record adds exactly one entry here, in the same order, so entry i of
                    // lstEvents belongs to entry i of the returned list.
                    lstEvents.Add(record.EventList);
                }
            }
            else
            {
                foreach (EventInfoRecord record in Communication.GetEventDataFromDevice())
                {
                    lstItem.Add(new ItemDeviceHelper.ITEMRECORD { isFingerCheck = record.IsFingerCheck, Authorization = record.Authorization, IDOfInspector = record.IDOfInspector, SpotCardNum = record.SpotCardNum, time = record.time, RecordItem = new ItemDeviceHelper.RECORD_ITEM[0] });
                    lstEvents.Add(record.EventList);
                }
            }
            return lstItem;
        }

        /// <summary>
        /// 记录的事件：事件ID和事件名称（逗号分隔），由线路事件序号查得
        /// </summary>
        private void SetRecordEvents(DataRow dataRow, ushort[] EventList, DataTable dtRouteEvents)
        {
            List<string> lstID = new List<string>(), lstName = new List<string>();
            // A null list counts as no events, which leaves both columns as empty strings.
            foreach (ushort index in EventList ?? new ushort[0])
            {
                DataRow[] drEvent = dtRouteEvents.Select("RouteExceptionID = " + index);
                // An index with no matching route event is skipped. For EventList {2, 5}, where
                // only 2 maps to ExceptionID 10, the row gets "10" and that event's name alone.
                if (drEvent.Length == 0) continue;
                lstID.Add(drEvent[0]["ExceptionID"].ToString());
                lstName.Add(drEvent[0]["ExceptionName"].ToString());
            }
            dataRow["ExceptionID"] = string.Join(",", lstID);
            dataRow["EventName"] = string.Join(",", lstName);
        }

        /// <summary>
        /// 去掉项目明细行、已保存的记录和重复的记录
        /// </summary>
        private DataTable NoRepeatData(DataTable dtRecord)
        {
            DataTable dtMain = dtRecord.Clone();
            foreach (DataRow row in dtRecord.Rows)
            {
                // Rows with an empty XuHao are dropped. They are the item detail lines that follow
                // a record.
                if (row["XuHao"].ToString() != "") dtMain.ImportRow(row);
            }
            DataTable dtResult = dtRecord.Clone();
            HashSet<string> hsKey = new HashSet<string>();
            // Starts at the first record not yet stored. An empty table returns 0 from
            // BSearchOfStick, so the loop does not run.
            for (int i = BSearchOfStick(0, dtMain.Rows.Count - 1, dtMain); i < dtMain.Rows.Count; i++)
            {
                // The first row for each card and time pair is kept. A later row with the same
                // AddressCardID and PatrolTime is dropped.
                if (hsKey.Add(dtMain.Rows[i]["AddressCardID"] + "|" + dtMain.Rows[i]["PatrolTime"]))
                    dtResult.ImportRow(dtMain.Rows[i]);
            }
            return dtResult;
        }

        /// <summary>
        /// 时间（yyyy-MM-dd HH:mm:ss）自1970-01-01起的秒数
        /// </summary>
        private long GetTotalSecondsOfDateTime(string strDateTime)
        {
            // Parses with the current culture and truncates fractional seconds, so "1970-01-02
            // 00:00:00" gives 86400. Text that does not parse throws.
            return (long)(DateTime.Parse(strDateTime) - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>
        /// 读取并保存巡检器的异常记录
        /// </summary>
        /// <param name="MinCount">异常记录数不少于此数时读取</param>
        /// <param name="NumberToRead">每次读取的条数</param>
        /// <param name="StartIndex">开始位置</param>
        private void SaveCrash(uint MinCount, uint NumberToRead, uint StartIndex)
        {
            string _DevicePath = StatciDatacomHelper.DevicePath;
            string _DeviceID = StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo;
            uint _Count = patrolDeviceDCHelper.GetCrashRecordCount(_DevicePath);
            StatciDatacomHelper.CrashRecord = _Count.ToString();
            PatrolCS.BLL.crashrecordlist bll = new PatrolCS.BLL.crashrecordlist();
            uint _NumberRead = 0;
            // Runs only when the device holds at least MinCount crash records, and advances by
            // what the device reports as read. With 25 records, a start of 0 and 10 per read, it
            // reads at 0, 10 and 20, and ends at 25.
            for (uint i = StartIndex; _Count >= MinCount && i < _Count; i += _NumberRead)
            {
                DateTime[] crashTimes = patrolDeviceDCHelper.GetCrashRecord(_DevicePath, i, NumberToRead, out _NumberRead);
                // A null batch ends the reading. Batches already added stay saved.
                if (crashTimes == null) break;
                foreach (DateTime crashTime in crashTimes)
                {
                    PatrolCS.Model.crashrecordlist model = new PatrolCS.Model.crashrecordlist();
                    model.DeviceID = _DeviceID;
                    model.CrashTime = crashTime;
                    bll.Add(model);
                }
            }
            // Binds every stored crash record for this reader, not only the ones just read.
            DataTable dtCrash = bll.GetList(_DeviceID).Tables[0];
            // Invoke moves the binding onto the grid's UI thread, so this method can run on a
            // worker thread.
            dgrdCrashRecords.Invoke(new EventHandler(delegate (object s, EventArgs e)
            {
                dgrdCrashRecords.DataSource = dtCrash;
            }));
        }

        #endregion

        #region 下载巡检人员

        /// <summary>
        /// 把巡检人员（卡号、姓名及本巡检器中绑定的指纹号）下载到巡检器；姓名过长的人员不下载并提示
        /// </summary>
        private void btn_PatrolMan_Click(object sender, EventArgs e)
        {
            if (patrolDeviceDCHelper.EnumNoDriverStickDevice() == 0 || string.IsNullOrEmpty(StatciDatacomHelper.DevicePath))
            {
                PublicCS.MessageInfo(PublicCS.GetControlTxt("DataReport", "MeterIsLinkSuccess"));
                return;
            }
            try
            {
                IsStopRefreshDeviceInfo = true;
                EventInitControlState(false);
                // Only users not marked removed are sent, ordered by UserID. Their order sets
                // their slot index on the reader.
                DataTable dtUsers = bllUsers.GetList(" Removed = 0 ORDER BY UserID ").Tables[0];
                DataTable dtFinger = new PatrolCS.BLL.fingeranduserbindinfo().GetListByDevice(StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo).Tables[0];
                List<string> lstTooLong = new List<string>();
                ushort _Index = 0;
                foreach (DataRow drUser in dtUsers.Rows)
                {
                    string _UserName = drUser["UserName"].ToString();
                    // The length is measured in code page 936 bytes, so each Chinese character
                    // counts two. A name at or over the limit is skipped and listed in the final
                    // message.
                    if (Encoding.GetEncoding(936).GetByteCount(_UserName) >= EventDeviceHelper.MAX_INSPECTOR_NAME_LEN)
                    {
                        lstTooLong.Add(_UserName);
                        // A skipped user does not use an index, so the written slots stay
                        // contiguous.
                        continue;
                    }
                    EventDeviceHelper.INSPECTOR_INFO info = new EventDeviceHelper.INSPECTOR_INFO();
                    info.name = _UserName;
                    // CardID is read as hexadecimal. Invalid text throws and lands in the catch.
                    info.CardNumber = Convert.ToUInt32(drUser["CardID"].ToString(), 16);
                    // The three finger slots start at 0xFFFF and keep it when the user has fewer
                    // bound fingers. For two bindings, the third slot stays 0xFFFF.
                    info.FingerNo = new ushort[] { 0xFFFF, 0xFFFF, 0xFFFF };
                    DataRow[] drFingers = dtFinger.Select("UserID = " + drUser["UserID"], "FingerIndex ASC");
                    // Only the first three bindings in ascending FingerIndex order are sent.
                    for (int i = 0; i < drFingers.Length && i < info.FingerNo.Length; i++)
                        info.FingerNo[i] = ushort.Parse(drFingers[i]["FingerIndex"].ToString());
                    //认证方式：1 刷卡，3 刷卡或指纹
                    info.AuthenticationType = (ushort)(drFingers.Length > 0 ? 3 : 1);
                    // The first slot the reader rejects stops the download. Users written before
                    // it stay on the reader.
                    if (!eventDeviceHelper.SetInspectorInfo(StatciDatacomHelper.DevicePath, _Index++, info))
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
                        return;
                    }
                }
                if (lstTooLong.Count > 0)
                    PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("DataReport", "UserNameTooLong"), string.Join("、", lstTooLong)));
                else
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
            finally
            {
                // Runs after the early return too, so polling and the buttons always come back.
                IsStopRefreshDeviceInfo = false;
                EventInitControlState(true);
            }
        }

        #endregion
    }
}
