/*
 * Pick dialog for either check items (opeType 1) or logic options (opeType 2). GetData copies the
 * chosen source list into one five-column table and skips excluded IDs. SaveData turns the ticked
 * rows into model objects and passes them to the event that matches the type. The caller must
 * subscribe before ShowDialog, because results come back only through those events.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PatrolCS.Model;

namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 选择检查项目(1)或逻辑选项(2)：列出未排除的数据，选中的（不超过最大数）通过事件返回
    /// </summary>
    public partial class frm_RouteItem : frm_SelectData
    {
        /// <summary>
        /// 返回选择的检查项
        /// </summary>
        public event GetSelectedItemData eventGetSelectedItemData;
        /// <summary>
        /// 返回选择的逻辑值
        /// </summary>
        public event GetSelectedLogicData eventGetSelectedLogicData;
        private readonly int opeType;
        /// <summary>
        /// Stored already split, so exclusion is an exact match per ID string. For example, "3,12"
        /// excludes 3 and 12 but not 1.
        /// </summary>
        private readonly string[] excludeIDs;
        private readonly int maxCount;

        /// <param name="opeType">1 检查项目，2 逻辑选项</param>
        /// <param name="excludeIDs">要排除的ID，逗号分隔</param>
        /// <param name="maxCount">最多可选择的数量</param>
        public frm_RouteItem(int opeType, string excludeIDs, int maxCount)
        {
            InitializeComponent();
            this.opeType = opeType;
            this.excludeIDs = excludeIDs.Split(',');
            this.maxCount = maxCount;
            // Any type other than 1 gets the logic title.
            Text = PublicCS.GetControlTxt("Route", opeType == 1 ? "SelectItem" : "SelectLogic");
        }

        protected override DataTable GetData()
        {
            DataTable dt = new DataTable();
            // Both sources are mapped into the same shape so the shared grid columns bind either
            // way. IsCheck must come first because the base form reads column 0.
            foreach (string column in new[] { "IsCheck", "Name", "ID", "ItemType", "Comments" }) dt.Columns.Add(column);
            DataTable dtData = opeType == 1 ? new BLL.checkitems().GetList("").Tables[0] : new BLL.logictable().GetList("").Tables[0];
            foreach (DataRow row in dtData.Rows)
            {
                // Source rows are read by position: column 0 is taken as the ID and column 1 as
                // the name.
                if (excludeIDs.Contains(row[0].ToString())) continue;
                // Logic rows get ItemType 0 and empty Comments as fillers so every row has all
                // five values.
                dt.Rows.Add("0", row[1], row[0], opeType == 1 ? row["ItemType"] : 0, opeType == 1 ? row["Comments"] : "");
            }
            return dt;
        }

        protected override bool SaveData(List<DataRow> lstRow)
        {
            if (lstRow.Count > maxCount)
            {
                PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Common", "SelectedCountMore"), maxCount));
                return false;
            }
            // With no subscriber the selection is dropped, yet true is still returned and the
            // dialog closes.
            if (opeType == 1 && eventGetSelectedItemData != null)
            {
                // Grid table cells hold strings, so the numeric fields are parsed back here.
                eventGetSelectedItemData(lstRow.Select(row => new checkitems { ItemID = int.Parse(row["ID"].ToString()), ItemName = row["Name"].ToString(), ItemType = int.Parse(row["ItemType"].ToString()), Comments = row["Comments"].ToString() }).ToList());
            }
            else if (opeType == 2 && eventGetSelectedLogicData != null)
            {
                eventGetSelectedLogicData(lstRow.Select(row => new logictable { LogicID = int.Parse(row["ID"].ToString()), LogicName = row["Name"].ToString() }).ToList());
            }
            return true;
        }
    }
}
