namespace PatrolCS.DataCom
{
    partial class FrmAutoClearData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Tip = new System.Windows.Forms.Label();
            this.chk_NoHint = new System.Windows.Forms.CheckBox();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_NotClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Tip
            // 
            this.lbl_Tip.AutoSize = true;
            this.lbl_Tip.Location = new System.Drawing.Point(20, 20);
            this.lbl_Tip.Text = "巡检记录已保存，是否清除巡检器中的记录？";
            this.lbl_Tip.Name = "lbl_Tip";
            this.lbl_Tip.TabIndex = 0;
            // 
            // chk_NoHint
            // 
            this.chk_NoHint.AutoSize = true;
            this.chk_NoHint.Location = new System.Drawing.Point(22, 50);
            this.chk_NoHint.Text = "不再提示";
            this.chk_NoHint.Name = "chk_NoHint";
            this.chk_NoHint.TabIndex = 1;
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(122, 86);
            this.btn_Clear.Size = new System.Drawing.Size(90, 30);
            this.btn_Clear.Text = "清除";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.TabIndex = 2;
            // 
            // btn_NotClear
            // 
            this.btn_NotClear.Location = new System.Drawing.Point(218, 86);
            this.btn_NotClear.Size = new System.Drawing.Size(90, 30);
            this.btn_NotClear.Text = "不清除";
            this.btn_NotClear.UseVisualStyleBackColor = true;
            this.btn_NotClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_NotClear.Name = "btn_NotClear";
            this.btn_NotClear.TabIndex = 3;
            // 
            // FrmAutoClearData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 130);
            this.Controls.Add(this.lbl_Tip);
            this.Controls.Add(this.chk_NoHint);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_NotClear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAutoClearData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "清除记录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAutoClearData_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Tip;
        private System.Windows.Forms.CheckBox chk_NoHint;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_NotClear;
    }
}
