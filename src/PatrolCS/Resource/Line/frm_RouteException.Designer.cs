namespace PatrolCS.Resource.Line
{
    partial class frm_RouteException
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.col_IsCheck = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_ExceptionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ExceptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // grd_Data
            // 
            this.grd_Data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_IsCheck,
            this.col_ExceptionName,
            this.col_ExceptionID});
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
            // col_ExceptionName
            // 
            this.col_ExceptionName.DataPropertyName = "ExceptionName";
            this.col_ExceptionName.HeaderText = "事件名称";
            this.col_ExceptionName.Name = "col_ExceptionName";
            this.col_ExceptionName.ReadOnly = true;
            this.col_ExceptionName.Width = 300;
            // 
            // col_ExceptionID
            // 
            this.col_ExceptionID.DataPropertyName = "ExceptionID";
            this.col_ExceptionID.HeaderText = "ID";
            this.col_ExceptionID.Name = "col_ExceptionID";
            this.col_ExceptionID.ReadOnly = true;
            this.col_ExceptionID.Visible = false;
            this.col_ExceptionID.Width = 40;
            // 
            // frm_RouteException
            // 
            this.Name = "frm_RouteException";
            this.Text = "添加事件";
            ((System.ComponentModel.ISupportInitialize)(this.grd_Data)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ExceptionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ExceptionID;
    }
}
