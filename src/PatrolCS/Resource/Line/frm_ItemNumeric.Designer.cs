namespace PatrolCS.Resource.Line
{
    partial class frm_ItemNumeric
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
            this.lbl_Max = new System.Windows.Forms.Label();
            this.txt_Max = new System.Windows.Forms.TextBox();
            this.lbl_Min = new System.Windows.Forms.Label();
            this.txt_Min = new System.Windows.Forms.TextBox();
            this.lbl_Default = new System.Windows.Forms.Label();
            this.txt_Default = new System.Windows.Forms.TextBox();
            this.lbl_Unit = new System.Windows.Forms.Label();
            this.cmb_Unit = new System.Windows.Forms.ComboBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Max
            // 
            this.lbl_Max.AutoSize = true;
            this.lbl_Max.Location = new System.Drawing.Point(30, 24);
            this.lbl_Max.Name = "lbl_Max";
            this.lbl_Max.Size = new System.Drawing.Size(53, 12);
            this.lbl_Max.TabIndex = 0;
            this.lbl_Max.Text = "最大值：";
            // 
            // txt_Max
            // 
            this.txt_Max.Location = new System.Drawing.Point(100, 20);
            this.txt_Max.Name = "txt_Max";
            this.txt_Max.Size = new System.Drawing.Size(160, 21);
            this.txt_Max.TabIndex = 1;
            // 
            // lbl_Min
            // 
            this.lbl_Min.AutoSize = true;
            this.lbl_Min.Location = new System.Drawing.Point(30, 58);
            this.lbl_Min.Name = "lbl_Min";
            this.lbl_Min.Size = new System.Drawing.Size(53, 12);
            this.lbl_Min.TabIndex = 2;
            this.lbl_Min.Text = "最小值：";
            // 
            // txt_Min
            // 
            this.txt_Min.Location = new System.Drawing.Point(100, 54);
            this.txt_Min.Name = "txt_Min";
            this.txt_Min.Size = new System.Drawing.Size(160, 21);
            this.txt_Min.TabIndex = 3;
            // 
            // lbl_Default
            // 
            this.lbl_Default.AutoSize = true;
            this.lbl_Default.Location = new System.Drawing.Point(30, 92);
            this.lbl_Default.Name = "lbl_Default";
            this.lbl_Default.Size = new System.Drawing.Size(53, 12);
            this.lbl_Default.TabIndex = 4;
            this.lbl_Default.Text = "默认值：";
            // 
            // txt_Default
            // 
            this.txt_Default.Location = new System.Drawing.Point(100, 88);
            this.txt_Default.Name = "txt_Default";
            this.txt_Default.Size = new System.Drawing.Size(160, 21);
            this.txt_Default.TabIndex = 5;
            // 
            // lbl_Unit
            // 
            this.lbl_Unit.AutoSize = true;
            this.lbl_Unit.Location = new System.Drawing.Point(30, 126);
            this.lbl_Unit.Name = "lbl_Unit";
            this.lbl_Unit.Size = new System.Drawing.Size(53, 12);
            this.lbl_Unit.TabIndex = 6;
            this.lbl_Unit.Text = "单位：";
            // 
            // cmb_Unit
            // 
            this.cmb_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Unit.Location = new System.Drawing.Point(100, 122);
            this.cmb_Unit.Name = "cmb_Unit";
            this.cmb_Unit.Size = new System.Drawing.Size(160, 20);
            this.cmb_Unit.TabIndex = 7;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(90, 162);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(80, 30);
            this.btn_Save.TabIndex = 8;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(180, 162);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 30);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // frm_ItemNumeric
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(300, 208);
            this.Controls.Add(this.lbl_Max);
            this.Controls.Add(this.txt_Max);
            this.Controls.Add(this.lbl_Min);
            this.Controls.Add(this.txt_Min);
            this.Controls.Add(this.lbl_Default);
            this.Controls.Add(this.txt_Default);
            this.Controls.Add(this.lbl_Unit);
            this.Controls.Add(this.cmb_Unit);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_ItemNumeric";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑数值";
            this.Load += new System.EventHandler(this.frm_ItemNumeric_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Max;
        private System.Windows.Forms.TextBox txt_Max;
        private System.Windows.Forms.Label lbl_Min;
        private System.Windows.Forms.TextBox txt_Min;
        private System.Windows.Forms.Label lbl_Default;
        private System.Windows.Forms.TextBox txt_Default;
        private System.Windows.Forms.Label lbl_Unit;
        private System.Windows.Forms.ComboBox cmb_Unit;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
