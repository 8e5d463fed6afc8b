/*
 * Tests the reader-communication form opened from the main window's menu: detecting a reader,
 * binding a route, uploading route data, reading records, clearing crash records, exporting to
 * Excel and closing. DataComTestsBase opens the form, reaches its private fields and methods
 * through reflection, and runs detection by calling the timer handler directly. It also seeds a
 * route with events and two users. BindReader rebinds the attached reader by clearing DevicePath
 * so that the next detection reads it afresh. Results are checked through message texts, files in
 * DeviceDir, database rows and the static StatciDatacomHelper fields, which the form fills on
 * detection and clears on close.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PatrolCS.Common;
using PatrolCS.DataCom;
using Xunit;

namespace PatrolCS.Tests
{
    /// <summary>Helpers for the DataComTests tests.</summary>
    public abstract class DataComTestsBase : LineTestsBase
    {
        /// <summary>
        /// The form instance found after the menu click; C, Press and Detect all act on it.
        /// </summary>
        protected FrmDataCom com;

        protected void OpenDataCom()
        {
            // The full application start is used, so the form gets the same main window and menu
            // path as in normal use.
            frm_Main main = Program.Start();
            main.Show();
            Field<ToolStripMenuItem>(main, "mnu_DataCom").PerformClick();
            // Single throws if the menu click opened no communication form, or more than one.
            com = Application.OpenForms.OfType<FrmDataCom>().Single();
            // Lets queued window messages run, so the form finishes loading before the test
            // touches it.
            Pump();
        }

        /// <summary>
        /// Reads a private field of the form by name, such as a control or a counter.
        /// </summary>
        protected T C<T>(string name) { return Field<T>(com, name); }
        protected void Press(string button) { C<Button>(button).PerformClick(); }
        /// <summary>
        /// Calls the connection-check timer's handler synchronously, so detection happens at once
        /// instead of on a timer tick.
        /// </summary>
        protected void Detect() { Call(com, "tmr_CheckConnect_Tick", null, EventArgs.Empty); }

        /// <summary>Route 2 with spots 0000A001 (events 漏水, 门未锁) and 0000A002 (no events).</summary>
        protected void EventRoute()
        {
            Routes();
            // Route exceptions 0 and 1 map to exceptions 2 (漏水) and 3 (门未锁). Spot 1 lists route
            // exception 1 first and 0 second, which is why later expectations read "1/0" and
            // "3,2|门未锁,漏水".
            Sql("INSERT INTO exceptiontable (ExceptionID, ExceptionName) VALUES (1, '正常'), (2, '漏水'), (3, '门未锁');" +
                "INSERT INTO routeexceptions (RouteExceptionID, RouteID, ExceptionID) VALUES (0, 2, 2), (1, 2, 3);" +
                "INSERT INTO spotexceptions (RouteID, SpotID, RouteExceptionID, Orders) VALUES (2, 1, 1, 1), (2, 1, 0, 2);" +
                "INSERT INTO users (UserID, CardID, UserName) VALUES (1, '00B00001', '张三'), (2, '00B00002', '李四');");
        }

        /// <summary>
        /// Rebinds every meter row to the given route, then forces a fresh detection. The prompt
        /// that detection raises about the changed route is answered by whatever the caller has
        /// queued in Answers.
        /// </summary>
        protected void BindReader(string route)
        {
            Sql("UPDATE meters SET RouteID = " + route);
            // Without clearing the path, detection would see the same reader as still connected
            // and not reread its route.
            StatciDatacomHelper.DevicePath = "";
            Detect();
        }
    }

    /// <summary>Reader communication (FrmDataCom), opened from the main window's menu, against the stand-in reader.</summary>
    public class DataComTests : DataComTestsBase
    {
        [Fact]
        public void Detect_NoReaderRefuses_ThenReaderKnownAddedAndShown()
        {
            EventRoute();
            OpenDataCom();
            Assert.Equal("没有检测到巡检器", C<Label>("lblDeviceNo").Text);
            // With no reader, both buttons should refuse with the same message and do nothing
            // else.
            Press("btn_UpdArsCard");
            Press("btn_ReadRecord");
            Assert.Equal(new[] { "请连接巡检器", "请连接巡检器" }, Messages);

            Attach("00000201", 1234);
            DeviceFile("records.txt", "2024-01-01 08:00:00,0000A001", "2024-01-01 09:00:00,0000A002");
            Detect();
            // The device number is the reader type followed by its number: 00000201 + 1234 =
            // 000002011234.
            Assert.Equal("000002011234", C<Label>("lblDeviceNo").Text);
            Assert.Equal("2", C<Label>("lblPatrolRecordNums").Text);
            Assert.Equal("未绑定线路", C<LinkLabel>("lnkBindRoute").Text);
            // Detection is expected to create the meter row with route 1, the real number 1234 and
            // the type string.
            Assert.Equal("1|1234|00000201", Scalar("SELECT RouteID || '|' || DeviceRealID || '|' || MeterType FROM meters WHERE MeterID = '000002011234'"));
            Assert.Equal("1234", StatciDatacomHelper.DeviceNo);
            Assert.Equal(2, C<int>("MeterType"));
            // Still the two refusals from above, so a first detection adds no message.
            Assert.Equal(2, Messages.Count);

            Sql("UPDATE meters SET RouteID = 2");
            // Removing device.txt makes the reader look detached, which clears DevicePath.
            File.Delete(Path.Combine(DeviceDir, "device.txt"));
            Detect();
            Assert.Equal("", StatciDatacomHelper.DevicePath);
            Answers.Enqueue(DialogResult.No);
            // Re-attaching with the database now on route 2 should show that route and offer the
            // download that the queued No declines.
            Attach("00000201", 1234);
            Detect();
            Assert.Equal("一号线", C<LinkLabel>("lnkBindRoute").Text);
            Assert.Equal("巡检器的线路信息已变更，是否下载线路？", Messages.Last());
        }

        [Fact]
        public void BindRoute_StoresTheReadersRouteAndDropsItsVersionRow()
        {
            EventRoute();
            Attach("00000201", 1234);
            OpenDataCom();
            // A version row for a different route, which binding is expected to remove.
            Sql("INSERT INTO DeviceRouteVersion (RouteID, MeterID, OldVersion, NewVersion) VALUES (4, '000002011234', 3, 3)");
            OnDialog = f =>
            {
                OnDialog = null;
                TreeView tv = f.Controls.OfType<TreeView>().Single();
                // Selecting the top node and pressing OK should be refused with "请选择线路". The child
                // node under it is route 2, which is accepted.
                tv.SelectedNode = tv.Nodes[0];
                f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
            };
            Answers.Enqueue(DialogResult.No);
            Call(com, "lnkBindRoute_LinkClicked", null, null);
            Assert.Equal(new[] { "请选择线路", "巡检器的线路信息已变更，是否下载线路？" }, Messages);
            // The route is stored in meters, the version row is deleted outright, and the link
            // text and the shared route id follow the new route.
            Assert.Equal("2", Scalar("SELECT RouteID FROM meters"));
            Assert.Equal(0, Count("SELECT COUNT(1) FROM DeviceRouteVersion"));
            Assert.Equal("一号线", C<LinkLabel>("lnkBindRoute").Text);
            Assert.Equal("2", StatciDatacomHelper.DeviceRouteID);
        }

        [Fact]
        public void Upload_EventReaderGetsRouteEventsAndSpots_VersionMarkedInSync()
        {
            EventRoute();
            Attach("00000201", 1234);
            OpenDataCom();
            // Declines the download offered when the reader is bound to route 4.
            Answers.Enqueue(DialogResult.No);
            BindReader("4");
            // Route 4 loses its address cards, so the upload must refuse and leave the button
            // enabled for a retry.
            Sql("DELETE FROM routesetting WHERE RouteID = 4");
            Press("btn_UpdArsCard");
            Assert.Equal("线路没有绑定地址卡", Messages.Last());
            Assert.True(C<Button>("btn_UpdArsCard").Enabled);

            // This time the route-change offer is accepted, so binding to route 2 uploads
            // immediately.
            Answers.Enqueue(DialogResult.Yes);
            BindReader("2");
            Assert.Equal("操作成功", Messages.Last());
            Assert.Equal(new[] { "一号线" }, DeviceLines("route.txt"));
            Assert.Equal(new[] { "漏水", "门未锁" }, DeviceLines("events.txt"));
            // Spot 0000A001 lists its route events as "1/0" in spot order; spot 0000A002 has none
            // and ends with an empty field.
            Assert.Equal(new[] { "0000A001,0,大门,1/0", "0000A002,0,泵房," }, DeviceLines("spots.txt"));
            // After a successful upload, the old and new versions are equal, which marks the
            // reader as in sync.
            Assert.Equal("2|1|1", Scalar("SELECT RouteID || '|' || OldVersion || '|' || NewVersion FROM DeviceRouteVersion WHERE MeterID = '000002011234'"));
        }

        [Fact]
        public void Upload_ItemReaderGetsNameTablesAndSpotsWithItems()
        {
            Routes();
            // A numeric item (type 0) and an option item (type 1) on spot 1. The option item has
            // Orders 1, so its L part comes before the N part. The N part carries DefaultValue 20,
            // MaxValue 80 and MinValue 0.
            Sql("INSERT INTO checkitems (ItemID, ItemName, ItemType) VALUES (1, '温度', 0), (2, '阀门', 1);" +
                "INSERT INTO logictable (LogicID, LogicName) VALUES (1, '开'), (2, '关');" +
                "INSERT INTO unittable (UnitID, UnitName) VALUES (1, '℃');" +
                "INSERT INTO routeunit (RouteUnitID, UnitID, Orders, RouteID) VALUES (0, 1, 1, 2);" +
                "INSERT INTO checkitemsforroute (CheckTableID, RouteID, ItemID) VALUES (0, 2, 1), (1, 2, 2);" +
                "INSERT INTO routelogicitems (RouteLogicItemID, RouteID, LogicID) VALUES (0, 2, 1), (1, 2, 2);" +
                "INSERT INTO checkitemforspot (RouteCheckItemID, RouteID, LocusID, CheckTableID, ItemType, DefaultValue, MaxValue, MinValue, RouteUnitID, Orders) VALUES (1, 2, 1, 0, 0, 20, 80, 0, 0, 2), (2, 2, 1, 1, 1, 1, 0, 0, 0, 1);" +
                "INSERT INTO spotoptionitemgroup (SpotOptionItemGroupID, CheckTableID, SpotID, RouteID, Orders, RouteLogicItemID) VALUES (1, 1, 1, 2, 1, 0), (2, 1, 1, 2, 2, 1);");
            // Type 00000301 is the reader that gets name tables and item spots instead of events.
            Attach("00000301", 55);
            OpenDataCom();
            BindReader("2");
            Press("btn_UpdArsCard");
            Assert.Equal("操作成功", Messages.Last());
            Assert.Equal(new[] { "℃" }, DeviceLines("units.txt"));
            Assert.Equal(new[] { "开", "关" }, DeviceLines("options.txt"));
            Assert.Equal(new[] { "温度", "阀门" }, DeviceLines("items.txt"));
            Assert.Equal(new[] { "0000A001,0,大门,L:1:0:1:0/1:1:0:0;N:0:0:0::20:80:0", "0000A002,0,泵房," }, DeviceLines("itemspots.txt"));
        }
        /// <summary>Presses the read button and waits for the reading thread, answering the clear dialog.</summary>
        protected void Read(bool clear, bool noHint = false)
        {
            // Ticks or clears the do-not-ask box, then chooses the clear or keep button of the
            // prompt shown before reading.
            OnDialog = f =>
            {
                OnDialog = null;
                f.Controls.OfType<CheckBox>().Single().Checked = noHint;
                f.Controls.OfType<Button>().First(b => b.Text == (clear ? "清除" : "不清除")).PerformClick();
            };
            Press("btn_ReadRecord");
            // The read runs on this thread; the test must wait for it before checking results.
            Thread reading = C<Thread>("thSearchRecord");
            DateTime end = DateTime.Now.AddSeconds(30);
            // DoEvents keeps the UI thread processing messages so that work posted back to it can
            // run. The 30-second cap stops a stuck read from hanging the test run.
            while (reading.IsAlive && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
            Pump();
        }

        private void ItemRoute()
        {
            Routes();
            // Like the route used in the upload test, but without units or default values. The
            // option item has Orders 1 and the numeric item Orders 2.
            Sql("INSERT INTO checkitems (ItemID, ItemName, ItemType) VALUES (1, '温度', 0), (2, '阀门', 1);" +
                "INSERT INTO logictable (LogicID, LogicName) VALUES (1, '开'), (2, '关');" +
                "INSERT INTO checkitemsforroute (CheckTableID, RouteID, ItemID) VALUES (0, 2, 1), (1, 2, 2);" +
                "INSERT INTO routelogicitems (RouteLogicItemID, RouteID, LogicID) VALUES (0, 2, 1), (1, 2, 2);" +
                "INSERT INTO checkitemforspot (RouteCheckItemID, RouteID, LocusID, CheckTableID, ItemType, Orders) VALUES (1, 2, 1, 1, 1, 1), (2, 2, 1, 0, 0, 2);" +
                "INSERT INTO users (UserID, CardID, UserName) VALUES (1, '00B00001', '张三'), (2, '00B00002', '李四');");
        }

        [Fact]
        public void Read_ItemRecordsShownStoredOnce_UnknownCardsAndCrashRecordsKept_ReaderCleared()
        {
            ItemRoute();
            Attach("00000301", 7);
            // The fourth field of each line is a flag that is 2 on the second record, whose row is
            // stored as isAgent 1. 0000C0DE is no known spot. 00B00002 in the card column is a
            // user card, which is counted as a person card rather than stored as a record.
            DeviceFile("records.txt",
                "2024-03-01 08:00:00,0000A001,00B00001,0,,0,0,L1=1;N0=25.5",
                "2024-03-01 08:10:00,0000A002,00B00002,2,,0,0,",
                "2024-03-01 08:20:00,0000C0DE,00B00001,0,,0,0,",
                "2024-03-01 08:30:00,00B00002,00B00002,0,,0,0,");
            DeviceFile("crash.txt", "2024-03-01 07:00:00");
            OpenDataCom();
            BindReader("2");
            Read(clear: false);
            DataTable shown = (DataTable)C<DataGridView>("dgrdPatrolRecords").DataSource;
            // Each item value appears as a "项目名称：" detail row under its record. Here it is "关",
            // the second option for L1=1, and 25.5 from N0.
            Assert.Equal(new[] { "0000A001", "项目名称：", "项目名称：", "0000A002", "0000C0DE" }, shown.Rows.Cast<DataRow>().Select(r => r["AddressCardID"].ToString()));
            Assert.Equal(new[] { "张三", "", "", "李四", "张三" }, shown.Rows.Cast<DataRow>().Select(r => r["UserName"].ToString()));
            Assert.Equal(new[] { "关", "25.5" }, shown.Rows.Cast<DataRow>().Skip(1).Take(2).Select(r => r["UserCard"].ToString()));
            // Three records are stored, including the unknown card. The meter id is the type plus
            // the number 7, and all share batch 1.
            Assert.Equal("0000A001|00B00001|0|2|000003017|1,0000A002|00B00002|1|2|000003017|1,0000C0DE|00B00001|0|2|000003017|1",
                string.Join(",", DbHelperList("SELECT CardID || '|' || PatrolMan || '|' || isAgent || '|' || RouteID || '|' || MeterID || '|' || BatchNo FROM origin ORDER BY Time")));
            Assert.Equal("1:1.0,0:25.5", string.Join(",", DbHelperList("SELECT ItemID || ':' || PatrolData FROM origindata")));
            Assert.Equal("0000C0DE", Scalar("SELECT CardNo FROM unknowncards"));
            Assert.Equal(1, C<DataGridView>("dgrdCrashRecords").Rows.Count);
            Assert.StartsWith("巡检记录和异常记录读取成功。巡检记录: 3; 人员卡: 1;", C<Label>("lblProgressState").Text);
            // Reading without clearing leaves all four lines on the reader.
            Assert.Equal(4, DeviceLines("records.txt").Length);

            DataGridView grid = C<DataGridView>("dgrdPatrolRecords");
            // Drawing the grid makes it format and style its cells, which the two assertions below
            // rely on.
            grid.DrawToBitmap(new System.Drawing.Bitmap(grid.Width, grid.Height), new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
            // Row 3 is the 0000A002 record with the flag set; it shows 确认 and a blue user name.
            Assert.Equal("确认", grid.Rows[3].Cells["col_IsAuthorization"].FormattedValue);
            Assert.Equal(System.Drawing.Color.Blue, grid.Rows[3].Cells["col_UserName"].Style.ForeColor);

            // A second read of the same records must not add rows to origin or crashrecordlist.
            // With clearing chosen, it empties the reader and records the answer in the system
            // file and the auto-clear box.
            Read(clear: true, noHint: true);
            Assert.Equal(3, Count("SELECT COUNT(1) FROM origin"));
            Assert.Equal(1, Count("SELECT COUNT(1) FROM crashrecordlist"));
            Assert.Empty(DeviceLines("records.txt"));
            Assert.Contains("HintClear=True", File.ReadAllLines(PublicCS.SysFilePath));
            Assert.True(C<CheckBox>("chkAutoClearRecords").Checked);
        }

        [Fact]
        public void Read_EventAndGpsEventRecordsStoredWithTheirEvents()
        {
            EventRoute();
            Attach("00000201", 9);
            DeviceFile("records.txt", "2024-04-01 10:00:00,0000A001,00B00001,0,1/0");
            OpenDataCom();
            BindReader("2");
            Read(clear: false);
            // The record's "1/0" names route exceptions 1 and 0, giving exception ids 3 and 2 and
            // their names in that order.
            Assert.Equal("3,2|门未锁,漏水", Scalar("SELECT ExceptionID || '|' || EventName FROM origin"));

            // A GPS reader of type 00000202, whose record lines carry two extra fields.
            Attach("00000202", 9, gps: true);
            DeviceFile("records.txt", "2024-04-01 11:00:00,0000A002,00B00002,0,0,100,200");
            StatciDatacomHelper.DevicePath = "";
            Answers.Enqueue(DialogResult.No);
            // A meter row for 000002029 already bound to route 2, so detection finds the route and
            // the record maps to route exception 0 (漏水).
            Sql("INSERT INTO meters (ID, MeterID, RouteID) VALUES (9, '000002029', 2)");
            Detect();
            Read(clear: false);
            Assert.Equal("2|漏水|000002029", Scalar("SELECT ExceptionID || '|' || EventName || '|' || MeterID FROM origin WHERE CardID = '0000A002'"));
        }

        [Fact]
        public void ClearCrashRecords_ExportGrid_CloseClearsTheSharedDeviceFields()
        {
            OpenDataCom();
            // With no reader, both clearing and exporting should refuse.
            Press("btn_Clear");
            Assert.Equal("没有检测到巡检器", Messages.Last());
            Call(com, "tol_ExportExcel_Click", null, EventArgs.Empty);
            Assert.Equal("没有数据，不能操作", Messages.Last());

            Attach("00000201", 3);
            DeviceFile("crash.txt", "2024-01-01 00:00:00");
            Detect();
            // With a reader attached, clearing empties crash.txt on the reader.
            Press("btn_Clear");
            Assert.Equal("操作成功", Messages.Last());
            Assert.Empty(DeviceLines("crash.txt"));

            ((DataGridView)C<DataGridView>("dgrdPatrolRecords")).DataSource = new DataTable { Columns = { "XuHao", "AddressCardID", "CardName", "PatrolTime", "UserCard", "UserName", "IsAuthorization" } };
            ((DataTable)C<DataGridView>("dgrdPatrolRecords").DataSource).Rows.Add("1", "00012345", "大门", "2024-01-01 08:00:00", "00B00001", "张三", "1");
            // The export is saved through the standard save dialog; its file-name box is the combo
            // box whose default text ends in .xlsx.
            string file = Path.Combine(Dir, "out.xlsx");
            OnDialog = f =>
            {
                OnDialog = null;
                ComboBox name = All(f).OfType<ComboBox>().First(c => c.Text.EndsWith(".xlsx"));
                Assert.StartsWith("巡检记录_", name.Text);
                name.Text = file;
                All(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            Call(com, "tol_ExportExcel_Click", null, EventArgs.Empty);
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
            {
                ClosedXML.Excel.IXLWorksheet sheet = book.Worksheet(1);
                // The header of column 2 is 地址卡号, and IsAuthorization "1" is written as 确认.
                Assert.Equal("巡检记录", sheet.Name);
                Assert.Equal("地址卡号", sheet.Cell(1, 2).GetString());
                Assert.Equal("确认", sheet.Cell(2, 7).GetString());
                Assert.Equal("00012345|2024-01-01 08:00:00", sheet.Cell(2, 2).GetString() + "|" + sheet.Cell(2, 4).GetString());
            }

            // Closing the form must reset the shared device path, number and route id, so the
            // concatenation is empty.
            com.Close();
            Assert.Equal("", StatciDatacomHelper.DevicePath + StatciDatacomHelper.DeviceNo + StatciDatacomHelper.DeviceRouteID);
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each child and then its descendants.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // ToList copies each child list first, so controls added or removed while the caller
            // walks the tree do not break the enumeration.
            foreach (Control child in c.Controls.Cast<Control>().ToList())
            {
                yield return child;
                foreach (Control grand in All(child)) yield return grand;
            }
        }
    }
}
