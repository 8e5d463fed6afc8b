/*
 * Builds a new patrol plan for one route: name, start date and error tolerances, a patrol cycle
 * chosen by tab, an optional list of users or teams with repeat counts, and a grid of daily time
 * sections. Adding sections walks an expanded patroller list, placing each section after the
 * previous one's work and rest minutes until a 24-hour day is full. Each section row keeps [work,
 * rest] in its Tag, read by UsedMinutes, ShowLastTime and saving. Saving validates the inputs,
 * writes the plan, its patrol days, sections and each section's user or team assignment through
 * the BLL classes, then raises eventUpdPlanData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PatrolCS.Resource.Plan;

namespace PatrolCS
{
    /// <summary>
    /// 添加计划：计划名称、起始日期和误差，巡检周期，巡检人员（不指定、指定人员、指定班组）及时段
    /// </summary>
    public partial class frm_PlanOpeT
    {
        /// <summary>
        /// 计划已保存
        /// </summary>
        public event UpdPlanData eventUpdPlanData;
        /// <summary>
        /// Route the plan belongs to; used for the duplicate-name check and stored in the new plan.
        /// </summary>
        private readonly int RouteID;
        /// <summary>
        /// Set only after a successful save, so FormClosing then closes without asking.
        /// </summary>
        private bool IsSaved = false;
        /// <summary>
        /// Backing tables for the user and team grids; all their columns are strings, so IsChecked
        /// is compared with "1" and PTimes is parsed before use.
        /// </summary>
        private DataTable dtPatrolUser = new DataTable();
        private DataTable dtPatrolTeam = new DataTable();

        /// <param name="RouteID">计划所属线路</param>
        public frm_PlanOpeT(int RouteID)
        {
            InitializeComponent();
            this.RouteID = RouteID;
            // These column names are the keys read by the add, move, delete, section and save
            // code; IsChecked holds "0" or "1".
            foreach (string column in new[] { "IsChecked", "UserName", "ID", "PTimes" }) dtPatrolUser.Columns.Add(column);
            foreach (string column in new[] { "IsChecked", "ID", "TeamName", "PTimes" }) dtPatrolTeam.Columns.Add(column);
            // With column generation off, only the grids' own designed columns show instead of one
            // per table column.
            grd_PatrolUser.AutoGenerateColumns = grd_PatrolTeam.AutoGenerateColumns = false;
            grd_PatrolUser.DataSource = dtPatrolUser;
            grd_PatrolTeam.DataSource = dtPatrolTeam;
            // Matches the ID/Name table that BindSectionUsers builds for the section dropdown.
            col_PatrolUser.DisplayMember = "Name";
            col_PatrolUser.ValueMember = "ID";
            // Data errors in the section grid, such as a cell value not found in the dropdown
            // list, are swallowed instead of thrown.
            grd_DateBetween.DataError += (s, e) => e.ThrowException = false;
            // The two handlers translate between the IDs stored in the dropdown cells and the
            // names the user sees.
            grd_DateBetween.CellFormatting += grd_DateBetween_CellFormatting;
            grd_DateBetween.CellValueChanged += grd_DateBetween_CellValueChanged;
        }

        #region 初始化

        /// <summary>
        /// Runs after the form is displayed; sizes come from pnl_PatrolType and the tab strip at
        /// this point, then both tab handlers apply the initial selections and the info labels are
        /// filled.
        /// </summary>
        private void frm_PlanOpeT_Shown(object sender, EventArgs e)
        {
            //周期的各选择组放在周期页签下
            foreach (Control grb in new Control[] { grb_Week, grb_DateSelect, grb_PatrolDays, lbl_PatrolModel })
            {
                // All four share one spot directly below the tab strip;
                // tabPg_PatrolType_SelectedIndexChanged makes at most one group box visible at a
                // time, and the label keeps its own size.
                grb.Location = new Point(0, tabPg_PatrolType.Bottom);
                if (grb != lbl_PatrolModel) grb.Size = new Size(pnl_PatrolType.Width, pnl_PatrolType.Height - tabPg_PatrolType.Bottom);
            }
            // Calling the handlers directly applies the default tabs; the second also clears
            // sections and binds the empty dropdown list.
            tabPg_PatrolType_SelectedIndexChanged(tabPg_PatrolType, EventArgs.Empty);
            tabPg_PatrolUser_SelectedIndexChanged(tabPg_PatrolUser, EventArgs.Empty);
            ShowErrorInfo();
            ShowLastTime();
        }

        private void tabPg_PatrolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab index is the cycle mode later saved as PatrolModel: 1 weekdays, 2 dates in
            // the month, 3 every N days, while 0 and 4 need no choice and only show the label.
            int _Model = tabPg_PatrolType.SelectedIndex;
            lbl_PatrolModel.Visible = _Model == 0 || _Model == 4;
            grb_Week.Visible = _Model == 1;
            grb_DateSelect.Visible = _Model == 2;
            grb_PatrolDays.Visible = _Model == 3;
            tlLbl_ModelType.Text = tabPg_PatrolType.SelectedTab.Text;
            lbl_PatrolModel.Text = string.Format(PublicCS.GetControlTxt("Plan", "PatrolModel"), tabPg_PatrolType.SelectedTab.Text);
            //每N天巡检一次只有一个时段
            if (_Model == 3 && grd_DateBetween.Rows.Count > 1) ClearSections();
            // Every section row shows the current cycle name, so switching tabs relabels existing
            // rows.
            foreach (DataGridViewRow row in grd_DateBetween.Rows) row.Cells[col_Week.Name].Value = tlLbl_ModelType.Text;
        }

        private void tabPg_PatrolUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 has no named patrollers, so nothing can be added. Any tab change clears the
            // sections, since their assigned IDs belong to the previous user or team table.
            btn_AddTeamUser.Visible = tabPg_PatrolUser.SelectedIndex != 0;
            ClearSections();
        }

        #endregion

        #region 误差

        private void txt_AllowErrorTime_ValueChanged(object sender, EventArgs e)
        {
            ShowErrorInfo();
        }

        private void txt_LateErrorTime_ValueChanged(object sender, EventArgs e)
        {
            ShowErrorInfo();
        }

        private void ShowErrorInfo()
        {
            // The resource text takes the allowed and late minutes as its two placeholders.
            lbl_TsInfo.Text = string.Format(PublicCS.GetControlTxt("Plan", "ErrorInfo"), txt_AllowErrorTime.Value, txt_LateErrorTime.Value);
        }

        /// <summary>
        /// Validation runs only when focus leaves either tolerance box, not on each step of the
        /// value.
        /// </summary>
        private void txt_AllowErrorTime_Leave(object sender, EventArgs e)
        {
            CheckErrorTime();
        }

        private void txt_LateErrorTime_Leave(object sender, EventArgs e)
        {
            CheckErrorTime();
        }

        /// <summary>
        /// 误点误差必须大于允许误差
        /// </summary>
        private bool CheckErrorTime()
        {
            // Late tolerance must be strictly greater, so equal values fail. On failure it is
            // raised to allowed + 1, capped at the box maximum; e.g. allowed 5 and late 3 becomes
            // late 6.
            if (txt_LateErrorTime.Value > txt_AllowErrorTime.Value) return true;
            PublicCS.MessageError(PublicCS.GetControlTxt("Plan", "LateMoreThanAllow"));
            txt_LateErrorTime.Value = Math.Min(txt_AllowErrorTime.Value + 1, txt_LateErrorTime.Maximum);
            return false;
        }

        #endregion

        #region 日期选择

        private void SetDates(Func<int, bool> IsChecked)
        {
            // Looks up ckb_Date1 to ckb_Date31 by name among grb_DateSelect's direct children, so
            // all 31 boxes must stay there under those names.
            for (int day = 1; day <= 31; day++)
                ((CheckBox)grb_DateSelect.Controls["ckb_Date" + day]).Checked = IsChecked(day);
        }

        private void btn_AllSelected_Click(object sender, EventArgs e)
        {
            SetDates(day => true);
        }

        private void btn_PairageSelected_Click(object sender, EventArgs e)
        {
            // Even days: 2, 4, ... 30.
            SetDates(day => day % 2 == 0);
        }

        private void btn_SingSelected_Click(object sender, EventArgs e)
        {
            // Odd days: 1, 3, ... 31.
            SetDates(day => day % 2 == 1);
        }

        private void btn_AllNotSelected_Click(object sender, EventArgs e)
        {
            SetDates(day => false);
        }

        #endregion

        #region 巡检人员

        /// <summary>
        /// 当前页签的人员或班组表格（不指定人员时为null）
        /// </summary>
        private DataGridView PatrolGrid { get { return tabPg_PatrolUser.SelectedIndex == 1 ? grd_PatrolUser : tabPg_PatrolUser.SelectedIndex == 2 ? grd_PatrolTeam : null; } }

        private void btn_AddTeamUser_Click(object sender, EventArgs e)
        {
            // Does nothing on the no-patroller tab. The IDs already in the table go to the picker,
            // and the first argument says whether teams or users are listed.
            DataGridView grd = PatrolGrid;
            if (grd == null) return;
            DataTable dt = (DataTable)grd.DataSource;
            using (frm_SelectPatrolUser frm = new frm_SelectPatrolUser(grd == grd_PatrolTeam, dt.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()).ToList()))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                foreach (DataRow row in frm.SelectedRows)
                {
                    DataRow drNew = dt.NewRow();
                    // New entries start unchecked with one consecutive patrol; the picker's Name
                    // goes to TeamName or UserName depending on the grid.
                    drNew["IsChecked"] = "0";
                    drNew[grd == grd_PatrolTeam ? "TeamName" : "UserName"] = row["Name"];
                    drNew["ID"] = row["ID"];
                    drNew["PTimes"] = 1;
                    dt.Rows.Add(drNew);
                }
            }
            // Reached only after OK; refreshes the section dropdown so the new entries can be
            // chosen.
            BindSectionUsers();
        }

        private void grd_PatrolUser_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grd = sender as DataGridView;
            // Header clicks arrive with RowIndex -1.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 0)
            {
                // Commits the checkbox at once so the move and edit buttons already see the new
                // IsChecked value.
                grd.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            else if (e.ColumnIndex == grd.Columns.Count - 1)
            {
                //删除人员或班组，其负责的时段不再有巡检人员
                string _ID = grd.Rows[e.RowIndex].Cells[grd == grd_PatrolTeam ? col_TeamID.Name : col_ID.Name].Value.ToString();
                ((DataTable)grd.DataSource).Rows.RemoveAt(e.RowIndex);
                // Sections assigned to the removed ID lose both the shown user and the stored ID,
                // so saving rejects them with SectionWithoutUser until someone else is chosen.
                foreach (DataGridViewRow row in grd_DateBetween.Rows)
                {
                    if (Convert.ToString(row.Cells[col_UserTeamID.Name].Value) == _ID)
                        row.Cells[col_PatrolUser.Name].Value = row.Cells[col_UserTeamID.Name].Value = null;
                }
                // Rebuilt after removal so the dropdown no longer offers the deleted entry.
                BindSectionUsers();
            }
        }

        /// <summary>
        /// 时段的巡检人员下拉列表
        /// </summary>
        private void BindSectionUsers()
        {
            // A fresh table on each call; on the no-patroller tab it stays empty, so the dropdown
            // offers nothing.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Name");
            if (PatrolGrid != null)
            {
                foreach (DataRow row in ((DataTable)PatrolGrid.DataSource).Rows)
                    dt.Rows.Add(row["ID"], row[PatrolGrid == grd_PatrolTeam ? "TeamName" : "UserName"]);
            }
            col_PatrolUser.DataSource = dt;
            //已有时段的下拉列表也换成当前人员（Mono的单元格保留创建时的列表）
            foreach (DataGridViewRow row in grd_DateBetween.Rows)
                ((DataGridViewComboBoxCell)row.Cells[col_PatrolUser.Name]).DataSource = dt;
        }

        /// <summary>
        /// 时段的巡检人员（值为ID）显示其名称（Mono的下拉单元格不按DisplayMember显示）
        /// </summary>
        private void grd_DateBetween_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the user column with a value and a bound list is translated; anything else is
            // shown unchanged.
            if (e.ColumnIndex != col_PatrolUser.Index || e.Value == null || col_PatrolUser.DataSource == null) return;
            // Single quotes are doubled to keep the DataTable filter literal valid; e.g. ID 12
            // gives the filter ID = '12'.
            DataRow[] dr = ((DataTable)col_PatrolUser.DataSource).Select("ID = '" + e.Value.ToString().Replace("'", "''") + "'");
            // An ID not in the current list is shown as it is.
            if (dr.Length == 0) return;
            e.Value = dr[0]["Name"];
            e.FormattingApplied = true;
        }

        /// <summary>
        /// 在列表中选择的巡检人员存为其ID（Mono的下拉单元格提交显示的名称）
        /// </summary>
        private void grd_DateBetween_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != col_PatrolUser.Index || col_PatrolUser.DataSource == null) return;
            DataGridViewRow row = grd_DateBetween.Rows[e.RowIndex];
            // The committed value is looked up as a name; when two entries share a name, the first
            // one's ID is taken.
            DataRow[] dr = ((DataTable)col_PatrolUser.DataSource).Select("Name = '" + Convert.ToString(row.Cells[e.ColumnIndex].Value).Replace("'", "''") + "'");
            // Both the dropdown cell and col_UserTeamID get the ID; deleting a user or team
            // matches on col_UserTeamID.
            if (dr.Length > 0)
                row.Cells[col_PatrolUser.Name].Value = row.Cells[col_UserTeamID.Name].Value = dr[0]["ID"];
        }

        /// <summary>
        /// 勾选的人员（班组）上移(-1)或下移(1)
        /// </summary>
        private void MovePatrolUser(int Step)
        {
            DataGridView grd = PatrolGrid;
            if (grd == null) return;
            // Commits a pending checkbox edit before IsChecked is read.
            grd.EndEdit();
            DataTable dt = (DataTable)grd.DataSource;
            // Indexes of the checked rows in ascending order.
            List<int> lst = Enumerable.Range(0, dt.Rows.Count).Where(i => dt.Rows[i]["IsChecked"].ToString() == "1").ToList();
            if (Step > 0) lst.Reverse();
            // Moving down walks from the bottom so adjacent checked rows move as a block in their
            // order; e.g. [X, A, B, Y] with A and B checked moving up becomes [A, B, X, Y].
            foreach (int i in lst)
            {
                // If the first row to move is already at the top (up) or bottom (down), the method
                // returns and nothing moves; e.g. checked rows 0 and 2 moving up leave every row
                // in place.
                if (i + Step < 0 || i + Step >= dt.Rows.Count) return;
                // Swaps whole row contents rather than DataRow objects, so the checked mark
                // travels with its data.
                object[] obj = dt.Rows[i].ItemArray;
                dt.Rows[i].ItemArray = dt.Rows[i + Step].ItemArray;
                dt.Rows[i + Step].ItemArray = obj;
            }
        }

        private void tlBtn_MoveUp_Click(object sender, EventArgs e)
        {
            MovePatrolUser(-1);
        }

        private void tlBtn_MoveDown_Click(object sender, EventArgs e)
        {
            MovePatrolUser(1);
        }

        /// <summary>
        /// 编辑勾选人员的连续巡检次数
        /// </summary>
        private void tlBtn_EditPatrolTime_Click(object sender, EventArgs e)
        {
            DataGridView grd = PatrolGrid;
            // The first checked row in grid order is taken; with none checked, or on the
            // no-patroller tab, nothing happens.
            DataGridViewRow row = grd == null ? null : grd.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[0].Value) == "1");
            if (row == null) return;
            // Opens the repeat-count cell for editing, using the user or team column to match the
            // grid.
            grd.CurrentCell = row.Cells[grd == grd_PatrolTeam ? col_TeamTimes.Name : col_PatrolTime.Name];
            grd.BeginEdit(true);
        }

        #endregion

        #region 时段

        /// <summary>
        /// 按开始时间、工作和休息时间依次生成时段：不指定人员时生成巡检次数个，否则按人员顺序每人生成其连续巡检次数个；一天内安排不下的不再生成
        /// </summary>
        private void btn_DateAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits pending grid edits so PTimes values just typed are counted.
                grd_PatrolUser.EndEdit();
                grd_PatrolTeam.EndEdit();
                // One entry per section to create, holding the user or team ID as Key, null when
                // no one is assigned; Value stays null.
                List<KeyValuePair<string, string>> lstUser = new List<KeyValuePair<string, string>>();
                if (PatrolGrid == null)
                {
                    // Without named patrollers, txt_NotTUTimes sections are made with no owner.
                    for (int i = 0; i < txt_NotTUTimes.Value; i++) lstUser.Add(new KeyValuePair<string, string>(null, null));
                }
                else
                {
                    // Each entry is repeated PTimes times in table order; e.g. A with 2 and B with
                    // 1 gives A, A, B.
                    foreach (DataRow row in ((DataTable)PatrolGrid.DataSource).Rows)
                        for (int i = 0; i < int.Parse(row["PTimes"].ToString()); i++)
                            lstUser.Add(new KeyValuePair<string, string>(row["ID"].ToString(), null));
                    // An empty table, or one whose PTimes are all 0, gives no sections and is
                    // refused.
                    if (lstUser.Count == 0)
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Plan", "AddPatrolUser"));
                        return;
                    }
                }
                int _Work = (int)txt_WorkMinute.Value, _Rest = (int)txt_RestMinute.Value;
                if (_Work <= 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Plan", "WorkTimeEmpty"));
                    return;
                }
                // Every N days allows one section in total, counting those already in the grid;
                // e.g. one existing row plus one new section is refused.
                if (tabPg_PatrolType.SelectedIndex == 3 && grd_DateBetween.Rows.Count + lstUser.Count > 1)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Plan", "PatrolDaysOneSection"));
                    return;
                }
                // Each click starts again from the picker's time of day, not after the last
                // existing row; anchoring on today lets AddMinutes roll past midnight.
                DateTime _Start = DateTime.Today.Add(dtTime_StartDate.Value.TimeOfDay);
                foreach (KeyValuePair<string, string> user in lstUser)
                {
                    // Checked before every section against the whole grid, so part of a batch can
                    // be added before the day runs out; e.g. work 600 and rest 60 fits two
                    // sections (1260 used), while a third would reach 1860 > 1440.
                    if (UsedMinutes() + _Work > 24 * 60)
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Plan", "NoTimeLeft"));
                        break;
                    }
                    int index = grd_DateBetween.Rows.Add();
                    DataGridViewRow row = grd_DateBetween.Rows[index];
                    row.Cells[col_Week.Name].Value = tlLbl_ModelType.Text;
                    // Times are stored as HH:mm:ss strings without a date, so a section crossing
                    // midnight shows an end earlier than its start.
                    row.Cells[col_StartDate.Name].Value = _Start.ToString("HH:mm:ss");
                    row.Cells[col_EndDate.Name].Value = _Start.AddMinutes(_Work).ToString("HH:mm:ss");
                    row.Cells[col_PatrolUser.Name].Value = row.Cells[col_UserTeamID.Name].Value = user.Key;
                    // Tag keeps [work, rest] minutes for UsedMinutes and for saving.
                    row.Tag = new int[] { _Work, _Rest };
                    // The next section begins after this one's work plus rest; e.g. 08:00 with 30
                    // and 10 gives 08:00-08:30, then 08:40-09:10.
                    _Start = _Start.AddMinutes(_Work + _Rest);
                }
                ShowLastTime();
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        /// <summary>
        /// 已安排的分钟数：各时段的工作时间，最后一个时段之前的休息时间
        /// </summary>
        private int UsedMinutes()
        {
            // Relies on every row carrying the int[] Tag set when it was added.
            int[][] times = grd_DateBetween.Rows.Cast<DataGridViewRow>().Select(r => (int[])r.Tag).ToArray();
            // Rest after the last section is not counted; e.g. two sections of 30 work and 10 rest
            // give 80 - 10 = 70.
            return times.Sum(t => t[0] + t[1]) - (times.Length > 0 ? times.Last()[1] : 0);
        }

        /// <summary>
        /// 刷新次日标记和剩余可安排时间：开始时间早于第一个时段开始时间，或结束时间不晚于开始时间的时段在次日
        /// </summary>
        private void ShowLastTime()
        {
            // Empty when there are no rows, in which case the loop below does not run.
            string _First = grd_DateBetween.Rows.Count > 0 ? grd_DateBetween.Rows[0].Cells[col_StartDate.Name].Value.ToString() : "";
            foreach (DataGridViewRow row in grd_DateBetween.Rows)
            {
                string _Start = row.Cells[col_StartDate.Name].Value.ToString(), _End = row.Cells[col_EndDate.Name].Value.ToString();
                // Ordinal comparison works because all times are zero-padded 24-hour strings; e.g.
                // with first 22:00:00, a row 23:40:00-00:10:00 is next day because its end is not
                // after its start, and a row starting 00:20:00 because it sorts before 22:00:00.
                row.Cells[colNextDay.Name].Value = string.CompareOrdinal(_Start, _First) < 0 || string.CompareOrdinal(_End, _Start) <= 0 ? "√" : "";
            }
            // With nothing scheduled this is a full 24 hours, which the hh format would print as
            // 00, so 23:59:59 is shown instead.
            TimeSpan _Left = TimeSpan.FromMinutes(24 * 60 - UsedMinutes());
            tlLbl_LastTime.Text = string.Format(PublicCS.GetControlTxt("Plan", "LastTime"), _Left.TotalMinutes >= 24 * 60 ? "23:59:59" : _Left.ToString(@"hh\:mm\:ss"));
        }

        private void tlBtn_Delete_Click(object sender, EventArgs e)
        {
            if (grd_DateBetween.CurrentRow == null) return;
            // Removes only the current row; later rows keep their times while the remaining
            // minutes are recounted.
            grd_DateBetween.Rows.Remove(grd_DateBetween.CurrentRow);
            ShowLastTime();
        }

        private void tlBtn_Clear_Click(object sender, EventArgs e)
        {
            // Asks for confirmation only when there is something to clear.
            if (grd_DateBetween.Rows.Count > 0 && PublicCS.MessageYesNo(PublicCS.GetControlTxt("Plan", "SureClearSection")))
                ClearSections();
        }

        private void ClearSections()
        {
            // Clearing also rebinds the dropdown to the current patroller grid and resets the
            // remaining-time label.
            grd_DateBetween.Rows.Clear();
            BindSectionUsers();
            ShowLastTime();
        }

        /// <summary>
        /// 插入时段（同添加计划时段）或编辑当前时段的巡检人员
        /// </summary>
        private void tlBtn_Add_Click(object sender, EventArgs e)
        {
            // Serves both the add and edit buttons, told apart by sender.
            if (sender == tlBtn_Edit && grd_DateBetween.CurrentRow != null)
            {
                grd_DateBetween.CurrentCell = grd_DateBetween.CurrentRow.Cells[col_PatrolUser.Name];
                // Opens the current row's user dropdown for editing.
                grd_DateBetween.BeginEdit(true);
            }
            else
                btn_DateAdd_Click(sender, e);
        }

        #endregion

        #region 行号

        private void DrawRowNumber(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grd = sender as DataGridView;
            // Draws the 1-based row index 3 pixels in from the row's top-left corner, in the
            // grid's cell font and row header text colour.
            e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), grd.DefaultCellStyle.Font, new SolidBrush(grd.RowHeadersDefaultCellStyle.ForeColor),
                e.RowBounds.Location.X + 3, e.RowBounds.Location.Y + 3);
        }

        private void grd_DateBetween_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DrawRowNumber(sender, e);
        }

        private void grd_PatrolUser_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DrawRowNumber(sender, e);
        }

        private void grd_PatrolTeam_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DrawRowNumber(sender, e);
        }

        #endregion

        #region 保存

        /// <summary>
        /// 巡检日：每周为勾选的星期(1-7)，每月为勾选的日期，每N天为N，每天和一月一次为0
        /// </summary>
        private List<int> PatrolDays()
        {
            // Keyed on the same tab index that is saved as PatrolModel.
            switch (tabPg_PatrolType.SelectedIndex)
            {
                case 1:
                    // Each weekday box's Tag holds its day number; the result is sorted ascending.
                    return grb_Week.Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => int.Parse(c.Tag.ToString())).OrderBy(d => d).ToList();
                case 2:
                    // Uses the same name lookup as SetDates.
                    return Enumerable.Range(1, 31).Where(d => ((CheckBox)grb_DateSelect.Controls["ckb_Date" + d]).Checked).ToList();
                case 3:
                    return new List<int> { (int)txt_PatrolDays.Value };
                default:
                    // Any other index, 0 and 4 included, gives the single day 0, so the
                    // SelectPatrolDay check can only fail on tabs 1 and 2.
                    return new List<int> { 0 };
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a pending dropdown edit so its value is seen by the checks below.
                grd_DateBetween.EndEdit();
                string _PlanName = txt_PlanName.Text.Trim();
                List<int> lstDay = PatrolDays();
                // Checks run in order and the first failure picks the message key; the name-exists
                // check queries the data layer before the later checks run.
                string _Refused = _PlanName == "" ? "PlanNameEmpty"
                    : new BLL.planinfo().Exists(RouteID, _PlanName) ? "PlanNameExists"
                    : lstDay.Count == 0 ? "SelectPatrolDay"
                    : grd_DateBetween.Rows.Count == 0 ? "AddTimeSection"
                    : PatrolGrid != null && grd_DateBetween.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[col_PatrolUser.Name].Value == null) ? "SectionWithoutUser"
                    : null;
                if (_Refused != null)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Plan", _Refused));
                    return;
                }
                // The tolerance check runs last and also corrects the late value when it fails.
                if (!CheckErrorTime()) return;

                Model.planinfo plan = new Model.planinfo();
                // The value GetMaxID returns is used directly as the new plan's ID; the later ID
                // counters start the same way.
                plan.PlanID = new BLL.planinfo().GetMaxID();
                plan.RouteID = RouteID;
                plan.PlanName = _PlanName;
                plan.StartDate = dtTime_BeginDate.Value.Date;
                // The end date is fixed; only the start date comes from the form.
                plan.EndDate = new DateTime(2099, 12, 31, 23, 59, 59);
                plan.PatrolModel = tabPg_PatrolType.SelectedIndex;
                plan.AllowErrorTime = (int)txt_AllowErrorTime.Value;
                plan.LateErrorTime = (int)txt_LateErrorTime.Value;
                //巡检人员方式：0 指定人员，1 不指定人员，2 指定班组
                plan.PatrolUserModel = new[] { 1, 0, 2 }[tabPg_PatrolUser.SelectedIndex];
                // A failed plan insert jumps to the catch and shows SaveFailure.
                if (!new BLL.planinfo().Add(plan)) throw new InvalidOperationException();

                //时段属于第一个巡检日
                BLL.planpatroldaydetail bllDay = new BLL.planpatroldaydetail();
                // Day IDs are consecutive from the first one; _FirstDayID keeps the first for the
                // sections.
                int _DayID = bllDay.GetMaxID(), _FirstDayID = _DayID;
                foreach (int day in lstDay)
                {
                    bllDay.Add(new Model.planpatroldaydetail { ID = _DayID++, PlanID = plan.PlanID, DayNo = day });
                }
                BLL.plantimesectioninfo bllSection = new BLL.plantimesectioninfo();
                BLL.planpatroluserinfo bllUser = new BLL.planpatroluserinfo();
                BLL.planpatrolteaminfo bllTeam = new BLL.planpatrolteaminfo();
                // Section IDs advance once per row; user and team IDs advance only when an
                // assignment row is written.
                int _SectionID = bllSection.GetMaxID(), _UserID = bllUser.GetMaxID(), _TeamID = bllTeam.GetMaxID();
                foreach (DataGridViewRow row in grd_DateBetween.Rows)
                {
                    // The [work, rest] pair stored when the section was created.
                    int[] times = (int[])row.Tag;
                    bllSection.Add(new Model.plantimesectioninfo { ID = _SectionID, PlanID = plan.PlanID, SpecificDayID = _FirstDayID, StartTime = row.Cells[col_StartDate.Name].Value.ToString(), EndTime = row.Cells[col_EndDate.Name].Value.ToString(), WorkTime = times[0], RestTime = times[1] });
                    if (PatrolGrid != null)
                    {
                        DataTable dt = (DataTable)PatrolGrid.DataSource;
                        // Finds the patroller whose ID the section holds; Orders is its 1-based
                        // position in the table and PatrolTimes its current PTimes.
                        DataRow person = dt.Select("ID = '" + row.Cells[col_PatrolUser.Name].Value + "'")[0];
                        int _PatrolID = int.Parse(person["ID"].ToString()), _Times = int.Parse(person["PTimes"].ToString()), _Orders = dt.Rows.IndexOf(person) + 1;
                        // The grid picks the target: users go to planpatroluserinfo, teams to
                        // planpatrolteaminfo, both linked to this section's ID.
                        if (PatrolGrid == grd_PatrolUser)
                            bllUser.Add(new Model.planpatroluserinfo { ID = _UserID++, PlanID = plan.PlanID, TimeSectionID = _SectionID, PatrolUserID = _PatrolID, PatrolTimes = _Times, Orders = _Orders });
                        else
                            bllTeam.Add(new Model.planpatrolteaminfo { ID = _TeamID++, PlanID = plan.PlanID, TimeSectionID = _SectionID, PatrolTeamID = _PatrolID, PatrolTimes = _Times, Orders = _Orders });
                    }
                    _SectionID++;
                }
                // Set before Close so FormClosing lets the form close without asking.
                IsSaved = true;
                PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                // Raised only after the plan and all its rows were written.
                if (eventUpdPlanData != null)
                    eventUpdPlanData();
                // Gives a modal caller the OK result before closing.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SaveFailure"));
            }
        }

        private void btn_NextThree_Click(object sender, EventArgs e)
        {
            // Saves exactly as the save button does.
            btn_Save_Click(sender, e);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 有未保存的内容时确认后再关闭
        /// </summary>
        private void frm_PlanOpeT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any typed name, section, user or team counts as unsaved work.
            bool _HasWork = txt_PlanName.Text.Trim() != "" || grd_DateBetween.Rows.Count > 0 || dtPatrolUser.Rows.Count > 0 || dtPatrolTeam.Rows.Count > 0;
            // Closing is cancelled only when the user declines the prompt.
            if (!IsSaved && _HasWork && !PublicCS.MessageYesNo(PublicCS.GetControlTxt("Plan", "NotSaveIsClose")))
                e.Cancel = true;
        }

        #endregion

        private System.Windows.Forms.Panel pnl_Main;
        private System.Windows.Forms.Label lbl_TsInfo;
        private System.Windows.Forms.Button btn_NextThree;
        private System.Windows.Forms.Button btn_SavePlanT;
        private System.Windows.Forms.Button btn_CancelPlanT;
        private System.Windows.Forms.GroupBox grb_Model;
        private System.Windows.Forms.DataGridView grd_DateBetween;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Week;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Days;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_StartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_EndDate;
        /// <summary>
        /// Dropdown of each section's user or team; its list comes from BindSectionUsers and its
        /// cells store IDs.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn col_PatrolUser;
        /// <summary>
        /// Holds the same ID as the dropdown; deleting a user or team matches against this column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn col_UserTeamID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNextDay;
        private System.Windows.Forms.ToolStrip tls_ModelOpe;
        private System.Windows.Forms.ToolStripLabel tlLbl_Model;
        private System.Windows.Forms.ToolStripLabel tlLbl_ModelType;
        private System.Windows.Forms.ToolStripButton tlBtn_Delete;
        private System.Windows.Forms.ToolStripButton tlBtn_Edit;
        private System.Windows.Forms.ToolStripButton tlBtn_Add;
        private System.Windows.Forms.ToolStripButton tlBtn_Clear;
        private System.Windows.Forms.ToolStripLabel tlLbl_LastTime;
        private System.Windows.Forms.GroupBox grb_BindUser;
        private System.Windows.Forms.ToolStrip tls_PatrolUserOpe;
        private System.Windows.Forms.ToolStripButton tlBtn_MoveUp;
        private System.Windows.Forms.ToolStripButton tlBtn_MoveDown;
        private System.Windows.Forms.ToolStripButton tlBtn_EditPatrolTime;
        private System.Windows.Forms.DataGridView grd_PatrolUser;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_User;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_PatrolTime;
        private System.Windows.Forms.DataGridViewButtonColumn col_Delete;
        private System.Windows.Forms.GroupBox grb_DateBetween;
        private System.Windows.Forms.Label lbl_Rest_Minute;
        private System.Windows.Forms.Label lbl_Work_Minute;
        private System.Windows.Forms.Label lbl_RestMinute;
        private System.Windows.Forms.NumericUpDown txt_RestMinute;
        private System.Windows.Forms.NumericUpDown txt_WorkMinute;
        private System.Windows.Forms.Label lbl_WorkMinute;
        private System.Windows.Forms.DateTimePicker dtTime_EndDate;
        private System.Windows.Forms.Label lbl_EndDate;
        private System.Windows.Forms.DateTimePicker dtTime_StartDate;
        private System.Windows.Forms.Label lbl_StartDate;
        private System.Windows.Forms.Button btn_DateAdd;
        private System.Windows.Forms.Panel pnl_PatrolType;
        private System.Windows.Forms.GroupBox grb_DateSelect;
        /// <summary>
        /// ckb_Date1 to ckb_Date31 are found by name in SetDates and PatrolDays, so renaming any of
        /// them breaks both.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_Date1;
        private System.Windows.Forms.CheckBox ckb_Date2;
        private System.Windows.Forms.CheckBox ckb_Date3;
        private System.Windows.Forms.CheckBox ckb_Date4;
        private System.Windows.Forms.CheckBox ckb_Date5;
        private System.Windows.Forms.CheckBox ckb_Date6;
        private System.Windows.Forms.CheckBox ckb_Date7;
        private System.Windows.Forms.CheckBox ckb_Date8;
        private System.Windows.Forms.CheckBox ckb_Date9;
        private System.Windows.Forms.CheckBox ckb_Date10;
        private System.Windows.Forms.CheckBox ckb_Date11;
        private System.Windows.Forms.CheckBox ckb_Date12;
        private System.Windows.Forms.CheckBox ckb_Date13;
        private System.Windows.Forms.CheckBox ckb_Date14;
        private System.Windows.Forms.CheckBox ckb_Date15;
        private System.Windows.Forms.CheckBox ckb_Date16;
        private System.Windows.Forms.CheckBox ckb_Date17;
        private System.Windows.Forms.CheckBox ckb_Date18;
        private System.Windows.Forms.CheckBox ckb_Date19;
        private System.Windows.Forms.CheckBox ckb_Date20;
        private System.Windows.Forms.CheckBox ckb_Date21;
        private System.Windows.Forms.CheckBox ckb_Date22;
        private System.Windows.Forms.CheckBox ckb_Date23;
        private System.Windows.Forms.CheckBox ckb_Date24;
        private System.Windows.Forms.CheckBox ckb_Date25;
        private System.Windows.Forms.CheckBox ckb_Date26;
        private System.Windows.Forms.CheckBox ckb_Date27;
        private System.Windows.Forms.CheckBox ckb_Date28;
        private System.Windows.Forms.CheckBox ckb_Date29;
        private System.Windows.Forms.CheckBox ckb_Date30;
        private System.Windows.Forms.CheckBox ckb_Date31;
        private System.Windows.Forms.Button btn_AllNotSelected;
        private System.Windows.Forms.Button btn_SingSelected;
        private System.Windows.Forms.Button btn_PairageSelected;
        private System.Windows.Forms.Button btn_AllSelected;
        private System.Windows.Forms.GroupBox grb_PatrolDays;
        private System.Windows.Forms.NumericUpDown txt_PatrolDays;
        private System.Windows.Forms.Label lbl_PatrolDays;
        private System.Windows.Forms.Label lbl_PatrolModel;
        private System.Windows.Forms.GroupBox grb_Week;
        /// <summary>
        /// Each weekday box's Tag must hold a number, since PatrolDays parses it.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_Sunday;
        private System.Windows.Forms.CheckBox ckb_Monday;
        private System.Windows.Forms.CheckBox ckb_Tuesday;
        private System.Windows.Forms.CheckBox ckb_Wednesday;
        private System.Windows.Forms.CheckBox ckb_Thursday;
        private System.Windows.Forms.CheckBox ckb_Friday;
        private System.Windows.Forms.CheckBox ckb_Saturday;
        /// <summary>
        /// Its SelectedIndex is saved as PatrolModel and chooses which cycle group box shows.
        /// </summary>
        private System.Windows.Forms.TabControl tabPg_PatrolType;
        private System.Windows.Forms.TabPage pg_EveryDay;
        private System.Windows.Forms.TabPage pg_Week;
        private System.Windows.Forms.TabPage pg_Month;
        private System.Windows.Forms.TabPage pg_Days;
        private System.Windows.Forms.GroupBox grb_BaseInfo;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lbl_PlanName_BZ;
        private System.Windows.Forms.NumericUpDown txt_LateErrorTime;
        private System.Windows.Forms.Label lbl_LateErrorTime;
        private System.Windows.Forms.NumericUpDown txt_AllowErrorTime;
        private System.Windows.Forms.Label lbl_AllowErrorTime;
        private System.Windows.Forms.DateTimePicker dtTime_BeginDate;
        private System.Windows.Forms.Label lbl_BeginDate;
        private System.Windows.Forms.TextBox txt_PlanName;
        private System.Windows.Forms.Label lbl_PlanName;
        private System.Windows.Forms.Panel pnl_Time;
        private System.Windows.Forms.Panel pnl_Left;
        private System.Windows.Forms.Panel pnl_PatrolUser;
        private System.Windows.Forms.Button btn_AddTeamUser;
        /// <summary>
        /// Index 0 is no named patrollers, 1 users, 2 teams; PatrolGrid and the PatrolUserModel
        /// mapping in saving depend on this order.
        /// </summary>
        private System.Windows.Forms.TabControl tabPg_PatrolUser;
        private System.Windows.Forms.TabPage pg_NotTeamUser;
        /// <summary>
        /// Number of unowned sections made per add when no patrollers are named.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txt_NotTUTimes;
        private System.Windows.Forms.Label lbl_NotTUTimes;
        private System.Windows.Forms.Label lbl_NotPatrolUser;
        private System.Windows.Forms.TabPage pg_User;
        private System.Windows.Forms.TabPage pg_Team;
        private System.Windows.Forms.DataGridView grd_PatrolTeam;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsTeamChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TeamID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TeamName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TeamTimes;
        private System.Windows.Forms.DataGridViewButtonColumn col_DeleteTeam;
        private System.Windows.Forms.Panel pnl_AddTimeInfo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.TabPage pg_OneMonth;
    }
}
