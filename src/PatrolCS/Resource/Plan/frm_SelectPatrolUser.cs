/*
 * Pick dialog for patrol staff or, when IsTeam is set, patrol teams. GetData lists the candidates
 * minus IDs already added, and SaveData keeps the ticked rows for the caller to read from
 * SelectedRows after the dialog returns OK.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PatrolCS.Resource.Line;

namespace PatrolCS.Resource.Plan
{
    /// <summary>
    /// 选择巡检人员或巡检班组（不含已添加的），确定后由SelectedRows取得
    /// </summary>
    public partial class frm_SelectPatrolUser : frm_SelectData
    {
        /// <summary>
        /// 选择的人员或班组（Name、ID）
        /// </summary>
        public List<DataRow> SelectedRows = new List<DataRow>();
        private readonly bool IsTeam;
        /// <summary>
        /// Matched against ID strings, so entries must be in the same text form as the TeamID or
        /// UserID column.
        /// </summary>
        private readonly List<string> ExcludeIDs;

        /// <param name="IsTeam">true 班组，false 人员</param>
        /// <param name="ExcludeIDs">已添加的ID</param>
        public frm_SelectPatrolUser(bool IsTeam, List<string> ExcludeIDs)
        {
            InitializeComponent();
            this.IsTeam = IsTeam;
            this.ExcludeIDs = ExcludeIDs;
            if (IsTeam) Text = PublicCS.GetControlTxt("Plan", "SelectTeam");
        }

        protected override DataTable GetData()
        {
            DataTable dt = new DataTable();
            foreach (string column in new[] { "IsCheck", "Name", "ID" }) dt.Columns.Add(column);
            // Teams come from GetTeamInfo for the logged-in user, and users come from the list
            // filtered on Removed = 0. Both lists are sorted by name.
            DataTable dtData = IsTeam ? new BLL.patrolteam().GetTeamInfo(PublicCS.LoginUser, " ORDER BY TeamName ").Tables[0] : new BLL.users().GetList(" Removed = 0 ORDER BY UserName ").Tables[0];
            foreach (DataRow row in dtData.Rows)
            {
                string id = row[IsTeam ? "TeamID" : "UserID"].ToString();
                if (!ExcludeIDs.Contains(id)) dt.Rows.Add("0", row[IsTeam ? "TeamName" : "UserName"], id);
            }
            return dt;
        }

        protected override bool SaveData(List<DataRow> lstRow)
        {
            // The rows still belong to the table bound to the grid, with IsCheck, Name and ID
            // columns.
            SelectedRows = lstRow;
            return true;
        }
    }
}
