/*
 * Base pick dialog. On load it binds whatever GetData returns and turns the header of column 0
 * into a select-all checkbox. On OK it gathers the ticked rows and passes them to SaveData.
 * Subclasses override these two virtual methods; their tables must put the tick column first and
 * store a tick as "1".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PatrolCS.Common;

namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 选择数据窗口：表格第0列为选择列（表头可全选），确定时把选中的行交给SaveData
    /// </summary>
    public partial class frm_SelectData : Form
    {
        /// <summary>
        /// Created on each load and bound to grd_Data, so clicking the header ticks or clears every
        /// row.
        /// </summary>
        private DataGridviewCheckboxHeaderCell ckbHeader;

        public frm_SelectData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 可选择的数据，第0列为选择列
        /// </summary>
        protected virtual DataTable GetData()
        {
            return new DataTable();
        }

        /// <summary>
        /// 保存选择的数据，成功返回true（窗口随即关闭）
        /// </summary>
        protected virtual bool SaveData(List<DataRow> lstRow)
        {
            return true;
        }

        private void frm_SelectData_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception from GetData or the header setup is shown as a load error, and the
                // form stays open.
                grd_Data.DataSource = GetData();
                ckbHeader = new DataGridviewCheckboxHeaderCell();
                ckbHeader.Value = string.Empty;
                ckbHeader.dataGrid = grd_Data;
                ckbHeader.OnCheckBoxClicked += new CheckBoxClickedHandler(ckbHeader.cbHeader_OnCheckBoxClicked);
                grd_Data.Columns[0].HeaderCell = ckbHeader;
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetDataError"));
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits an in-progress checkbox edit so the last tick the user clicked reaches
                // the DataTable before it is read.
                grd_Data.EndEdit();
                // A row counts as chosen only when column 0 reads exactly "1".
                List<DataRow> lstRow = ((DataTable)grd_Data.DataSource).Rows.Cast<DataRow>().Where(row => row[0].ToString() == "1").ToList();
                if (lstRow.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SelData"));
                    return;
                }
                // Setting DialogResult closes the modal dialog. When SaveData returns false the
                // dialog stays open so the user can change the selection.
                if (SaveData(lstRow))
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }
    }
}
