namespace PatrolCS.DataCom
{
    partial class FrmFingerInfo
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
            this.grd_Finger = new System.Windows.Forms.DataGridView();
            this.col_FingerIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_FingerFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmb_User = new System.Windows.Forms.ComboBox();
            this.btn_Bind = new System.Windows.Forms.Button();
            this.btn_Unbind = new System.Windows.Forms.Button();
            this.btn_ReadFinger = new System.Windows.Forms.Button();
            this.btn_WriteFinger = new System.Windows.Forms.Button();
            this.btn_ClearFinger = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Finger)).BeginInit();
            this.SuspendLayout();
            // 
            // grd_Finger
            // 
            this.grd_Finger.AllowUserToAddRows = false;
            this.grd_Finger.AllowUserToDeleteRows = false;
            this.grd_Finger.AutoGenerateColumns = false;
            this.grd_Finger.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grd_Finger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_FingerIndex,
            this.col_UserName,
            this.col_FingerFileName});
            this.grd_Finger.Location = new System.Drawing.Point(12, 12);
            this.grd_Finger.MultiSelect = false;
            this.grd_Finger.ReadOnly = true;
            this.grd_Finger.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd_Finger.Size = new System.Drawing.Size(380, 376);
            this.grd_Finger.Name = "grd_Finger";
            this.grd_Finger.TabIndex = 0;
            // 
            // col_FingerIndex
            // 
            this.col_FingerIndex.DataPropertyName = "FingerIndex";
            this.col_FingerIndex.HeaderText = "指纹号";
            this.col_FingerIndex.Name = "col_FingerIndex";
            this.col_FingerIndex.Width = 70;
            // 
            // col_UserName
            // 
            this.col_UserName.DataPropertyName = "UserName";
            this.col_UserName.HeaderText = "巡检人员";
            this.col_UserName.Name = "col_UserName";
            this.col_UserName.Width = 120;
            // 
            // col_FingerFileName
            // 
            this.col_FingerFileName.DataPropertyName = "FingerFileName";
            this.col_FingerFileName.HeaderText = "指纹文件";
            this.col_FingerFileName.Name = "col_FingerFileName";
            this.col_FingerFileName.Width = 140;
            // 
            // cmb_User
            // 
            this.cmb_User.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_User.Location = new System.Drawing.Point(404, 12);
            this.cmb_User.Size = new System.Drawing.Size(104, 20);
            this.cmb_User.Name = "cmb_User";
            this.cmb_User.TabIndex = 1;
            // 
            // btn_Bind
            // 
            this.btn_Bind.Location = new System.Drawing.Point(404, 44);
            this.btn_Bind.Size = new System.Drawing.Size(90, 30);
            this.btn_Bind.Text = "绑定人员";
            this.btn_Bind.UseVisualStyleBackColor = true;
            this.btn_Bind.Name = "btn_Bind";
            this.btn_Bind.TabIndex = 2;
            this.btn_Bind.Click += new System.EventHandler(this.btn_Bind_Click);
            // 
            // btn_Unbind
            // 
            this.btn_Unbind.Location = new System.Drawing.Point(404, 80);
            this.btn_Unbind.Size = new System.Drawing.Size(90, 30);
            this.btn_Unbind.Text = "解除绑定";
            this.btn_Unbind.UseVisualStyleBackColor = true;
            this.btn_Unbind.Name = "btn_Unbind";
            this.btn_Unbind.TabIndex = 3;
            this.btn_Unbind.Click += new System.EventHandler(this.btn_Unbind_Click);
            // 
            // btn_ReadFinger
            // 
            this.btn_ReadFinger.Location = new System.Drawing.Point(404, 136);
            this.btn_ReadFinger.Size = new System.Drawing.Size(90, 30);
            this.btn_ReadFinger.Text = "读取指纹";
            this.btn_ReadFinger.UseVisualStyleBackColor = true;
            this.btn_ReadFinger.Name = "btn_ReadFinger";
            this.btn_ReadFinger.TabIndex = 4;
            this.btn_ReadFinger.Click += new System.EventHandler(this.btn_ReadFinger_Click);
            // 
            // btn_WriteFinger
            // 
            this.btn_WriteFinger.Location = new System.Drawing.Point(404, 172);
            this.btn_WriteFinger.Size = new System.Drawing.Size(90, 30);
            this.btn_WriteFinger.Text = "写入指纹";
            this.btn_WriteFinger.UseVisualStyleBackColor = true;
            this.btn_WriteFinger.Name = "btn_WriteFinger";
            this.btn_WriteFinger.TabIndex = 5;
            this.btn_WriteFinger.Click += new System.EventHandler(this.btn_WriteFinger_Click);
            // 
            // btn_ClearFinger
            // 
            this.btn_ClearFinger.Location = new System.Drawing.Point(404, 228);
            this.btn_ClearFinger.Size = new System.Drawing.Size(90, 30);
            this.btn_ClearFinger.Text = "清空指纹";
            this.btn_ClearFinger.UseVisualStyleBackColor = true;
            this.btn_ClearFinger.Name = "btn_ClearFinger";
            this.btn_ClearFinger.TabIndex = 6;
            this.btn_ClearFinger.Click += new System.EventHandler(this.btn_ClearFinger_Click);
            // 
            // FrmFingerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.grd_Finger);
            this.Controls.Add(this.cmb_User);
            this.Controls.Add(this.btn_Bind);
            this.Controls.Add(this.btn_Unbind);
            this.Controls.Add(this.btn_ReadFinger);
            this.Controls.Add(this.btn_WriteFinger);
            this.Controls.Add(this.btn_ClearFinger);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFingerInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "指纹管理";
            this.Load += new System.EventHandler(this.FrmFingerInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grd_Finger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grd_Finger;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FingerIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FingerFileName;
        protected System.Windows.Forms.ComboBox cmb_User;
        private System.Windows.Forms.Button btn_Bind;
        private System.Windows.Forms.Button btn_Unbind;
        private System.Windows.Forms.Button btn_ReadFinger;
        private System.Windows.Forms.Button btn_WriteFinger;
        private System.Windows.Forms.Button btn_ClearFinger;
    }
}
