namespace PatrolCS.Resource.Plan
{
    partial class frm_SelectPatrolUser
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.col_IsCheck = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // grd_Data
            // 
            this.grd_Data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_IsCheck,
            this.col_Name,
            this.col_ID});
            // 
            // col_IsCheck
            // 
            this.col_IsCheck.DataPropertyName = "IsCheck";
            this.col_IsCheck.FalseValue = "0";
            this.col_IsCheck.HeaderText = "";
            this.col_IsCheck.Name = "col_IsCheck";
            this.col_IsCheck.TrueValue = "1";
            this.col_IsCheck.Width = 40;
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = "Name";
            this.col_Name.HeaderText = "名称";
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            this.col_Name.Width = 300;
            // 
            // col_ID
            // 
            this.col_ID.DataPropertyName = "ID";
            this.col_ID.HeaderText = "ID";
            this.col_ID.Name = "col_ID";
            this.col_ID.ReadOnly = true;
            this.col_ID.Visible = false;
            this.col_ID.Width = 40;
            // 
            // frm_SelectPatrolUser
            // 
            this.Name = "frm_SelectPatrolUser";
            this.Text = "选择巡检人员";
            ((System.ComponentModel.ISupportInitialize)(this.grd_Data)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ID;
    }
}
