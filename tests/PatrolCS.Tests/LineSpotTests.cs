/*
 * Drives frm_Line through the helpers of LineTestsBase. It selects route 2, picks entries in the
 * choice lists, presses toolbar buttons, answers confirmations through Answers and the edit dialog
 * through OnDialog, then checks both the grids and the database rows. It covers events at spot and
 * route level, check items, their options and defaults, and the limits and unit of a numeric item.
 * It checks that deletions renumber ids gap-free and that bindings of other spots follow the new
 * numbers. The static PublicCS.FCurrentOperaterMeterType is set to 3 to show the item panel and
 * restored to 2 in Dispose.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PatrolCS.Tests
{
    /// <summary>frm_Line, part 2: events, check items, options and numeric limits of a spot.</summary>
    public class LineSpotTests : LineTestsBase
    {
        /// <summary>
        /// Item type 0 shows as numeric and type 1 as logic in the item grid.
        /// </summary>
        private void Catalogue()
        {
            Routes();
            Sql("INSERT INTO exceptiontable (ExceptionID, ExceptionName) VALUES (1, '正常'), (2, '漏水'), (3, '门未锁'), (4, '损坏');" +
                "INSERT INTO checkitems (ItemID, ItemName, ItemType) VALUES (1, '温度', 0), (2, '阀门', 1), (3, '压力', 0);" +
                "INSERT INTO logictable (LogicID, LogicName) VALUES (1, '开'), (2, '关'), (3, '半开');" +
                "INSERT INTO unittable (UnitID, UnitName) VALUES (1, '℃'), (2, 'MPa');");
        }

        /// <summary>
        /// Reads the column from the grid's bound table rather than from its cells.
        /// </summary>
        private string[] Names(string grid, string column)
        {
            return Grid(grid).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        /// <summary>
        /// Leaves exactly the listed rows with a ticked box in column 0. A row is clicked only when
        /// its state differs, so rows already ticked and listed stay ticked, and ticked rows not
        /// listed are cleared.
        /// </summary>
        private void Tick(string grid, params int[] rows)
        {
            DataGridView grd = Ctl<DataGridView>(grid);
            for (int i = 0; i < grd.Rows.Count; i++)
                if ((Convert.ToString(grd.Rows[i].Cells[0].Value) == "1") != rows.Contains(i)) ClickCell(grd, i);
        }

        [Fact]
        public void SpotEvents_BoundToOneOrSeveralSpots_DeletedGapFree_Moved()
        {
            Catalogue();
            OpenLine();
            Select("2");
            Choose("漏水", "门未锁");
            // Adding with a spot selected binds the events to it and also adds them to the route's
            // list.
            Click("tlBtn_AddEvent");
            Assert.Equal(new[] { "漏水", "门未锁" }, Names("grd_CardEvent", "ExceptionName"));
            Assert.Equal(new[] { "漏水", "门未锁" }, Names("grd_AppEvent", "ExceptionName"));

            // With spots 1 and 2 ticked, 损坏 becomes route event 2 once and is bound to both spots:
            // spot 1 then has 0, 1, 2 and spot 2 has only 2.
            Tick("grd_LineData", 0, 1);
            Choose("损坏");
            Click("tlBtn_AddEvent");
            Assert.Equal("0,1,2", string.Join(",", DbHelperList("SELECT RouteExceptionID FROM spotexceptions WHERE SpotID = 1 ORDER BY Orders")));
            Assert.Equal("2", string.Join(",", DbHelperList("SELECT RouteExceptionID FROM spotexceptions WHERE SpotID = 2")));
            Assert.Equal(new[] { "3", "1" }, Names("grd_LineData", "ExceptionNum"));

            // Selecting spot 1's row makes its events the ones shown for the move.
            Ctl<DataGridView>("grd_LineData").Rows[0].Selected = true;
            Tick("grd_CardEvent", 2);
            Click("tlBtn_MoveUp_Event");
            Assert.Equal(new[] { "漏水", "损坏", "门未锁" }, Names("grd_CardEvent", "ExceptionName"));
            // Moving the third event up swaps the Orders, so by order the route events read 0, 2,
            // 1.
            Assert.Equal("0,2,1", string.Join(",", DbHelperList("SELECT RouteExceptionID FROM spotexceptions WHERE SpotID = 1 ORDER BY Orders")));

            // Rows 1 and 0 are ticked, so 损坏 and 漏水 are removed from spot 1 after the
            // confirmation.
            Tick("grd_CardEvent", 1, 0);
            Answers.Enqueue(DialogResult.Yes);
            Click("tlBtn_DelEvent");
            Assert.Equal(new[] { "门未锁" }, Names("grd_CardEvent", "ExceptionName"));
            // 漏水 leaves the route list because no spot binds it any more. 损坏 stays because spot 2
            // still binds it.
            Assert.Equal(new[] { "门未锁", "损坏" }, Names("grd_AppEvent", "ExceptionName"));
            // The surviving route events 1 and 2 are renumbered to 0 and 1.
            Assert.Equal(new[] { "0", "1" }, Names("grd_AppEvent", "RouteExceptionID"));
            // Spot 2's binding follows 损坏 from 2 to 1.
            Assert.Equal("1", Scalar("SELECT RouteExceptionID FROM spotexceptions WHERE SpotID = 2"));
        }

        [Fact]
        public void SpotEvents_AddedOrDeleted_TheChangedSpotStaysSelected()
        {
            Catalogue();
            OpenLine();
            Select("2");
            DataGridView spots = Ctl<DataGridView>("grd_LineData");
            // Making spot 2's row current selects it before the add.
            spots.CurrentCell = spots.Rows[1].Cells["col_CardNo"];
            Choose("漏水");
            Click("tlBtn_AddEvent");
            Assert.Equal("2", spots.SelectedRows[0].Cells["col_id"].Value.ToString());
            Assert.Equal(new[] { "漏水" }, Names("grd_CardEvent", "ExceptionName"));

            // Spot 1 also binds route event 0, so the route event is still in use after spot 2's
            // binding goes.
            Sql("INSERT INTO spotexceptions (RouteID, SpotID, RouteExceptionID, Orders) VALUES (2, 1, 0, 1)");
            Tick("grd_CardEvent", 0);
            Answers.Enqueue(DialogResult.Yes);
            Click("tlBtn_DelEvent");
            // After the delete refreshes the grids, spot 2 stays selected and its event list is
            // empty.
            Assert.Equal("2", spots.SelectedRows[0].Cells["col_id"].Value.ToString());
            Assert.Empty(Names("grd_CardEvent", "ExceptionName"));
        }

        [Fact]
        public void RouteEvents_AddedAndDeletedWithTheirSpotBindings()
        {
            Catalogue();
            OpenLine();
            Select("2");
            Choose("漏水", "门未锁", "损坏");
            // Adding at route level creates route events 0, 1 and 2 without binding any spot.
            Click("tlBtn_AddAppEvent");
            Assert.Equal(new[] { "0", "1", "2" }, Names("grd_AppEvent", "RouteExceptionID"));
            Assert.Equal(0, Count("SELECT COUNT(1) FROM spotexceptions"));
            Sql("INSERT INTO spotexceptions (RouteID, SpotID, RouteExceptionID, Orders) VALUES (2, 1, 1, 1), (2, 1, 2, 2)");

            // Row 1 is 门未锁, route event 1, which spot 1 binds.
            Tick("grd_AppEvent", 1);
            Answers.Enqueue(DialogResult.Yes);
            Click("tlBtn_DelAppEvent");
            Assert.Equal(new[] { "漏水", "损坏" }, Names("grd_AppEvent", "ExceptionName"));
            Assert.Equal(new[] { "0", "1" }, Names("grd_AppEvent", "RouteExceptionID"));
            // Spot 1's binding to the deleted event goes, and its binding to event 2 follows the
            // renumbering to 1.
            Assert.Equal("1", string.Join(",", DbHelperList("SELECT RouteExceptionID FROM spotexceptions")));

            // The tree's first node stands for all routes, where adding an event is refused with a
            // message.
            Ctl<TreeView>("tv_Menu").SelectedNode = Ctl<TreeView>("tv_Menu").Nodes[0];
            Click("tlBtn_AddAppEvent");
            Assert.Equal("不能在“所有线路”中添加事件，请选择具体线路", Messages.Last());
        }

        private void OpenItems()
        {
            // Meter type 3 makes the form show the item panel in place of the event panel.
            PublicCS.FCurrentOperaterMeterType = 3;
            Catalogue();
            OpenLine();
            Select("2");
            Assert.True(Ctl<Panel>("pnl_Item").Visible && !Ctl<Panel>("pnl_Event").Visible);
        }

        public override void Dispose()
        {
            // The meter type is a static value, so it is put back to 2 for tests that expect the
            // event panel.
            PublicCS.FCurrentOperaterMeterType = 2;
            base.Dispose();
        }

        [Fact]
        public void SpotItems_AddedTypedMovedAndDeletedGapFree()
        {
            OpenItems();
            Choose("温度", "阀门", "压力");
            Click("tlBtn_Item_Add");
            DataGridView items = Ctl<DataGridView>("grd_Item_Info");
            Assert.Equal(new[] { "温度", "阀门", "压力" }, Names("grd_Item_Info", "ItemName"));
            Assert.Equal("数值型", items.Rows[0].Cells["col_ItemType"].FormattedValue);
            Assert.Equal("逻辑型", items.Rows[1].Cells["col_ItemType"].FormattedValue);
            // The three items become route check items 0, 1 and 2, and a single routeunit row, 0
            // for unit 1, is created.
            Assert.Equal("0:1,1:2,2:3", string.Join(",", DbHelperList("SELECT CheckTableID || ':' || ItemID FROM checkitemsforroute WHERE RouteID = 2 ORDER BY CheckTableID")));
            Assert.Equal("0:1", Scalar("SELECT RouteUnitID || ':' || UnitID FROM routeunit WHERE RouteID = 2"));
            Assert.Equal("3", Grid("grd_LineData").Rows[0]["ItemNum"].ToString());

            Tick("grd_Item_Info", 2);
            Click("tlBtn_Item_MoveUp");
            Assert.Equal(new[] { "温度", "压力", "阀门" }, Names("grd_Item_Info", "ItemName"));
            // By the spot's Orders, the item ids read 1, 3, 2 after 压力 moves up.
            Assert.Equal("1,3,2", string.Join(",", DbHelperList("SELECT CR.ItemID FROM checkitemforspot CS JOIN checkitemsforroute CR ON CR.CheckTableID = CS.CheckTableID AND CR.RouteID = CS.RouteID WHERE CS.LocusID = 1 ORDER BY CS.Orders")));

            // An option group is bound to route check item 1, 阀门, which now sits in row 2.
            Sql("INSERT INTO spotoptionitemgroup (SpotOptionItemGroupID, CheckTableID, SpotID, RouteID, Orders, RouteLogicItemID) VALUES (1, 1, 1, 2, 1, 0)");
            Tick("grd_Item_Info", 2);
            Click("tlBtn_Item_Delete");
            Assert.Equal("项目“阀门”已绑定选项，不能删除", Messages.Last());

            // Deleting 温度, route check item 0, renumbers 阀门 and 压力 to 0 and 1. The option group's
            // CheckTableID follows from 1 to 0.
            Tick("grd_Item_Info", 0);
            Answers.Enqueue(DialogResult.Yes);
            Click("tlBtn_Item_Delete");
            Assert.Equal(new[] { "压力", "阀门" }, Names("grd_Item_Info", "ItemName"));
            Assert.Equal("0:2,1:3", string.Join(",", DbHelperList("SELECT CheckTableID || ':' || ItemID FROM checkitemsforroute WHERE RouteID = 2 ORDER BY CheckTableID")));
            Assert.Equal("0", Scalar("SELECT CheckTableID FROM spotoptionitemgroup"));
            // The routeunit row stays while the numeric item 压力 remains.
            Assert.Equal(1, Count("SELECT COUNT(1) FROM routeunit"));

            // Deleting 压力, the last item left in row 0 of the numeric pair, removes the routeunit
            // row.
            Tick("grd_Item_Info", 0);
            Answers.Enqueue(DialogResult.Yes);
            Click("tlBtn_Item_Delete");
            Assert.Equal(0, Count("SELECT COUNT(1) FROM routeunit"));
        }

        [Fact]
        public void ItemOptions_AddedDefaultedMovedAndDeletedAtThisSpotOnly()
        {
            OpenItems();
            Choose("阀门");
            Click("tlBtn_Item_Add");
            Ctl<DataGridView>("grd_Item_Info").Rows[0].Selected = true;
            Choose("开", "关", "半开");
            // The three options become route logic items 0, 1 and 2 for logic ids 1, 2 and 3.
            Click("tlBtn_Logic_Add");
            Assert.Equal(new[] { "开", "关", "半开" }, Names("grd_Logic", "LogicName"));
            Assert.Equal("0:1,1:2,2:3", string.Join(",", DbHelperList("SELECT RouteLogicItemID || ':' || LogicID FROM routelogicitems ORDER BY RouteLogicItemID")));
            // Spot 2 gets the same check item with options 0 and 2, so the options are still used
            // elsewhere when spot 1 deletes them.
            Sql("INSERT INTO checkitemforspot (RouteCheckItemID, RouteID, LocusID, CheckTableID, ItemType) VALUES (9, 2, 2, 0, 1);" +
                "INSERT INTO spotoptionitemgroup (SpotOptionItemGroupID, CheckTableID, SpotID, RouteID, Orders, RouteLogicItemID) VALUES (9, 0, 2, 2, 1, 0), (10, 0, 2, 2, 2, 2)");

            DataGridView options = Ctl<DataGridView>("grd_Logic");
            options.Rows[1].Selected = true;
            Click("tlBtn_Logic_Default");
            // Making 关 the default stores its route logic item id 1 as the default of spot 1.
            Assert.Equal("1", Scalar("SELECT CAST(DefaultValue AS INT) FROM checkitemforspot WHERE LocusID = 1"));

            Tick("grd_Logic", 2);
            Click("tlBtn_Logic_MoveUp");
            Assert.Equal(new[] { "开", "半开", "关" }, Names("grd_Logic", "LogicName"));

            // 开 and 半开 are ticked and deleted at spot 1 only.
            Tick("grd_Logic", 0, 1);
            Answers.Enqueue(DialogResult.Yes);
            Click("tlBtn_Logic_Delete");
            Assert.Equal(new[] { "关" }, Names("grd_Logic", "LogicName"));
            // Spot 2's bindings to 0 and 2 are untouched.
            Assert.Equal("0,2", string.Join(",", DbHelperList("SELECT RouteLogicItemID FROM spotoptionitemgroup WHERE SpotID = 2 ORDER BY Orders")));
            Assert.Equal("1", Scalar("SELECT RouteLogicItemID FROM spotoptionitemgroup WHERE SpotID = 1"));
            // No route logic item is removed or renumbered, because spot 1 still uses 1 and spot 2
            // uses 0 and 2.
            Assert.Equal("0:1,1:2,2:3", string.Join(",", DbHelperList("SELECT RouteLogicItemID || ':' || LogicID FROM routelogicitems ORDER BY RouteLogicItemID")));
        }

        [Fact]
        public void ItemOptions_DefaultIsTheFirstOptionAddedToThatItem_AndFollowsRenumbering()
        {
            Sql("INSERT INTO checkitems (ItemID, ItemName, ItemType) VALUES (4, '开关', 1)");
            OpenItems();
            Choose("阀门", "开关");
            Click("tlBtn_Item_Add");
            DataGridView items = Ctl<DataGridView>("grd_Item_Info");
            Action<string> selectItem = name => items.CurrentCell = items.Rows[Array.IndexOf(Names("grd_Item_Info", "ItemName"), name)].Cells["col_ItemName"];
            selectItem("阀门");
            Choose("开", "关");
            Click("tlBtn_Logic_Add");
            // 阀门 takes 开 and 关 as route logic items 0 and 1. 开关 then gets 半开 as item 2.
            selectItem("开关");
            Choose("半开");
            Click("tlBtn_Logic_Add");
            Func<string> defaultOfSwitch = () => Scalar("SELECT CAST(CS.DefaultValue AS INT) FROM checkitemforspot CS JOIN checkitemsforroute CR ON CR.CheckTableID = CS.CheckTableID AND CR.RouteID = CS.RouteID WHERE CR.ItemID = 4");
            // The default of 开关 is 2, the first option added to that item, not route logic item 0.
            Assert.Equal("2", defaultOfSwitch());

            selectItem("阀门");
            Tick("grd_Logic", 0);
            Answers.Enqueue(DialogResult.Yes);
            Click("tlBtn_Logic_Delete");
            // 开 has no binding left, so it goes, and 关 and 半开 move from 1 and 2 to 0 and 1.
            Assert.Equal("0:2,1:3", string.Join(",", DbHelperList("SELECT RouteLogicItemID || ':' || LogicID FROM routelogicitems ORDER BY RouteLogicItemID")));
            // The stored default of 开关 follows 半开 from 2 to 1.
            Assert.Equal("1", defaultOfSwitch());
        }

        [Fact]
        public void NumericItem_LimitsAndUnitShownAndEdited_InconsistentInputRefused()
        {
            OpenItems();
            Choose("温度");
            Click("tlBtn_Item_Add");
            Ctl<DataGridView>("grd_Item_Info").Rows[0].Selected = true;
            DataGridView numeric = Ctl<DataGridView>("grd_numeric");
            Assert.True(numeric.Visible);
            Assert.Equal("℃", numeric.Rows[0].Cells["col_numeric_unit"].Value);

            // The handler clears itself first so that it runs only for this dialog. It then tries
            // three saves: minimum above maximum, default outside 10 to 80, and finally a valid
            // default of 20 with unit 2.
            OnDialog = f =>
            {
                OnDialog = null;
                Func<string, TextBox> box = n => f.Controls.Find(n, true).OfType<TextBox>().Single();
                box("txt_Max").Text = "5";
                box("txt_Min").Text = "10";
                box("txt_Default").Text = "7";
                Button save = f.Controls.OfType<Button>().First(b => b.Text == "保存");
                save.PerformClick();
                box("txt_Max").Text = "80";
                box("txt_Default").Text = "90";
                save.PerformClick();
                box("txt_Default").Text = "20";
                f.Controls.Find("cmb_Unit", true).OfType<ComboBox>().Single().SelectedValue = 2;
                save.PerformClick();
            };
            numeric.Rows[0].Cells["col_numeric_operate"].Value = "编辑";
            // The grid's click handler is called directly with the operate column and row 0, which
            // opens the edit dialog.
            Call(line, "grd_numeric_CellContentClick", numeric, new DataGridViewCellEventArgs(numeric.Columns["col_numeric_operate"].Index, 0));
            Assert.Equal(new[] { "最小值不能大于最大值", "默认值应在最小值和最大值之间" }, Messages.Skip(1));
            // Only the third save is stored: maximum 80, minimum 10, default 20, and route unit 1.
            Assert.Equal("80.0|10.0|20.0|1", Scalar("SELECT MaxValue || '|' || MinValue || '|' || DefaultValue || '|' || RouteUnitID FROM checkitemforspot"));
            // The new unit MPa is added to the route as route unit 1, and the grid shows it.
            Assert.Equal("1:2", Scalar("SELECT RouteUnitID || ':' || UnitID FROM routeunit WHERE RouteUnitID = 1"));
            Assert.Equal("MPa", numeric.Rows[0].Cells["col_numeric_unit"].Value);
        }
    }
}
