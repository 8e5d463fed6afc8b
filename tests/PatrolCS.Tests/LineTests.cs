/*
 * These tests drive the route form (frm_Line) through its private controls, which they reach with
 * the reflection helpers Field and Call. OpenLine points the form's static settings path into the
 * test directory, opens the form from the main window's menu and pumps the message loop. Routes
 * seeds the route, cards and routesetting tables. A handler put in OnDialog before a click answers
 * the next modal dialog, and Choose and RouteDialog clear that handler first so that it answers
 * only once. Each test then checks grid rows, the Messages log and database rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PatrolCS.Common;
using Xunit;

namespace PatrolCS.Tests
{
    /// <summary>Helpers for the LineTests tests.</summary>
    public abstract class LineTestsBase : TestBase
    {
        /// <summary>
        /// Set by OpenLine, and read by Ctl, Click, Grid and Select, so OpenLine must run before
        /// any of them.
        /// </summary>
        protected frm_Line line;

        protected void OpenLine()
        {
            // Sets the private static OtherFilePath before the menu click creates the form, so the
            // form reads and writes other.ini under Dir. The first test writes that file before
            // calling this.
            typeof(frm_Line).GetField("OtherFilePath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.Combine(Dir, "other.ini"));
            frm_Main main = Program.Start();
            main.Show();
            Field<ToolStripMenuItem>(main, "mnu_Line").PerformClick();
            // Single throws if the click opened no frm_Line or more than one. For that reason the
            // fingerprint test disposes the first form before it opens a second.
            line = Application.OpenForms.OfType<frm_Line>().Single();
            Pump();
        }

        protected static void Pump()
        {
            // Five rounds of DoEvents with 10 ms sleeps let messages queued while the form opened
            // be handled before the test asserts.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Answers the next selection dialog by ticking the rows whose name is given.</summary>
        protected void Choose(params string[] names)
        {
            // The handler fires for the next dialog only. It must be set before the click that
            // opens the dialog, because the dialog is modal and the click does not return until
            // the dialog closes.
            OnDialog = f =>
            {
                OnDialog = null;
                DataGridView grid = f.Controls.OfType<DataGridView>().Single();
                DataTable dt = (DataTable)grid.DataSource;
                // A row is ticked when either column 1 or column 2 holds one of the names. This
                // lets the same helper pick users or teams, whichever column carries the name.
                for (int i = 0; i < dt.Rows.Count; i++)
                    if (names.Contains(dt.Rows[i][1].ToString()) || names.Contains(dt.Rows[i][2].ToString())) ClickCell(grid, i);
                f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                // The dialog is closed here if the OK click left it open, so the modal call always
                // returns to the test.
                if (f.Visible) f.Close();
            };
        }

        /// <summary>Toggles a check-box cell as a mouse click does under Mono: the grid's cell content click on that cell.</summary>
        protected static void ClickCell(DataGridView grid, int row, int column = 0)
        {
            // The current cell is set first, so the content-click handler sees the same cell a
            // real click would have made current.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(column, row));
        }

        protected T Ctl<T>(string name) { return Field<T>(line, name); }
        protected void Click(string button) { Ctl<ToolStripItem>(button).PerformClick(); }
        /// <summary>
        /// Grid casts the DataSource to a DataTable, so it throws if the grid is bound to anything
        /// else.
        /// </summary>
        protected DataTable Grid(string grid) { return (DataTable)Ctl<DataGridView>(grid).DataSource; }
        protected void Select(string routeId)
        {
            TreeView tv = Ctl<TreeView>("tv_Menu");
            // Setting SelectedNode in code raises the tree's selection events, as a user's pick
            // does. If the tag is not found, Find returns null and the selection is cleared.
            tv.SelectedNode = Find(tv.Nodes, routeId);
        }
        protected static TreeNode Find(TreeNodeCollection nodes, string tag)
        {
            // Depth-first search in tree order that returns the first node whose Tag string equals
            // the tag. A node with a null Tag throws here.
            foreach (TreeNode n in nodes)
            {
                if (n.Tag.ToString() == tag) return n;
                TreeNode c = Find(n.Nodes, tag);
                if (c != null) return c;
            }
            return null;
        }

        protected void Routes()
        {
            // Routes 2 and 4 hang under ParentID 1, which the tree shows as the top node, and
            // route 3 sits under route 2. Route 2 holds cards 1 and 2 in Orders 1 and 2, and route
            // 4 holds card 3. Route 3 has no spots, which the closing test depends on.
            Sql("INSERT INTO route (RouteID, RouteName, ParentID) VALUES (2, '一号线', 1), (3, '一号线东段', 2), (4, '二号线', 1);" +
                "INSERT INTO cards (ID, CardID, CardName) VALUES (1, '0000A001', '大门'), (2, '0000A002', '泵房'), (3, '0000A003', '配电室'), (4, '0000A004', '仓库');" +
                "INSERT INTO routesetting (SetID, RouteID, LocusID, Orders) VALUES (1, 2, 1, 1), (2, 2, 2, 2), (3, 4, 3, 1);");
        }
    }

    /// <summary>Route management (frm_Line), opened from the main window's menu.</summary>
    public class LineTests : LineTestsBase
    {
        [Fact]
        public void RouteTree_BindsRestoresUnfoldAndShowsTheChosenRoutesSpots()
        {
            Routes();
            // The setting is written before the form opens, so the form's startup restores the
            // checked unfold box and the expanded nodes.
            File.WriteAllLines(Path.Combine(Dir, "other.ini"), new[] { "[Route]", "IsUnfold=True" });
            OpenLine();
            TreeView tv = Ctl<TreeView>("tv_Menu");
            Assert.Equal("所有线路", tv.Nodes[0].Text);
            Assert.Equal(new[] { "一号线", "二号线" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("一号线东段", tv.Nodes[0].Nodes[0].Nodes[0].Text);
            Assert.True(Ctl<CheckBox>("ckb_Unfold").Checked);
            Assert.True(tv.Nodes[0].Nodes[0].IsExpanded);

            Select("2");
            // Route 2's spots appear in their Orders sequence: card 1, then card 2.
            Assert.Equal(new[] { "0000A001", "0000A002" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r["CardID"].ToString()));
            Select("4");
            Assert.Equal("配电室", Grid("grd_LineData").Rows.Cast<DataRow>().Single()["CardName"]);

            TreeView ticked = new TreeView { CheckBoxes = true };
            // A separate checkbox tree is bound with the third argument true. The assertion shows
            // that this ticks nodes at every level, from the top node down to route 3.
            RouteOpe.BindBaseData(ticked, "", true);
            Assert.True(ticked.Nodes[0].Checked && ticked.Nodes[0].Nodes[0].Checked && ticked.Nodes[0].Nodes[0].Nodes[0].Checked);
        }
        /// <summary>Answers the next dialog: sets the route name (and parent) and saves.</summary>
        private void RouteDialog(string name, string parentId = null)
        {
            // The handler fills in the name, moves the route under parentId when one is given, and
            // clicks the save button.
            OnDialog = f =>
            {
                OnDialog = null;
                f.Controls.Find("txt_RouteName", true).OfType<TextBox>().Single().Text = name;
                TreeComboBox parent = f.Controls.OfType<TreeComboBox>().Single();
                if (parentId != null) parent.SelectedNode = Find(parent.Nodes, parentId);
                f.Controls.OfType<Button>().First(b => b.Text == "保存").PerformClick();
                if (f.Visible) f.Close();
            };
        }

        [Fact]
        public void RouteNodes_AddEditMoveDelete_RootAndEmptyNameRefused()
        {
            Routes();
            OpenLine();
            TreeView tv = Ctl<TreeView>("tv_Menu");
            Select("2");
            // With route 2 selected, the new route is stored with ParentID 2, and the tree selects
            // the new node under route 2.
            RouteDialog("三号线");
            Click("tlBtn_Menu_Add");
            Assert.Equal("2", Scalar("SELECT ParentID FROM route WHERE RouteName = '三号线'"));
            Assert.Equal("三号线", tv.SelectedNode.Text);
            Assert.Equal("一号线", tv.SelectedNode.Parent.Text);

            // Passing "1" as the parent moves the edited route to the first level, so its parent
            // node is the top node at Level 0.
            RouteDialog("三号线(改)", "1");
            Click("tlBtn_Menu_Edit");
            Assert.Equal("1", Scalar("SELECT ParentID FROM route WHERE RouteName = '三号线(改)'"));
            Assert.Equal(0, tv.SelectedNode.Parent.Level);

            // A name of spaces only is refused, so the check trims the name before testing it for
            // empty.
            RouteDialog("  ");
            Click("tlBtn_Menu_Edit");
            Assert.Equal("线路名称不能为空", Messages.Last());

            tv.SelectedNode = tv.Nodes[0];
            Click("tlBtn_Menu_Edit");
            Click("tlBtn_Menu_Delete");
            // Editing and deleting the top node each log their own refusal, and both show in the
            // last two messages.
            Assert.Equal(new[] { "不能修改“所有线路”", "不能删除“所有线路”" }, Messages.Skip(Messages.Count - 2));

            Select("2");
            Click("tlBtn_Menu_Delete");
            // The confirmation is the second-to-last message. The delete goes ahead without a
            // queued answer, and it removes child route 3 and route 2's spots. Route 4's single
            // spot remains.
            Assert.Equal("确定删除线路“一号线”及其下级线路吗？", Messages[Messages.Count - 2]);
            Assert.Equal(0, Count("SELECT COUNT(1) FROM route WHERE RouteID IN (2, 3)"));
            Assert.Equal(0, Count("SELECT COUNT(1) FROM routesetting WHERE RouteID = 2"));
            Assert.Equal(1, Count("SELECT COUNT(1) FROM routesetting"));
        }

        [Fact]
        public void Spots_PagedAndSearchedByCardAddressAndFingerprint()
        {
            // The device type is set before the form opens. The fingerprint filter is shown for
            // 00000202, and a later test shows the column hidden for 00000201.
            Common.StatciDatacomHelper.DeviceTypeNo = "00000202";
            Sql("INSERT INTO route (RouteID, RouteName, ParentID) VALUES (2, '一号线', 1);");
            for (int i = 1; i <= 25; i++)
                Sql(string.Format("INSERT INTO cards (ID, CardID, CardName) VALUES ({0}, '{1:X8}', '点{0}'); INSERT INTO routesetting (SetID, RouteID, LocusID, Orders, isFingerCheck) VALUES ({0}, 2, {0}, {0}, {2});", i, 0xA000 + i, i % 2));
            OpenLine();
            Select("2");
            Tools.PageControl pager = Ctl<Tools.PageControl>("pgControl");
            // Pages hold 20 rows, so 25 spots make two pages, and the second page holds spots 21
            // to 25.
            Assert.Equal(20, Grid("grd_LineData").Rows.Count);
            Assert.Equal(25, pager.TotalCount);
            Assert.Equal(2, pager.PageCount);
            Field<Button>(pager, "btn_Next").PerformClick();
            Assert.Equal(new[] { "点21", "点22", "点23", "点24", "点25" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r["CardName"].ToString()));

            Ctl<TextBox>("txt_CardNo").Text = "A01";
            Ctl<TextBox>("txt_Address").Text = "点1";
            Ctl<Button>("btn_Search").PerformClick();
            Assert.Equal(1, pager.CurrentPage);
            // "A01" matches card IDs 0000A010 to 0000A019 (i=16 to 25), and "点1" matches names 点1
            // and 点10 to 点19. Their intersection is i=16 to 19. A new search also resets the pager
            // to page 1.
            Assert.Equal(new[] { "点16", "点17", "点18", "点19" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r["CardName"].ToString()));
            Assert.True(Ctl<ComboBox>("cmb_IsFingerVerify").Visible);
            Ctl<ComboBox>("cmb_IsFingerVerify").SelectedIndex = 1;
            Ctl<Button>("btn_Search").PerformClick();
            // Index 1 keeps the rows with isFingerCheck 1, the odd spots 17 and 19. Index 2 keeps
            // those with 0, which are 16 and 18.
            Assert.Equal(new[] { "点17", "点19" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r["CardName"].ToString()));
            Ctl<ComboBox>("cmb_IsFingerVerify").SelectedIndex = 2;
            Ctl<Button>("btn_Search").PerformClick();
            Assert.Equal(new[] { "点16", "点18" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r["CardName"].ToString()));
        }

        [Fact]
        public void Spots_AddedFromTheCardDialog_RaiseTheVersion_RefusedOnTheRoot()
        {
            Routes();
            // Route 2 starts at version 1 so the test can check the increase after cards are
            // added.
            Sql("INSERT INTO DeviceRouteVersion (RouteID, MeterID, OldVersion, NewVersion) VALUES (2, '000002011234', 1, 1)");
            OpenLine();
            Ctl<TreeView>("tv_Menu").SelectedNode = Ctl<TreeView>("tv_Menu").Nodes[0];
            Click("tlBtn_Add");
            Assert.Equal("不能在“所有线路”中添加地址卡，请选择具体线路", Messages.Last());

            Select("2");
            string[] offered = null;
            OnDialog = f =>
            {
                OnDialog = null;
                DataGridView cards = f.Controls.OfType<DataGridView>().Single();
                offered = ((DataTable)cards.DataSource).Rows.Cast<DataRow>().Select(r => r["CardID"].ToString()).ToArray();
                ClickCell(cards, 1);
                ClickCell(cards, 0);
                f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
            };
            Click("tlBtn_Add");
            // Only cards not yet on route 2 are offered. Card 3 is already on route 4 but is still
            // listed.
            Assert.Equal(new[] { "0000A003", "0000A004" }, offered);
            // Row 1 was ticked before row 0, yet the cards are added in dialog order after the
            // existing two spots.
            Assert.Equal(new[] { "0000A001", "0000A002", "0000A003", "0000A004" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r["CardID"].ToString()));
            Assert.Equal("2", Scalar("SELECT NewVersion FROM DeviceRouteVersion WHERE RouteID = 2"));
        }

        [Fact]
        public void Spots_DeletedWithTheirEventsItemsAndOptions_MovedUpAndDown()
        {
            Routes();
            // Route 2 now holds SetIDs 1, 2, 4 and 5 in Orders 1 to 4, which are cards A001, A002,
            // A003 and A005. Spot 1 has an exception, a check item and an option group, and spot 2
            // has only an exception.
            Sql("INSERT INTO cards (ID, CardID, CardName) VALUES (5, '0000A005', '门岗'); INSERT INTO routesetting (SetID, RouteID, LocusID, Orders) VALUES (4, 2, 3, 3), (5, 2, 5, 4);" +
                "INSERT INTO spotexceptions (RouteID, SpotID, RouteExceptionID, Orders) VALUES (2, 1, 0, 1), (2, 2, 0, 1);" +
                "INSERT INTO checkitemforspot (RouteCheckItemID, RouteID, LocusID, CheckTableID) VALUES (1, 2, 1, 0);" +
                "INSERT INTO spotoptionitemgroup (SpotOptionItemGroupID, CheckTableID, SpotID, RouteID, RouteLogicItemID) VALUES (1, 0, 1, 2, 0);");
            OpenLine();
            Select("2");
            Click("tlBtn_MoveUp");
            Assert.Equal("请选择要上移的数据", Messages.Last());
            DataGridView grid = Ctl<DataGridView>("grd_LineData");
            ClickCell(grid, 2);
            Click("tlBtn_MoveUp");
            // Ticking row 2 (A003) and moving it up swaps it with A002. Orders are kept in the
            // database, as the SetID query below shows.
            Assert.Equal(new[] { "0000A001", "0000A003", "0000A002", "0000A005" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r["CardID"].ToString()));
            Click("tlBtn_MoveDown");
            Click("tlBtn_MoveDown");
            // Two moves down carry A003 past A002 and then A005, so the Orders sequence reads
            // SetIDs 1, 2, 5, 4.
            Assert.Equal("1,2,5,4", string.Join(",", DbHelperList("SELECT SetID FROM routesetting WHERE RouteID = 2 ORDER BY Orders")));

            Rectangle header = grid.GetCellDisplayRectangle(0, -1, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, header.X + header.Width / 2, header.Y + header.Height / 2, 0);
            // The grid is rendered once to a bitmap before the header click is raised.
            grid.DrawToBitmap(new Bitmap(grid.Width, grid.Height), new Rectangle(0, 0, grid.Width, grid.Height));
            Call(grid, "OnMouseClick", click);
            // Clicking the first column's header ticks every row, and a second click clears them
            // all.
            Assert.Equal(new[] { "1", "1", "1", "1" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Call(grid, "OnMouseClick", click);
            Assert.All(Grid("grd_LineData").Rows.Cast<DataRow>(), r => Assert.Equal("0", r[0]));
            ClickCell(grid, 0);
            Answers.Enqueue(DialogResult.Yes);
            Click("tlBtn_Delete");
            Assert.Equal("确定删除选中的1条数据吗？", Messages[Messages.Count - 2]);
            // Deleting the ticked A001 leaves the other three spots in their order.
            Assert.Equal(new[] { "0000A002", "0000A005", "0000A003" }, Grid("grd_LineData").Rows.Cast<DataRow>().Select(r => r["CardID"].ToString()));
            // Deleting a spot removes its exceptions, check items and option groups. Spot 2's
            // exception is kept.
            Assert.Equal(0, Count("SELECT COUNT(1) FROM spotexceptions WHERE SpotID = 1") + Count("SELECT COUNT(1) FROM checkitemforspot") + Count("SELECT COUNT(1) FROM spotoptionitemgroup"));
            Assert.Equal(1, Count("SELECT COUNT(1) FROM spotexceptions WHERE SpotID = 2"));
        }

        [Fact]
        public void FingerCheck_ToggledPerSpot_ColumnOnlyForFingerprintReaders()
        {
            Routes();
            Common.StatciDatacomHelper.DeviceTypeNo = "00000201";
            OpenLine();
            Assert.False(Ctl<DataGridViewColumn>("col_FingerVerify").Visible);
            // The first form is disposed so that the next OpenLine finds exactly one frm_Line.
            line.Dispose();
            Common.StatciDatacomHelper.DeviceTypeNo = "00000202";
            OpenLine();
            Select("2");
            DataGridView grid = Ctl<DataGridView>("grd_LineData");
            Assert.True(Ctl<DataGridViewColumn>("col_FingerVerify").Visible);
            int column = Ctl<DataGridViewColumn>("col_FingerVerify").Index;
            // Each click on the fingerprint cell writes the toggled flag straight to that spot's
            // routesetting row. Row 1 is SetID 2, and SetID 1 stays unchanged.
            ClickCell(grid, 1, column);
            Assert.Equal("1", Scalar("SELECT isFingerCheck FROM routesetting WHERE SetID = 2"));
            Assert.Equal("0", Scalar("SELECT isFingerCheck FROM routesetting WHERE SetID = 1"));
            ClickCell(grid, 1, column);
            Assert.Equal("0", Scalar("SELECT isFingerCheck FROM routesetting WHERE SetID = 2"));
        }

        [Fact]
        public void Closing_WithARouteWithoutSpots_AsksAndOffersToAddSpots()
        {
            Routes();
            OpenLine();
            bool cardDialog = false;
            // This handler is not cleared, so it answers every dialog opened while it is set. It
            // records whether the dialog was the card dialog and closes it.
            OnDialog = f => { cardDialog = f is Resource.Line.frm_RouteCard; f.Close(); };
            // Answering No to the close prompt keeps the form open and opens the card dialog for
            // the route that has no spots.
            Answers.Enqueue(DialogResult.No);
            line.Close();
            Assert.Equal("有线路未设置地址卡，确定关闭吗？", Messages.Last());
            Assert.True(cardDialog);
            Assert.False(line.IsDisposed);
            // The route without spots, route 3, is left selected.
            Assert.Equal("一号线东段", Ctl<TreeView>("tv_Menu").SelectedNode.Text);
            // No answer is queued for this second close, and it disposes the form.
            line.Close();
            Assert.True(line.IsDisposed);
        }
    }
}
