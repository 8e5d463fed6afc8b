namespace PatrolCS.DataCom
{
    partial class FrmNetConfigTp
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
            // FrmNetConfigTp
            // 
            this.Name = "FrmNetConfigTp";
            this.Text = "网络设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
