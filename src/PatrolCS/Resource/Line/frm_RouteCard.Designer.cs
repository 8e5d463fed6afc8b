namespace PatrolCS.Resource.Line
{
    partial class frm_RouteCard
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.col_IsChecked = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_CardName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // grd_Data
            // 
            this.grd_Data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_IsChecked,
            this.col_CardID,
            this.col_CardName,
            this.col_ID});
            // 
            // col_IsChecked
            // 
            this.col_IsChecked.DataPropertyName = "IsChecked";
            this.col_IsChecked.FalseValue = "0";
            this.col_IsChecked.HeaderText = "";
            this.col_IsChecked.Name = "col_IsChecked";
            this.col_IsChecked.TrueValue = "1";
            this.col_IsChecked.Width = 40;
            // 
            // col_CardID
            // 
            this.col_CardID.DataPropertyName = "CardID";
            this.col_CardID.HeaderText = "卡号";
            this.col_CardID.Name = "col_CardID";
            this.col_CardID.ReadOnly = true;
            this.col_CardID.Width = 120;
            // 
            // col_CardName
            // 
            this.col_CardName.DataPropertyName = "CardName";
            this.col_CardName.HeaderText = "地址";
            this.col_CardName.Name = "col_CardName";
            this.col_CardName.ReadOnly = true;
            this.col_CardName.Width = 200;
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
            // frm_RouteCard
            // 
            this.Name = "frm_RouteCard";
            this.Text = "添加地址卡";
            ((System.ComponentModel.ISupportInitialize)(this.grd_Data)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CardName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ID;
    }
}
