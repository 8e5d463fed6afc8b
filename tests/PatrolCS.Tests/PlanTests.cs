/*
 * These tests open the patrol-plan editor from the main window's add-plan menu item. They answer
 * the route dialog with the top node's first child, which is route 2, and subscribe to
 * eventUpdPlanData to learn that a save ran. The tests then set the form's private controls, click
 * its buttons, and check the sections grid, the Messages log and the plan tables. Users and teams
 * are picked with the base class's Choose, which must be set before the add button is clicked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PatrolCS.Tests
{
    /// <summary>Patrol plans (frm_PlanOpeT), opened from the main window's 添加计划 after choosing a route.</summary>
    public class PlanTests : LineTestsBase
    {
        private frm_PlanOpeT plan;
        /// <summary>
        /// Set only by the eventUpdPlanData handler added in OpenPlan.
        /// </summary>
        private bool saved;

        private void OpenPlan()
        {
            Routes();
            Sql("INSERT INTO users (UserID, CardID, UserName) VALUES (1, '00B00001', '张三'), (2, '00B00002', '李四');" +
                "INSERT INTO patrolteam (TeamID, TeamName) VALUES (1, '甲班'), (2, '乙班');");
            frm_Main main = Program.Start();
            main.Show();
            OnDialog = f =>
            {
                OnDialog = null;
                TreeView tv = f.Controls.OfType<TreeView>().Single();
                // Nodes[0].Nodes[0] is route 2, the first child that Routes seeds under the top
                // node. The saved plan's RouteID is 2 for this reason.
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
            };
            Field<ToolStripMenuItem>(main, "mnu_AddPlan").PerformClick();
            plan = Application.OpenForms.OfType<frm_PlanOpeT>().Single();
            plan.eventUpdPlanData += () => saved = true;
            Pump();
        }

        private T P<T>(string name) { return Field<T>(plan, name); }
        private void PlanClick(string name) { P<Button>(name).PerformClick(); }
        private DataGridView Sections { get { return P<DataGridView>("grd_DateBetween"); } }
        /// <summary>
        /// Convert.ToString turns a null cell value into "", which is why unmarked next-day cells
        /// compare as "".
        /// </summary>
        private string[] Column(string column) { return Sections.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray(); }

        private void AddSections(string start, int work, int rest)
        {
            // Only the time of day counts here, so the date part is fixed. The number of sections
            // comes from txt_NotTUTimes, which each test sets before calling this.
            P<DateTimePicker>("dtTime_StartDate").Value = DateTime.Parse("2024-01-01 " + start);
            P<NumericUpDown>("txt_WorkMinute").Value = work;
            P<NumericUpDown>("txt_RestMinute").Value = rest;
            PlanClick("btn_DateAdd");
        }

        private void AddPersons(params string[] names)
        {
            Choose(names);
            PlanClick("btn_AddTeamUser");
        }

        [Fact]
        public void BaseInfo_LateErrorMustExceedAllowed_EmptyNameRefused()
        {
            OpenPlan();
            Assert.Equal("添加计划", plan.Text);
            P<NumericUpDown>("txt_AllowErrorTime").Value = 5;
            P<NumericUpDown>("txt_LateErrorTime").Value = 3;
            // Setting Value does not raise Leave, so the handler is called directly. It refuses a
            // late error at or below the allowed error and raises it to allowed+1: 5 gives 6.
            Call(plan, "txt_LateErrorTime_Leave", null, EventArgs.Empty);
            Assert.Equal("误点误差必须大于允许误差", Messages.Last());
            Assert.Equal(6, P<NumericUpDown>("txt_LateErrorTime").Value);
            Assert.Equal("允许误差5分钟，误点误差6分钟", P<Label>("lbl_TsInfo").Text);
            PlanClick("btn_SavePlanT");
            Assert.Equal("计划名称不能为空", Messages.Last());
        }

        [Fact]
        public void Cycle_TheMatchingGroupShows_DayButtonsTickDates()
        {
            OpenPlan();
            TabControl cycle = P<TabControl>("tabPg_PatrolType");
            string[] groups = { "lbl_PatrolModel", "grb_Week", "grb_DateSelect", "grb_PatrolDays", "lbl_PatrolModel" };
            for (int i = 0; i < 5; i++)
            {
                cycle.SelectedIndex = i;
                // Tabs 0 and 4 share lbl_PatrolModel. Distinct removes the duplicate, so each tab
                // must show exactly its own group.
                Assert.Equal(new[] { groups[i] }, groups.Distinct().Where(g => P<Control>(g).Visible));
                Assert.Equal(cycle.SelectedTab.Text, P<ToolStripLabel>("tlLbl_ModelType").Text);
            }
            Assert.Equal("<周期模式：一月一次>", P<Label>("lbl_PatrolModel").Text);
            cycle.SelectedIndex = 2;
            Func<int[]> dates = () => Enumerable.Range(1, 31).Where(d => P<CheckBox>("ckb_Date" + d).Checked).ToArray();
            PlanClick("btn_PairageSelected");
            // The pair button ticks the even days 2 to 30, which is 15 dates.
            Assert.Equal(Enumerable.Range(1, 15).Select(d => d * 2), dates());
            PlanClick("btn_SingSelected");
            // The single button leaves 16 ticked, which is the odd days 1 to 31. It replaces the
            // even days rather than adding to them, since adding would give 31.
            Assert.Equal(16, dates().Length);
            PlanClick("btn_AllSelected");
            Assert.Equal(31, dates().Length);
            PlanClick("btn_AllNotSelected");
            Assert.Empty(dates());
        }

        [Fact]
        public void Persons_AddedTickedAndRemoved_ForUsersAndTeams()
        {
            OpenPlan();
            // The add button is hidden on the first person tab and appears on the user tab.
            Assert.False(P<Button>("btn_AddTeamUser").Visible);
            TabControl who = P<TabControl>("tabPg_PatrolUser");
            who.SelectedIndex = 1;
            Assert.True(P<Button>("btn_AddTeamUser").Visible);
            AddPersons("张三", "李四");
            DataGridView users = P<DataGridView>("grd_PatrolUser");
            Assert.Equal(new[] { "张三", "李四" }, users.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["col_User"].Value));
            ClickCell(users, 1);
            Assert.Equal("1", ((DataTable)users.DataSource).Rows[1]["IsChecked"]);
            // A content click in the last column on row 0 removes that row.
            Call(plan, "grd_PatrolUser_CellContentClick", users, new DataGridViewCellEventArgs(users.Columns.Count - 1, 0));
            Assert.Equal(new[] { "李四" }, users.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["col_User"].Value));

            who.SelectedIndex = 2;
            AddPersons("乙班");
            DataGridView teams = P<DataGridView>("grd_PatrolTeam");
            Assert.Equal(new object[] { "乙班" }, teams.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["col_TeamName"].Value));
            string[] offered = null;
            // The handler records the offered team names and closes the dialog without choosing.
            // The team already added is not offered again.
            OnDialog = f => { OnDialog = null; offered = ((DataTable)f.Controls.OfType<DataGridView>().Single().DataSource).Rows.Cast<DataRow>().Select(r => r["Name"].ToString()).ToArray(); f.Close(); };
            PlanClick("btn_AddTeamUser");
            Assert.Equal(new[] { "甲班" }, offered);
        }

        [Fact]
        public void Sections_FromStartWorkAndRest_NextDayMarkTimeLeft_DeleteAndClear()
        {
            OpenPlan();
            P<NumericUpDown>("txt_NotTUTimes").Value = 3;
            // Each section starts work+rest minutes after the one before it: 08:00, then
            // 08:00+60+30 = 09:30, then 11:00. Each ends 60 minutes after it starts.
            AddSections("08:00:00", 60, 30);
            Assert.Equal(new[] { "08:00:00", "09:30:00", "11:00:00" }, Column("col_StartDate"));
            Assert.Equal(new[] { "09:00:00", "10:30:00", "12:00:00" }, Column("col_EndDate"));
            Assert.Equal("剩余 20:00:00 可安排", P<ToolStripLabel>("tlLbl_LastTime").Text);

            P<NumericUpDown>("txt_NotTUTimes").Value = 2;
            AddSections("22:30:00", 60, 60);
            // Of these two sections, the second crosses midnight and is the only one marked as
            // next day.
            Assert.Equal(new[] { "", "", "", "", "√" }, Column("colNextDay"));
            Assert.Equal("剩余 16:30:00 可安排", P<ToolStripLabel>("tlLbl_LastTime").Text);

            P<NumericUpDown>("txt_NotTUTimes").Value = 20;
            AddSections("01:00:00", 60, 0);
            // The request for 20 more sections is refused with the message that no time is left in
            // the day.
            Assert.Equal("一天内已无时间可安排更多时段", Messages.Last());
            Assert.Equal("剩余 00:30:00 可安排", P<ToolStripLabel>("tlLbl_LastTime").Text);

            Sections.CurrentCell = Sections.Rows[0].Cells["col_StartDate"];
            P<ToolStripButton>("tlBtn_Delete").PerformClick();
            // Deleting the current row 0 leaves the 09:30 section first.
            Assert.Equal("09:30:00", Column("col_StartDate")[0]);
            Answers.Enqueue(DialogResult.Yes);
            P<ToolStripButton>("tlBtn_Clear").PerformClick();
            Assert.Empty(Column("col_StartDate"));
            // Clearing needs a Yes answer, and it resets the remaining time to a full day less one
            // second.
            Assert.Equal("剩余 23:59:59 可安排", P<ToolStripLabel>("tlLbl_LastTime").Text);

            P<TabControl>("tabPg_PatrolType").SelectedIndex = 3;
            P<NumericUpDown>("txt_NotTUTimes").Value = 2;
            AddSections("08:00:00", 60, 0);
            // On tab 3 a request for two sections is refused, because that cycle allows one
            // section only.
            Assert.Equal("每N天巡检一次只能有一个时段", Messages.Last());
        }

        [Fact]
        public void Save_WeeklyPlanWithUsersWritesItsRows_RequiredPartsRefused()
        {
            OpenPlan();
            P<TextBox>("txt_PlanName").Text = "白班";
            P<TabControl>("tabPg_PatrolType").SelectedIndex = 1;
            P<CheckBox>("ckb_Friday").Checked = false;
            P<TabControl>("tabPg_PatrolUser").SelectedIndex = 1;
            PlanClick("btn_SavePlanT");
            // Saving is refused until at least one section exists.
            Assert.Equal("请添加计划时段", Messages.Last());
            AddPersons("张三");
            ((DataTable)P<DataGridView>("grd_PatrolUser").DataSource).Rows[0]["PTimes"] = 2;
            AddSections("08:00:00", 60, 0);
            AddPersons("李四");
            // Both sections take the first user as their default inspector.
            Assert.Equal(new object[] { "张三", "张三" }, Sections.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["col_PatrolUser"].FormattedValue));
            //the second section's list, made before 李四 was added, offers him; choosing him there stores his ID
            Sections.CurrentCell = Sections.Rows[1].Cells["col_PatrolUser"];
            // BeginEdit shows the cell's ComboBox. Picking an entry in it and ending the edit
            // stores that entry in the cell.
            Sections.BeginEdit(true);
            ComboBox list = (ComboBox)Sections.EditingControl;
            list.SelectedIndex = list.FindStringExact("李四");
            Sections.EndEdit();
            Assert.Equal("李四", Sections.Rows[1].Cells["col_PatrolUser"].FormattedValue);
            P<NumericUpDown>("txt_AllowErrorTime").Value = 5;
            P<NumericUpDown>("txt_LateErrorTime").Value = 10;
            PlanClick("btn_SavePlanT");

            Assert.True(saved);
            Assert.True(plan.IsDisposed);
            // The weekly tab gives PatrolModel 1, and the user tab gives PatrolUserModel 0.
            Assert.Equal("2|白班|1|5|10|0", Scalar("SELECT RouteID || '|' || PlanName || '|' || PatrolModel || '|' || AllowErrorTime || '|' || LateErrorTime || '|' || PatrolUserModel FROM planinfo"));
            // With Friday unticked, day numbers 1 to 4 are stored.
            Assert.Equal("1,2,3,4", string.Join(",", DbHelperList("SELECT DayNo FROM planpatroldaydetail ORDER BY ID")));
            // Two back-to-back 60-minute sections are stored, since the rest is 0, and both belong
            // to SpecificDayID 1.
            Assert.Equal("1|08:00:00|09:00:00|60,1|09:00:00|10:00:00|60",
                string.Join(",", DbHelperList("SELECT SpecificDayID || '|' || StartTime || '|' || EndTime || '|' || WorkTime FROM plantimesectioninfo ORDER BY ID")));
            // Section 1 has user 1 with PatrolTimes 2, which is the edited PTimes. Section 2 has
            // user 2, picked in the grid, with 1. Orders follow the section order.
            Assert.Equal("1:1:2:1,2:2:1:2", string.Join(",", DbHelperList("SELECT TimeSectionID || ':' || PatrolUserID || ':' || PatrolTimes || ':' || Orders FROM planpatroluserinfo ORDER BY ID")));
        }

        [Fact]
        public void Save_MonthlyPlanWithTeams_DaysRequired_NameUniquePerRoute()
        {
            OpenPlan();
            // A plan with the same name already exists on route 2, so the first save is refused.
            Sql("INSERT INTO planinfo (PlanID, RouteID, PlanName) VALUES (1, 2, '夜班')");
            P<TextBox>("txt_PlanName").Text = "夜班";
            P<TabControl>("tabPg_PatrolType").SelectedIndex = 2;
            P<TabControl>("tabPg_PatrolUser").SelectedIndex = 2;
            AddPersons("甲班");
            AddSections("20:00:00", 120, 0);
            PlanClick("btn_SavePlanT");
            Assert.Equal("该线路已有同名计划", Messages.Last());
            P<TextBox>("txt_PlanName").Text = "月检";
            PlanClick("btn_SavePlanT");
            Assert.Equal("请选择巡检日期", Messages.Last());
            P<CheckBox>("ckb_Date1").Checked = P<CheckBox>("ckb_Date15").Checked = true;
            P<NumericUpDown>("txt_LateErrorTime").Value = 1;
            PlanClick("btn_SavePlanT");

            // The monthly tab gives PatrolModel 2, and the team tab gives PatrolUserModel 2.
            Assert.Equal("2|2", Scalar("SELECT PatrolModel || '|' || PatrolUserModel FROM planinfo WHERE PlanName = '月检'"));
            Assert.Equal("1,15", string.Join(",", DbHelperList("SELECT DayNo FROM planpatroldaydetail ORDER BY ID")));
            // Teams are stored in planpatrolteaminfo, and no user rows are written.
            Assert.Equal("1:1:1:1", Scalar("SELECT TimeSectionID || ':' || PatrolTeamID || ':' || PatrolTimes || ':' || Orders FROM planpatrolteaminfo"));
            Assert.Equal(0, Count("SELECT COUNT(1) FROM planpatroluserinfo"));
        }

        [Fact]
        public void Closing_WithUnsavedWorkAsksFirst()
        {
            OpenPlan();
            P<TextBox>("txt_PlanName").Text = "草稿";
            // The typed name counts as unsaved work. Answering No to the prompt keeps the form
            // open.
            Answers.Enqueue(DialogResult.No);
            PlanClick("btn_CancelPlanT");
            Assert.Equal("计划尚未保存，确定关闭吗？", Messages.Last());
            Assert.False(plan.IsDisposed);
            // No answer is queued for the second cancel, and it disposes the form without writing
            // any plan.
            PlanClick("btn_CancelPlanT");
            Assert.True(plan.IsDisposed);
            Assert.Equal(0, Count("SELECT COUNT(1) FROM planinfo"));
        }
    }
}
