namespace PatrolCS.DataCom
{
    partial class FrmNetConfigInfo
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lbl_Auth
            // 
            this.lbl_Auth.Visible = true;
            // 
            // txt_Auth
            // 
            this.txt_Auth.Visible = true;
            // 
            // lbl_Encry
            // 
            this.lbl_Encry.Visible = true;
            // 
            // txt_Encry
            // 
            this.txt_Encry.Visible = true;
            // 
            // btn_Save
            // 
            this.btn_Save.Visible = false;
            // 
            // FrmNetConfigInfo
            // 
            this.Name = "FrmNetConfigInfo";
            this.Text = "当前网络设置";
            this.Load += new System.EventHandler(this.FrmNetConfigInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
