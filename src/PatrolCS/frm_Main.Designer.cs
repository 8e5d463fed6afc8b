namespace PatrolCS
{
    partial class frm_Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.mns_Main = new System.Windows.Forms.MenuStrip();
            this.mnu_Line = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_DataCom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_AddPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.mns_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // mns_Main
            // 
            this.mns_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Line,
            this.mnu_DataCom,
            this.mnu_AddPlan});
            this.mns_Main.Location = new System.Drawing.Point(0, 0);
            this.mns_Main.Name = "mns_Main";
            this.mns_Main.Size = new System.Drawing.Size(1024, 25);
            this.mns_Main.TabIndex = 0;
            // 
            // mnu_Line
            // 
            this.mnu_Line.Name = "mnu_Line";
            this.mnu_Line.Size = new System.Drawing.Size(68, 21);
            this.mnu_Line.Text = "线路管理";
            this.mnu_Line.Click += new System.EventHandler(this.mnu_Line_Click);
            // 
            // mnu_DataCom
            // 
            this.mnu_DataCom.Name = "mnu_DataCom";
            this.mnu_DataCom.Size = new System.Drawing.Size(68, 21);
            this.mnu_DataCom.Text = "数据通讯";
            this.mnu_DataCom.Click += new System.EventHandler(this.mnu_DataCom_Click);
            // 
            // mnu_AddPlan
            // 
            this.mnu_AddPlan.Name = "mnu_AddPlan";
            this.mnu_AddPlan.Size = new System.Drawing.Size(68, 21);
            this.mnu_AddPlan.Text = "添加计划";
            this.mnu_AddPlan.Click += new System.EventHandler(this.mnu_AddPlan_Click);
            // 
            // frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.mns_Main);
            this.MainMenuStrip = this.mns_Main;
            this.Name = "frm_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "巡检管理系统";
            this.mns_Main.ResumeLayout(false);
            this.mns_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mns_Main;
        private System.Windows.Forms.ToolStripMenuItem mnu_Line;
        private System.Windows.Forms.ToolStripMenuItem mnu_DataCom;
        private System.Windows.Forms.ToolStripMenuItem mnu_AddPlan;
    }
}
