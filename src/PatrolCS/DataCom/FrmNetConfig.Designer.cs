namespace PatrolCS.DataCom
{
    partial class FrmNetConfig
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
            this.lbl_Url = new System.Windows.Forms.Label();
            this.txt_Url = new System.Windows.Forms.TextBox();
            this.lbl_Port = new System.Windows.Forms.Label();
            this.txt_Port = new System.Windows.Forms.TextBox();
            this.lbl_AccessPoint = new System.Windows.Forms.Label();
            this.txt_AccessPoint = new System.Windows.Forms.TextBox();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.lbl_Auth = new System.Windows.Forms.Label();
            this.txt_Auth = new System.Windows.Forms.TextBox();
            this.lbl_Encry = new System.Windows.Forms.Label();
            this.txt_Encry = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Url
            // 
            this.lbl_Url.AutoSize = true;
            this.lbl_Url.Location = new System.Drawing.Point(20, 24);
            this.lbl_Url.Text = "服务器地址：";
            this.lbl_Url.Name = "lbl_Url";
            this.lbl_Url.TabIndex = 0;
            // 
            // txt_Url
            // 
            this.txt_Url.Location = new System.Drawing.Point(110, 20);
            this.txt_Url.Size = new System.Drawing.Size(200, 21);
            this.txt_Url.Name = "txt_Url";
            this.txt_Url.TabIndex = 1;
            // 
            // lbl_Port
            // 
            this.lbl_Port.AutoSize = true;
            this.lbl_Port.Location = new System.Drawing.Point(20, 56);
            this.lbl_Port.Text = "端口：";
            this.lbl_Port.Name = "lbl_Port";
            this.lbl_Port.TabIndex = 2;
            // 
            // txt_Port
            // 
            this.txt_Port.Location = new System.Drawing.Point(110, 52);
            this.txt_Port.Size = new System.Drawing.Size(200, 21);
            this.txt_Port.Name = "txt_Port";
            this.txt_Port.TabIndex = 3;
            // 
            // lbl_AccessPoint
            // 
            this.lbl_AccessPoint.AutoSize = true;
            this.lbl_AccessPoint.Location = new System.Drawing.Point(20, 88);
            this.lbl_AccessPoint.Text = "接入点：";
            this.lbl_AccessPoint.Name = "lbl_AccessPoint";
            this.lbl_AccessPoint.TabIndex = 4;
            // 
            // txt_AccessPoint
            // 
            this.txt_AccessPoint.Location = new System.Drawing.Point(110, 84);
            this.txt_AccessPoint.Size = new System.Drawing.Size(200, 21);
            this.txt_AccessPoint.Name = "txt_AccessPoint";
            this.txt_AccessPoint.TabIndex = 5;
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Location = new System.Drawing.Point(20, 120);
            this.lbl_UserName.Text = "用户名：";
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.TabIndex = 6;
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(110, 116);
            this.txt_UserName.Size = new System.Drawing.Size(200, 21);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.TabIndex = 7;
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(20, 152);
            this.lbl_Password.Text = "密码：";
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.TabIndex = 8;
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(110, 148);
            this.txt_Password.Size = new System.Drawing.Size(200, 21);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.TabIndex = 9;
            // 
            // lbl_Auth
            // 
            this.lbl_Auth.AutoSize = true;
            this.lbl_Auth.Location = new System.Drawing.Point(20, 184);
            this.lbl_Auth.Text = "认证方式：";
            this.lbl_Auth.Visible = false;
            this.lbl_Auth.Name = "lbl_Auth";
            this.lbl_Auth.TabIndex = 10;
            // 
            // txt_Auth
            // 
            this.txt_Auth.Location = new System.Drawing.Point(110, 180);
            this.txt_Auth.Size = new System.Drawing.Size(200, 21);
            this.txt_Auth.Visible = false;
            this.txt_Auth.Name = "txt_Auth";
            this.txt_Auth.TabIndex = 11;
            // 
            // lbl_Encry
            // 
            this.lbl_Encry.AutoSize = true;
            this.lbl_Encry.Location = new System.Drawing.Point(20, 216);
            this.lbl_Encry.Text = "加密方式：";
            this.lbl_Encry.Visible = false;
            this.lbl_Encry.Name = "lbl_Encry";
            this.lbl_Encry.TabIndex = 12;
            // 
            // txt_Encry
            // 
            this.txt_Encry.Location = new System.Drawing.Point(110, 212);
            this.txt_Encry.Size = new System.Drawing.Size(200, 21);
            this.txt_Encry.Visible = false;
            this.txt_Encry.Name = "txt_Encry";
            this.txt_Encry.TabIndex = 13;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(124, 250);
            this.btn_Save.Size = new System.Drawing.Size(90, 30);
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.TabIndex = 14;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(220, 250);
            this.btn_Cancel.Size = new System.Drawing.Size(90, 30);
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.TabIndex = 15;
            // 
            // FrmNetConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 296);
            this.Controls.Add(this.lbl_Url);
            this.Controls.Add(this.txt_Url);
            this.Controls.Add(this.lbl_Port);
            this.Controls.Add(this.txt_Port);
            this.Controls.Add(this.lbl_AccessPoint);
            this.Controls.Add(this.txt_AccessPoint);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.txt_UserName);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.lbl_Auth);
            this.Controls.Add(this.txt_Auth);
            this.Controls.Add(this.lbl_Encry);
            this.Controls.Add(this.txt_Encry);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNetConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网络设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label lbl_Url;
        protected System.Windows.Forms.TextBox txt_Url;
        protected System.Windows.Forms.Label lbl_Port;
        protected System.Windows.Forms.TextBox txt_Port;
        protected System.Windows.Forms.Label lbl_AccessPoint;
        protected System.Windows.Forms.TextBox txt_AccessPoint;
        protected System.Windows.Forms.Label lbl_UserName;
        protected System.Windows.Forms.TextBox txt_UserName;
        protected System.Windows.Forms.Label lbl_Password;
        protected System.Windows.Forms.TextBox txt_Password;
        protected System.Windows.Forms.Label lbl_Auth;
        protected System.Windows.Forms.TextBox txt_Auth;
        protected System.Windows.Forms.Label lbl_Encry;
        protected System.Windows.Forms.TextBox txt_Encry;
        protected System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
