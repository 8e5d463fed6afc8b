/*
 * Uploads the route bound to the connected patrol reader and handles the screen's other buttons
 * and grids. The upload reads the device identity from the static StatciDatacomHelper fields and
 * picks the event-reader or item-reader branch by meter type. It pushes names and spot records
 * through eventDeviceHelper or itemDeviceHelper, then marks the route version as synced in
 * bllDeviceRouteVersion. UpdRouteMeterInfo reads that same version row to decide whether to offer
 * the upload again. BSearchOfStick halves a table of downloaded records to find the first one not
 * yet stored, and the closing handler stops the timers and empties the shared device fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PatrolCS.Common;

namespace PatrolCS.DataCom
{
    public partial class FrmDataCom : Form
    {
        /// <summary>
        /// Writes the bound route to the connected reader in stages and reports the outcome through
        /// the progress label and a message box. iRes carries the stage result: 1 lets the next
        /// stage run, -1 marks a rejected device or database write, and -3, -4 and -5 mark unit,
        /// option and item name failures, each mapped to its own message at the end. Any exception,
        /// such as a non-numeric length attribute or card ID, lands in the catch and shows the
        /// generic failure text.
        /// </summary>
        private void btn_UpdArsCard_Click(object sender, EventArgs e)
        {
            try
            {
                // Raised for the whole upload and lowered in finally, so every exit path,
                // including the early returns below, clears it again.
                IsStopRefreshDeviceInfo = true;

                // Starts at 1 so that stages with nothing to send (no units, no options, default
                // event turned off) leave the result at success instead of failing it.
                int iRes = 1;

                //禁用按钮
                EventInitControlState(false);

                //设置提示文字
                pgbar.Value = 0;
                // The label stays red while working and only turns green once every stage and the
                // version update have succeeded.
                lblProgressState.ForeColor = Color.Red;
                lblProgressState.Text = btn_UpdArsCard.Text + "...";

                // A device count of zero means no reader is attached; the method stops here before
                // reading any route data.
                if (patrolDeviceDCHelper.EnumNoDriverStickDevice() == 0)
                {
                    lblProgressState.ForeColor = Color.Red;
                    lblProgressState.Text = PublicCS.GetControlTxt("DataReport", "MeterIsLinkSuccess");
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("DataReport", "MeterIsLinkSuccess"));
                    return;
                }

                // Kept in the MeterType field, which the Excel export also reads. Only types 2 and
                // 3 send route data; any other type skips both branches below and goes straight to
                // the version update with iRes still 1.
                MeterType = PublicCS.GetMeterType(StatciDatacomHelper.DeviceTypeNo);

                // The route name is written first; if the reader rejects it, nothing else is sent
                // and the no-meter message is shown.
                if (MeterType == 2)
                {
                    //设置线路名称
                    if (!eventDeviceHelper.SetLineName(StatciDatacomHelper.DevicePath, 0, lnkBindRoute.Text))
                    {
                        lblProgressState.ForeColor = Color.Red;
                        lblProgressState.Text = PublicCS.GetControlTxt("DataReport", "NotHasMeter");
                        PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "NotHasMeter"));
                        return;
                    }
                }
                else if (MeterType == 3)
                {
                    //巡检仪
                    //设置线路名称
                    if (!itemDeviceHelper.SetLineName(StatciDatacomHelper.DevicePath, 0, lnkBindRoute.Text))
                    {
                        lblProgressState.ForeColor = Color.Red;
                        lblProgressState.Text = PublicCS.GetControlTxt("DataReport", "NotHasMeter");
                        PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "NotHasMeter"));
                        return;
                    }
                }
                //修改为下载指定的路线数据
                string strDevicePath = StatciDatacomHelper.DevicePath;
                // DeviceRouteID must hold an integer route ID; an empty or non-numeric value
                // throws and ends in the generic failure message.
                int intRouteID = int.Parse(StatciDatacomHelper.DeviceRouteID);
                int totalCount = 0;

                int totalPageCount = 0;
                DataTable dtData = new PatrolCS.BLL.routesetting().BindRouteData(intRouteID, "", "", 2, 1, 10000, out totalCount, out totalPageCount).Tables[0];
                // The rows of dtData become the spot records on the reader; with none bound the
                // upload stops with a message before anything else is written.
                if (dtData.Rows.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "RouteNotBindArsCard"));
                    return;
                }

                // Event reader: event names are sent first, then one spot record per bound card.
                if (MeterType == 2)
                {
                    //事件
                    DataTable dtExceptions = new PatrolCS.BLL.routeexceptions().GetList(" RE.RouteID = " + intRouteID).Tables[0];
                    // The bar advances once per event name and once per spot sent, so its maximum
                    // is the sum of the two counts.
                    pgbar.Maximum = dtExceptions.Rows.Count + dtData.Rows.Count;
                    string[] EventList = null;
                    if (dtExceptions != null && dtExceptions.Rows.Count > 0)
                    {
                        EventList = new string[dtExceptions.Rows.Count];
                        // A device-specific length budget for each event name; when the attribute
                        // is empty the names are sent whole.
                        string strEventNameLen = PublicCS.GetMeterAttribute(StatciDatacomHelper.DeviceTypeNo, "EventNameLength");
                        string strEventName = "";

                        for (ushort i = 0; i < dtExceptions.Rows.Count; i++)
                        {
                            strEventName = dtExceptions.Rows[i]["ExceptionName"].ToString();
                            if (!string.IsNullOrEmpty(strEventNameLen))
                            {
                                int iIdx = 0, iHasReadLen = 0;
                                // ASCIIEncoding turns every character outside ASCII into '?', so
                                // the loop counts those as two units and every other byte as one,
                                // then cuts the name at the last character that still fits the
                                // budget. With a budget of 4, "AB" followed by two non-ASCII
                                // characters counts 1, 2, 4 and stops exactly there, keeping three
                                // characters; "ABC" followed by one non-ASCII character reaches 5,
                                // so that character is dropped and "ABC" is kept. A literal '?' in
                                // the name also counts as two.
                                ASCIIEncoding AE = new ASCIIEncoding();
                                byte[] itemByte = AE.GetBytes(strEventName);
                                for (int j = 0; j < itemByte.Length; j++)
                                {
                                    if (itemByte[j] == '?')
                                        iHasReadLen = iHasReadLen + 2;
                                    else
                                        iHasReadLen = iHasReadLen + 1;
                                    ++iIdx;

                                    // An exact hit keeps iIdx characters; an overshoot can only
                                    // come from a two-unit character, so iIdx - 1 characters are
                                    // kept.
                                    if (iHasReadLen >= int.Parse(strEventNameLen))
                                    {
                                        if (iHasReadLen == int.Parse(strEventNameLen))
                                            EventList[i] = strEventName.Substring(0, iIdx);
                                        else
                                            EventList[i] = strEventName.Substring(0, iIdx - 1);
                                        break;
                                    }
                                }
                                // Names that never reach the budget, including empty ones, are
                                // kept unchanged.
                                if (iHasReadLen < int.Parse(strEventNameLen))
                                    EventList[i] = strEventName;
                            }
                            else
                                EventList[i] = strEventName;

                            pgbar.Value++;
                        }
                        // All event names go to the reader in one call starting at index 0.
                        if (eventDeviceHelper.SetEventName(strDevicePath, 0, EventList))
                        {
                            iRes = 1;
                        }
                        else
                        {
                            iRes = -1;
                        }
                    }
                    else
                    {
                        // With no events on the route, a single entry holding the localized normal
                        // text is sent, but only when the AppendDefaultEvent user setting is on;
                        // otherwise nothing is sent and iRes stays 1.
                        EventList = new string[1];
                        EventList[0] = PublicCS.GetControlTxt("DataReport", "Normal");
                        bool isAppendDefaultEventInfo = PublicCS.GetMenuShowInfo("UserSetting", "AppendDefaultEvent");
                        if (isAppendDefaultEventInfo)
                            iRes = eventDeviceHelper.SetEventName(strDevicePath, 0, EventList) == false ? -1 : 1;
                    }

                    // Spot records are only sent after the event stage succeeded.
                    if (iRes == 1)
                    {
                        //人员
                        string strCardNameLen = PublicCS.GetMeterAttribute(StatciDatacomHelper.DeviceTypeNo, "CardNameLength");

                        for (ushort i = 0; i < dtData.Rows.Count; i++)
                        {
                            PatrolDeviceSDK_V2.EventDeviceHelper.SPOT_INFO spotInfo = new PatrolDeviceSDK_V2.EventDeviceHelper.SPOT_INFO();
                            // Fingerprint checking is set only when PublicCS.FIsFingerMeter is on
                            // and the row's isFingerCheck is "1".
                            if (PublicCS.FIsFingerMeter && dtData.Rows[i]["isFingerCheck"].ToString() == "1")
                                spotInfo.isFingerCheck = true;
                            else
                                spotInfo.isFingerCheck = false;

                            string strCardNo = dtData.Rows[i]["CardID"].ToString();
                            // CardID is read as hexadecimal, so "1A" becomes 26; text that is not
                            // hex or exceeds 32 bits throws and ends the upload as a failure.
                            spotInfo.CardNumber = Convert.ToUInt32(strCardNo, 16);

                            string strCardName = dtData.Rows[i]["CardName"].ToString();
                            if (!string.IsNullOrEmpty(strCardNameLen))
                            {
                                int iIdx = 0, iHasReadLen = 0;
                                ASCIIEncoding AE = new ASCIIEncoding();
                                byte[] itemByte = AE.GetBytes(strCardName);
                                for (int j = 0; j < itemByte.Length; j++)
                                {
                                    if (itemByte[j] == '?') iHasReadLen = iHasReadLen + 2; else iHasReadLen = iHasReadLen + 1;
                                    ++iIdx;

                                    if (iHasReadLen >= int.Parse(strCardNameLen))
                                    {
                                        if (iHasReadLen == int.Parse(strCardNameLen))
                                            spotInfo.SpotName = strCardName.Substring(0, iIdx);
                                        else
                                            spotInfo.SpotName = strCardName.Substring(0, iIdx - 1);
                                        break;
                                    }
                                }
                                if (iHasReadLen < int.Parse(strCardNameLen))
                                    spotInfo.SpotName = strCardName;
                            }
                            else
                            {
                                spotInfo.SpotName = strCardName;
                            }

                            // The spot's ID selects the route events allowed at this spot; their
                            // RouteExceptionID values become the spot's event list and must fit in
                            // a ushort.
                            int intSpotID = int.Parse(dtData.Rows[i]["ID"].ToString());
                            DataTable dtSpotEvents = new PatrolCS.BLL.spotexceptions().GetArsCardException(intRouteID, intSpotID).Tables[0];
                            spotInfo.EventList = new ushort[dtSpotEvents.Rows.Count];
                            if (dtSpotEvents.Rows.Count > 0)
                            {
                                for (int j = 0; j < dtSpotEvents.Rows.Count; j++)
                                {
                                    spotInfo.EventList[j] = ushort.Parse(dtSpotEvents.Rows[j]["RouteExceptionID"].ToString());
                                }
                            }
                            else
                            {
                                // A spot with no events still gets a one-entry list holding 65535,
                                // the largest ushort value, instead of an empty array.
                                spotInfo.EventList = new ushort[1];
                                spotInfo.EventList[0] = ushort.MaxValue;
                            }

                            // The loop index is the spot's position on the reader. The first
                            // rejected spot stops the loop with -1, and the spots before it stay
                            // written.
                            if (eventDeviceHelper.SetSpotInfo(strDevicePath, i, spotInfo))
                            {
                                iRes = 1;
                            }
                            else
                            {
                                iRes = -1;
                                break;
                            }

                            pgbar.Value++;
                        }
                    }
                }
                else if (MeterType == 3)
                {
                    //巡检仪

                    DataTable dtItemInfo = new PatrolCS.BLL.checkitemforspot().GetRouteItemData(intRouteID).Tables[0];
                    // All five tables are read before anything is sent: route item names, option
                    // names, units, the items of each spot and the option groups of each spot.
                    DataTable dtLogic = new PatrolCS.BLL.spotoptionitemgroup().GetRouteLogicData(intRouteID.ToString()).Tables[0];
                    DataTable dtUnit = new PatrolCS.BLL.routeunit().GetRouteUnit(intRouteID.ToString()).Tables[0];
                    DataTable dtItem = new PatrolCS.BLL.checkitemforspot().GetList(" RouteID = " + intRouteID).Tables[0];
                    DataTable dtLogicSpot = new PatrolCS.BLL.spotoptionitemgroup().GetList(" RouteID = " + intRouteID).Tables[0];

                    //先添加单位、选项、项目
                    pgbar.Maximum = dtItemInfo.Rows.Count + dtData.Rows.Count + dtLogic.Rows.Count + dtUnit.Rows.Count;
                    // Units, options and item names go to the reader as three name tables before
                    // any spot; each stage runs only if the one before left iRes at 1, and the bar
                    // counts every name and spot.
                    string[] strUnitArray = new string[dtUnit.Rows.Count];
                    // Units, options, items and card names each read their own length attribute
                    // and are trimmed by the same counting as event names.
                    string strUnitNameLen = PublicCS.GetMeterAttribute(StatciDatacomHelper.DeviceTypeNo, "UnitNameLength");
                    string strUnitName = "";
                    for (int i = 0; i < dtUnit.Rows.Count; i++)
                    {
                        strUnitName = dtUnit.Rows[i]["UnitName"].ToString();
                        if (!string.IsNullOrEmpty(strUnitNameLen))
                        {
                            int iIdx = 0, iHasReadLen = 0;
                            ASCIIEncoding AE = new ASCIIEncoding();
                            byte[] itemByte = AE.GetBytes(strUnitName);
                            for (int j = 0; j < itemByte.Length; j++)
                            {
                                if (itemByte[j] == '?')
                                    iHasReadLen = iHasReadLen + 2;
                                else
                                    iHasReadLen = iHasReadLen + 1;
                                ++iIdx;

                                if (iHasReadLen >= int.Parse(strUnitNameLen))
                                {
                                    if (iHasReadLen == int.Parse(strUnitNameLen))
                                        strUnitArray[i] = strUnitName.Substring(0, iIdx);
                                    else
                                        strUnitArray[i] = strUnitName.Substring(0, iIdx - 1);
                                    break;
                                }
                            }
                            if (iHasReadLen < int.Parse(strUnitNameLen))
                                strUnitArray[i] = strUnitName;
                        }
                        else
                            strUnitArray[i] = strUnitName;
                        pgbar.Value++;
                    }
                    // An empty unit table skips the call and leaves iRes unchanged, so a route
                    // without units still goes on; only a rejected call sets -3.
                    if (dtUnit.Rows.Count > 0 && itemDeviceHelper.SetUnitName(strDevicePath, 0, strUnitArray))
                    {
                        iRes = 1;
                    }
                    else if (dtUnit.Rows.Count > 0)
                    {
                        iRes = -3;
                    }
                    if (iRes == 1)
                    {
                        //选项
                        string[] logicNameArray = new string[dtLogic.Rows.Count];
                        string strLogicNameLen = PublicCS.GetMeterAttribute(StatciDatacomHelper.DeviceTypeNo, "LogicNameLength");
                        string strLogicName = "";
                        for (int i = 0; i < dtLogic.Rows.Count; i++)
                        {
                            strLogicName = dtLogic.Rows[i]["LogicName"].ToString();
                            if (!string.IsNullOrEmpty(strLogicNameLen))
                            {
                                int iIdx = 0, iHasReadLen = 0;
                                ASCIIEncoding AE = new ASCIIEncoding();
                                byte[] itemByte = AE.GetBytes(strLogicName);
                                for (int j = 0; j < itemByte.Length; j++)
                                {
                                    if (itemByte[j] == '?')
                                        iHasReadLen = iHasReadLen + 2;
                                    else
                                        iHasReadLen = iHasReadLen + 1;
                                    ++iIdx;

                                    if (iHasReadLen >= int.Parse(strLogicNameLen))
                                    {
                                        if (iHasReadLen == int.Parse(strLogicNameLen))
                                            logicNameArray[i] = strLogicName.Substring(0, iIdx);
                                        else
                                            logicNameArray[i] = strLogicName.Substring(0, iIdx - 1);
                                        break;
                                    }
                                }
                                if (iHasReadLen < int.Parse(strLogicNameLen))
                                    logicNameArray[i] = strLogicName;
                            }
                            else
                                logicNameArray[i] = strLogicName;
                            pgbar.Value++;
                        }
                        // As with units, no options means no call and no failure; a rejected call
                        // sets -4.
                        if (dtLogic.Rows.Count > 0 && itemDeviceHelper.SetLogicName(strDevicePath, 0, logicNameArray))
                        {
                            iRes = 1;
                        }
                        else if (dtLogic.Rows.Count > 0)
                        {
                            iRes = -4;
                        }
                    }

                    if (iRes == 1)
                    {
                        //项目名称
                        string[] itemNameArray = new string[dtItemInfo.Rows.Count];

                        string strItemNameLen = PublicCS.GetMeterAttribute(StatciDatacomHelper.DeviceTypeNo, "ItemNameLength");
                        string strItemName = "";
                        for (int i = 0; i < dtItemInfo.Rows.Count; i++)
                        {
                            strItemName = dtItemInfo.Rows[i]["ItemName"].ToString();
                            if (!string.IsNullOrEmpty(strItemNameLen))
                            {
                                int iIdx = 0, iHasReadLen = 0;
                                ASCIIEncoding AE = new ASCIIEncoding();
                                byte[] itemByte = AE.GetBytes(strItemName);
                                for (int j = 0; j < itemByte.Length; j++)
                                {
                                    if (itemByte[j] == '?')
                                        iHasReadLen = iHasReadLen + 2;
                                    else
                                        iHasReadLen = iHasReadLen + 1;
                                    ++iIdx;

                                    if (iHasReadLen >= int.Parse(strItemNameLen))
                                    {
                                        if (iHasReadLen == int.Parse(strItemNameLen))
                                            itemNameArray[i] = strItemName.Substring(0, iIdx);
                                        else
                                            itemNameArray[i] = strItemName.Substring(0, iIdx - 1);
                                        break;
                                    }
                                }
                                if (iHasReadLen < int.Parse(strItemNameLen))
                                    itemNameArray[i] = strItemName;
                            }
                            else
                                itemNameArray[i] = strItemName;
                            pgbar.Value++;
                        }
                        // No item names means no call; a rejected call sets -5 and the spot stage
                        // is skipped.
                        if (dtItemInfo.Rows.Count > 0 && itemDeviceHelper.SetItemName(strDevicePath, 0, itemNameArray))
                        {
                            iRes = 1;
                        }
                        else if (dtItemInfo.Rows.Count > 0)
                        {
                            iRes = -5;
                        }
                    }

                    // Spot records are written last, after every name table the reader needs.
                    if (iRes == 1)
                    {
                        //所有点信息
                        string strCardNameLen = PublicCS.GetMeterAttribute(StatciDatacomHelper.DeviceTypeNo, "CardNameLength");

                        for (ushort i = 0; i < dtData.Rows.Count; i++)
                        {
                            PatrolDeviceSDK_V2.ItemDeviceHelper.SPOT_INFO spotInfo = new PatrolDeviceSDK_V2.ItemDeviceHelper.SPOT_INFO();
                            if (PublicCS.FIsFingerMeter && dtData.Rows[i]["isFingerCheck"].ToString() == "1")
                                spotInfo.isFingerCheck = true;
                            else
                                spotInfo.isFingerCheck = false;

                            string strCardNo = dtData.Rows[i]["CardID"].ToString();
                            spotInfo.CardNumber = Convert.ToUInt32(strCardNo, 16);

                            string strCardName = dtData.Rows[i]["CardName"].ToString();
                            if (!string.IsNullOrEmpty(strCardNameLen))
                            {
                                int iIdx = 0, iHasReadLen = 0;
                                ASCIIEncoding AE = new ASCIIEncoding();
                                byte[] itemByte = AE.GetBytes(strCardName);
                                for (int j = 0; j < itemByte.Length; j++)
                                {
                                    if (itemByte[j] == '?') iHasReadLen = iHasReadLen + 2; else iHasReadLen = iHasReadLen + 1;
                                    ++iIdx;

                                    if (iHasReadLen >= int.Parse(strCardNameLen))
                                    {
                                        if (iHasReadLen == int.Parse(strCardNameLen))
                                            spotInfo.SpotName = strCardName.Substring(0, iIdx);
                                        else
                                            spotInfo.SpotName = strCardName.Substring(0, iIdx - 1);
                                        break;
                                    }
                                }
                                if (iHasReadLen < int.Parse(strCardNameLen))
                                    spotInfo.SpotName = strCardName;
                            }
                            else
                                spotInfo.SpotName = strCardName;

                            int intSpotID = int.Parse(dtData.Rows[i]["ID"].ToString());
                            // Items bound to this spot come from the preloaded per-spot item
                            // table, filtered by LocusID and ordered by Orders, so the reader
                            // receives them in their configured order; TotalItem is set to the
                            // same count as the array.
                            DataRow[] drItems = dtItem.Select(string.Format(" LocusID = {0} ", intSpotID), " Orders ASC ");
                            PatrolDeviceSDK_V2.ItemDeviceHelper.SPOT_ITEM[] spotItemInfoArray = new PatrolDeviceSDK_V2.ItemDeviceHelper.SPOT_ITEM[drItems.Length];
                            spotInfo.TotalItem = (ushort)drItems.Length;
                            for (int j = 0; j < drItems.Length; j++)
                            {
                                #region 记录每个项目的参考值及选项值
                                // ItemType "0" gives a plain value item with no options and a
                                // default option of 0; every other type is handled as an option
                                // item.
                                if (drItems[j]["ItemType"].ToString() == "0")
                                {
                                    spotItemInfoArray[j].DefaultLogic = 0;
                                    spotItemInfoArray[j].isLogic = false;
                                    spotItemInfoArray[j].logic = new ushort[0];
                                }
                                else
                                {
                                    // The options for this item are the option groups matching
                                    // both the spot and the item's CheckTableID, in Orders order.
                                    DataRow[] drLogics = dtLogicSpot.Select(string.Format(" SpotID = {0} AND CheckTableID = {1} ", intSpotID, drItems[j]["CheckTableID"].ToString()), " Orders ASC ");
                                    // A default value of 0 with options present makes the first
                                    // option's RouteLogicItemID the default; otherwise the stored
                                    // default is cast to ushort, so 3.7 becomes 3. A non-numeric
                                    // default throws.
                                    if (double.Parse(drItems[j]["DefaultValue"].ToString()) == 0 && drLogics.Length != 0)
                                    {
                                        spotItemInfoArray[j].DefaultLogic = ushort.Parse(drLogics[0]["RouteLogicItemID"].ToString());
                                    }
                                    else
                                    {
                                        spotItemInfoArray[j].DefaultLogic = (ushort)double.Parse(drItems[j]["DefaultValue"].ToString());
                                    }
                                    spotItemInfoArray[j].isLogic = true;
                                    // An option item without options still gets an empty array
                                    // rather than null.
                                    if (drLogics.Length != 0)
                                    {
                                        spotItemInfoArray[j].logic = new ushort[drLogics.Length];
                                        for (int k = 0; k < drLogics.Length; k++)
                                        {
                                            spotItemInfoArray[j].logic[k] = ushort.Parse(drLogics[k]["RouteLogicItemID"].ToString());
                                        }
                                    }
                                    else
                                    {
                                        spotItemInfoArray[j].logic = new ushort[0];
                                    }
                                }
                                // CheckTableID and RouteUnitID are sent as the item's name and
                                // unit indexes; both must parse as ushort or the upload fails.
                                spotItemInfoArray[j].ItemNameOrder = ushort.Parse(drItems[j]["CheckTableID"].ToString());
                                spotItemInfoArray[j].ItemUnitIndex = ushort.Parse(drItems[j]["RouteUnitID"].ToString());
                                // The numeric default, maximum and minimum are sent for every item
                                // type, option items included.
                                spotItemInfoArray[j].NumDefault = double.Parse(drItems[j]["DefaultValue"].ToString());
                                spotItemInfoArray[j].NumMax = double.Parse(drItems[j]["MaxValue"].ToString());
                                spotItemInfoArray[j].NumMin = double.Parse(drItems[j]["MinValue"].ToString());
                                #endregion
                            }
                            spotInfo.ItemList = spotItemInfoArray;

                            // As in the event branch, the loop index is the spot's position and
                            // the first rejection stops the loop with -1.
                            if (itemDeviceHelper.SetSpotInfo(strDevicePath, i, spotInfo))
                            {
                                iRes = 1;
                            }
                            else
                            {
                                iRes = -1;
                                break;
                            }

                            pgbar.Value++;
                        }
                    }
                }

                // The version row is only touched after every device write succeeded.
                if (iRes == 1)
                {
                    //修改版本信息
                    PatrolCS.Model.DeviceRouteVersion mdlRouteVersion = bllDeviceRouteVersion.GetModel(string.Format(" MeterID = '{0}' ", (StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo).Replace("'", "''")));
                    // The version row is keyed by type number plus device number, with single
                    // quotes doubled inside the filter. A new row starts with both versions at 1;
                    // an existing row gets OldVersion set to NewVersion. Either way the two match
                    // afterwards, which UpdRouteMeterInfo reads as up to date. A failed save turns
                    // the result into -1.
                    if (mdlRouteVersion == null)
                    {
                        mdlRouteVersion = new PatrolCS.Model.DeviceRouteVersion();
                        mdlRouteVersion.RouteID = int.Parse(StatciDatacomHelper.DeviceRouteID);
                        mdlRouteVersion.MeterID = StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo;
                        mdlRouteVersion.OldVersion = 1;
                        mdlRouteVersion.NewVersion = 1;

                        if (!bllDeviceRouteVersion.Add(mdlRouteVersion))
                        {
                            iRes = -1;
                        }
                    }
                    else
                    {
                        mdlRouteVersion.OldVersion = mdlRouteVersion.NewVersion;
                        if (!bllDeviceRouteVersion.Update(mdlRouteVersion))
                        {
                            iRes = -1;
                        }
                    }
                }

                // Each result code picks its own message; any code not listed, such as -1, falls
                // through to the generic failure text.
                if (iRes == 1)
                {
                    lblProgressState.ForeColor = Color.Green;
                    lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeSuccess");
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"), this);
                }
                else if (iRes == -2)
                {
                    lblProgressState.ForeColor = Color.Red;
                    lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
                    PublicCS.MessageError(PublicCS.GetControlTxt("Cards", "ArsCardNameMore"), this);
                }
                else if (iRes == -3)
                {
                    lblProgressState.ForeColor = Color.Red;
                    lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
                    PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "AddAppUnitDataError"), this);
                }
                else if (iRes == -4)
                {
                    lblProgressState.ForeColor = Color.Red;
                    lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
                    PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "AddAppLogicDataError"), this);
                }
                else if (iRes == -5)
                {
                    lblProgressState.ForeColor = Color.Red;
                    lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
                    PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "AddAppItemDataError"), this);
                }
                else
                {
                    lblProgressState.ForeColor = Color.Red;
                    lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
                }
            }
            catch (Exception)
            {
                lblProgressState.ForeColor = Color.Red;
                lblProgressState.Text = PublicCS.GetControlTxt("Common", "OpeFailure");
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
            finally
            {
                IsStopRefreshDeviceInfo = false;
                EventInitControlState(true);
            }
        }

        /// <summary>
        /// Offers to upload the bound route again when the stored version row says the reader is
        /// out of date. It only acts when the current operating meter type is 2 and a route is
        /// bound, and never for readers whose own type is 1. A missing version row, or OldVersion
        /// differing from NewVersion, counts as out of date; on a yes answer the upload handler is
        /// called directly with the upload button as sender.
        /// </summary>
        private void UpdRouteMeterInfo()
        {
            //下载类型
            if (PublicCS.FCurrentOperaterMeterType == 2 && !string.IsNullOrEmpty(StatciDatacomHelper.DeviceRouteID))
            {
                string strDeviceNo = StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo;
                if (PublicCS.GetMeterType(StatciDatacomHelper.DeviceTypeNo) == 1) return;

                bool isAllowEventAsyn = false;
                //验找信息
                DataTable dtSaveRouteVersion = bllDeviceRouteVersion.GetList(string.Format(" MeterID = '{0}' ", strDeviceNo.Replace("'", "''"))).Tables[0];
                if (dtSaveRouteVersion.Rows.Count == 0)
                {
                    //如果没有相关数据表示本地没有相关记录
                    isAllowEventAsyn = true;
                }
                else if (dtSaveRouteVersion.Rows[0]["OldVersion"].ToString() != dtSaveRouteVersion.Rows[0]["NewVersion"].ToString())
                {
                    isAllowEventAsyn = true;
                }

                if (isAllowEventAsyn)
                {
                    if (PublicCS.MessageYesNo(PublicCS.GetControlTxt("DataReport", "IsUpdMeterRouteInfo")))
                    {
                        btn_UpdArsCard_Click(btn_UpdArsCard, null);
                    }
                }
            }
        }

        /// <summary>
        /// Finds, by halving the range, the first row in dt whose patrol time is not yet stored for
        /// its device, returning dt.Rows.Count when every row is stored and 0 for a null or empty
        /// table. CheckIsExsit above 0 means the record exists, and rows are expected in an order
        /// where stored records come first. For rows 0 to 9 the first probe is row 4; if it is
        /// stored the search goes on over 4 to 9, probing row 6.
        /// </summary>
        public static int BSearchOfStick(int low, int high, DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) return 0;

            int h = (high - low) / 2, mid = low + h;
            string Patroltime = dt.Rows[mid]["PatrolTime"].ToString();
            string strDeviceNo = StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo;
            // With several readers, the device ID comes from the row's MeterID instead of the
            // connected reader.
            if (PublicCS.FIsHaveMoreDevice)
                strDeviceNo = dt.Rows[mid]["MeterID"].ToString();

            int intTag = bllOrigin.CheckIsExsit(strDeviceNo, Patroltime);
            // Once the range is one or two rows wide, low is checked first and then high; if both
            // are stored, the row count is returned.
            if (h == 0)
            {
                string begintime = dt.Rows[low]["PatrolTime"].ToString(); int intBegin = bllOrigin.CheckIsExsit(strDeviceNo, begintime);
                string endtime = dt.Rows[high]["PatrolTime"].ToString(); int intEnd = bllOrigin.CheckIsExsit(strDeviceNo, endtime);
                if (intBegin <= 0) return low;
                else if (intEnd <= 0) return high;
                else return dt.Rows.Count;
            }
            else
            {
                try
                {
                    // A stored middle row moves the search to the upper half including mid.
                    if (intTag > 0)
                    {
                        return BSearchOfStick(mid, high, dt);
                    }
                    else
                    {
                        // The lower search restarts at row 0, not at low.
                        return BSearchOfStick(0, mid, dt);
                    }
                }
                catch (Exception)
                {
                    // An exception during the recursive search is handled like a missing record
                    // and searches the lower half.
                    return BSearchOfStick(0, mid, dt);
                }
            }
        }

        private void btn_UploadPicture_Click(object sender, EventArgs e)
        {
            FrmUploadPicture frmShow = new FrmUploadPicture();
            frmShow.ShowDialog();
        }

        /// <summary>
        /// After the fingerprint dialog closes, a positive IsOperate offers to run the patrol-man
        /// download through its button handler. Without the Fingerprint menu permission nothing
        /// opens, and any exception is ignored.
        /// </summary>
        private void btn_Finger_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasMenuPermission("Fingerprint")) return;
                FrmFingerInfo frmFinger = new FrmFingerInfo();
                frmFinger.ShowDialog();
                int iOpeType = frmFinger.IsOperate;

                //如果操作类型大于0，则提示是否要下载巡更人员
                if (iOpeType > 0)
                {
                    if (PublicCS.MessageYesNo(PublicCS.GetControlTxt("FingerOperate", "UdpPatrolMan")))
                    {
                        btn_PatrolMan_Click(btn_PatrolMan, null);
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Clears the crash records on the first attached reader, the one at index 0, and reports
        /// success or failure; with no reader it shows the no-meter message.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            uint devicecount = patrolDeviceDCHelper.EnumNoDriverStickDevice();
            string devPath = string.Empty;
            if (devicecount != 0)
            {
                devPath = patrolDeviceDCHelper.GetDevicePath(0);
            }
            else
            {
                PublicCS.MessageInfo(PublicCS.GetControlTxt("DataReport", "NotHasMeter"));
                return;
            }
            if (patrolDeviceDCHelper.ClearCrashRecord(devPath))
                PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
            else
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
        }

        private void btn_SetNet_Click(object sender, EventArgs e)
        {
            // The GPRS setting chooses which of the two network configuration dialogs opens.
            if (PublicCS.FIsHaveGPRS)
            {
                FrmNetConfig frmNetConfig = new FrmNetConfig();
                frmNetConfig.ShowDialog();
            }
            else
            {
                FrmNetConfigTp frmNetConfig = new FrmNetConfigTp();
                frmNetConfig.ShowDialog();
            }
        }

        /// <summary>
        /// Colours the card number, user name and authorization cells blue for the code "1" and
        /// only the user name red for "2", and only while the authorization column is visible. It
        /// reads the cell's stored value, so the text swapped in by CellFormatting does not hide
        /// the code from it.
        /// </summary>
        private void dgrdPatrolRecords_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (dgrdPatrolRecords.Rows.Count > 0)
            {
                //设置指定行的前景颜色
                if (dgrdPatrolRecords.Columns[col_IsAuthorization.Name].Visible && dgrdPatrolRecords.Rows[e.RowIndex].Cells[col_IsAuthorization.Name].Value != null)
                {
                    string value = dgrdPatrolRecords.Rows[e.RowIndex].Cells[col_IsAuthorization.Name].Value.ToString();
                    if (value == "1")
                    {
                        dgrdPatrolRecords.Rows[e.RowIndex].Cells[col_UserCardNo.Name].Style.ForeColor = Color.Blue;
                        dgrdPatrolRecords.Rows[e.RowIndex].Cells[col_UserName.Name].Style.ForeColor = Color.Blue;
                        dgrdPatrolRecords.Rows[e.RowIndex].Cells[col_IsAuthorization.Name].Style.ForeColor = Color.Blue;
                    }
                    else if (value == "2")
                    {
                        dgrdPatrolRecords.Rows[e.RowIndex].Cells[col_UserName.Name].Style.ForeColor = Color.Red;
                    }
                }
            }
        }

        private void dgrdPatrolRecords_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Shows the localized confirm text for "1", leaves empty values as they are and blanks
            // every other code, including "2", which therefore only shows as the red user name.
            if (col_IsAuthorization.Visible && e.ColumnIndex == dgrdPatrolRecords.Columns[col_IsAuthorization.Name].Index)
            {
                if (e.Value == null || e.Value.ToString() == "")
                {
                    return;
                }
                else if (e.Value.ToString() == "1")
                {
                    e.Value = PublicCS.GetControlTxt("Route", "Sure");
                }
                else
                {
                    e.Value = "";
                }
            }
        }

        private void FrmDataCom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both timers are stopped and the static device fields emptied, so those fields no
            // longer name this screen's reader for any code that reads them after the form closes.
            timerUpdateClock.Enabled = false;
            timerUpdateClock.Stop();
            tmr_CheckConnect.Enabled = false;
            tmr_CheckConnect.Stop();

            StatciDatacomHelper.DeviceNo = "";
            StatciDatacomHelper.DevicePath = "";
            StatciDatacomHelper.DeviceRouteID = "";
            StatciDatacomHelper.DeviceTypeNo = "";
        }

        /// <summary>
        /// 获取当前道路下的所有子道路
        /// </summary>
        private Hashtable GetRouteIDHas(Hashtable tab, int CurrentRouteID)
        {
            // Fills tab with every descendant route, keyed by RouteID with ParentID as value; all
            // children of one level are added before their own children are searched. It returns
            // the same table it was given, and Hashtable.Add throws if a route ID is already
            // present.
            DataSet ds = bllRoute.GetList(" ParentID = " + CurrentRouteID);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tab.Add(dt.Rows[i]["RouteID"].ToString(), dt.Rows[i]["ParentID"].ToString());
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    GetRouteIDHas(tab, int.Parse(dt.Rows[i]["RouteID"].ToString()));
                }
            }
            return tab;
        }

        /// <summary>
        /// Searches depth-first from CurrentRouteID down to routes without children and returns the
        /// ID of the first such route whose bound cards include CardNo, or an empty string when
        /// none does. The full route list is loaded once when dtRoutes is null and passed down,
        /// while the child count is queried from the database on every call.
        /// </summary>
        private string GetSaveRouteID(DataTable dtRoutes, int CurrentRouteID, string CardNo)
        {
            string strRouteID = "";

            //如果所取得的结果集为null,则重新查询所有路线
            if (dtRoutes == null) dtRoutes = bllRoute.GetAllList().Tables[0];

            int iIsSub = bllRoute.GetRecordCount(" ParentID = " + CurrentRouteID);
            //判断是否已到最顶层
            if (iIsSub > 0)
            {
                //如果没有到最顶层接实厉行递归查询
                DataRow[] drs = dtRoutes.Select(" ParentID = " + CurrentRouteID, " ParentID ASC ");
                foreach (DataRow dr in drs)
                {
                    // A non-empty result from any child stops the search at this level and is
                    // passed up unchanged.
                    strRouteID = GetSaveRouteID(dtRoutes, int.Parse(dr["RouteID"].ToString()), CardNo);
                    if (strRouteID != "")
                    {
                        //当子路线中存在当前卡号，则返回上一层，进行下一步操作
                        break;
                    }
                }
            }
            else
            {
                //如果当前已查询到最顶层,则为进行下一步操作做准备
                DataTable dtRouteSetting = new PatrolCS.BLL.routesetting().GetRouteCardByCondition(" RS.RouteID = " + CurrentRouteID).Tables[0];
                // Only routes without children reach this point; the card is matched by exact
                // CardNo and the first match's RouteID is the result.
                DataRow[] drsSetting = dtRouteSetting.Select(" CardNo = '" + CardNo + "'", " CardNo ASC ");
                if (drsSetting.Length != 0)
                {
                    strRouteID = drsSetting[0]["RouteID"].ToString();
                }
            }
            return strRouteID;
        }

        /// <summary>
        /// 获取所有路线绑定的卡信息
        /// </summary>
        public DataTable GetSaveRouteIDTwo()
        {
            return new PatrolCS.BLL.routesetting().GetRouteCardByCondition("").Tables[0];
        }

        /// <summary>
        /// 查看当前的通讯参数
        /// </summary>
        private void btn_GetConfigInfo_Click(object sender, EventArgs e)
        {
            FrmNetConfigInfo frmShow = new FrmNetConfigInfo();
            frmShow.ShowDialog();
        }

        private void tol_ExportExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid of the selected tab to Excel, naming the file after the tab
            // caption, an underscore and today's date as yyyyMMdd. An empty grid shows an error
            // instead of exporting.
            if (tbc_Data.SelectedTab == pg_Patrol)
            {
                if (dgrdPatrolRecords.Rows.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "NotEmptyOpe"), this);
                }
                else if (MeterType == 1)
                {
                    string strFileName = pg_Patrol.Text + "_" + System.DateTime.Now.ToString("yyyyMMdd");
                    PublicCS.ExportExcel(strFileName, dgrdPatrolRecords, 14);
                }
                else
                {
                    string strFileName = pg_Patrol.Text + "_" + System.DateTime.Now.ToString("yyyyMMdd");
                    PublicCS.ExportExcel(strFileName, dgrdPatrolRecords, 15);
                }
            }
            else if (tbc_Data.SelectedTab == pg_Crash)
            {
                if (dgrdCrashRecords.Rows.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "NotEmptyOpe"), this);
                }
                else
                {
                    string strFileName = pg_Crash.Text + "_" + System.DateTime.Now.ToString("yyyyMMdd");
                    PublicCS.ExportExcel(strFileName, dgrdCrashRecords, 16);
                }
            }
        }
    }
}
