namespace PatrolCS.DataCom
{
    partial class FrmUploadPicture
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
            this.lst_Pictures = new System.Windows.Forms.ListBox();
            this.pic_Show = new System.Windows.Forms.PictureBox();
            this.btn_Fetch = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lst_Pictures
            // 
            this.lst_Pictures.Location = new System.Drawing.Point(12, 12);
            this.lst_Pictures.Size = new System.Drawing.Size(220, 352);
            this.lst_Pictures.Name = "lst_Pictures";
            this.lst_Pictures.TabIndex = 0;
            this.lst_Pictures.SelectedIndexChanged += new System.EventHandler(this.lst_Pictures_SelectedIndexChanged);
            // 
            // pic_Show
            // 
            this.pic_Show.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Show.Location = new System.Drawing.Point(244, 12);
            this.pic_Show.Size = new System.Drawing.Size(384, 352);
            this.pic_Show.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Show.Name = "pic_Show";
            this.pic_Show.TabIndex = 1;
            // 
            // btn_Fetch
            // 
            this.btn_Fetch.Location = new System.Drawing.Point(244, 376);
            this.btn_Fetch.Size = new System.Drawing.Size(90, 30);
            this.btn_Fetch.Text = "读取图片";
            this.btn_Fetch.UseVisualStyleBackColor = true;
            this.btn_Fetch.Name = "btn_Fetch";
            this.btn_Fetch.TabIndex = 2;
            this.btn_Fetch.Click += new System.EventHandler(this.btn_Fetch_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(340, 376);
            this.btn_Delete.Size = new System.Drawing.Size(110, 30);
            this.btn_Delete.Text = "删除巡检器图片";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.TabIndex = 3;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // FrmUploadPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.lst_Pictures);
            this.Controls.Add(this.pic_Show);
            this.Controls.Add(this.btn_Fetch);
            this.Controls.Add(this.btn_Delete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUploadPicture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "巡检图片";
            this.Load += new System.EventHandler(this.FrmUploadPicture_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lst_Pictures;
        private System.Windows.Forms.PictureBox pic_Show;
        private System.Windows.Forms.Button btn_Fetch;
        private System.Windows.Forms.Button btn_Delete;
    }
}
