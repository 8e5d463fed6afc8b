namespace PatrolCS.DataCom
{
    partial class FrmDataCom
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
            this.components = new System.ComponentModel.Container();
            this.btn_ReadRecord = new System.Windows.Forms.Button();
            this.btn_UpdArsCard = new System.Windows.Forms.Button();
            this.btn_PatrolMan = new System.Windows.Forms.Button();
            this.btn_Finger = new System.Windows.Forms.Button();
            this.btn_SetNet = new System.Windows.Forms.Button();
            this.btn_GetConfigInfo = new System.Windows.Forms.Button();
            this.btn_UploadPicture = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.lbl_DeviceNoTitle = new System.Windows.Forms.Label();
            this.lblDeviceNo = new System.Windows.Forms.Label();
            this.lbl_RouteTitle = new System.Windows.Forms.Label();
            this.lbl_RecordTitle = new System.Windows.Forms.Label();
            this.lblPatrolRecordNums = new System.Windows.Forms.Label();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.lnkBindRoute = new System.Windows.Forms.LinkLabel();
            this.chkAutoClearRecords = new System.Windows.Forms.CheckBox();
            this.flp_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.tls_Data = new System.Windows.Forms.ToolStrip();
            this.tol_ExportExcel = new System.Windows.Forms.ToolStripButton();
            this.tbc_Data = new System.Windows.Forms.TabControl();
            this.pg_Patrol = new System.Windows.Forms.TabPage();
            this.pg_Crash = new System.Windows.Forms.TabPage();
            this.dgrdPatrolRecords = new System.Windows.Forms.DataGridView();
            this.dgrdCrashRecords = new System.Windows.Forms.DataGridView();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.pgbar = new System.Windows.Forms.ProgressBar();
            this.lblProgressState = new System.Windows.Forms.Label();
            this.col_XuHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_AddressCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_CardName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_PatrolTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_UserCardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IsAuthorization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_CrashDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_CrashTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerUpdateClock = new System.Windows.Forms.Timer(this.components);
            this.tmr_CheckConnect = new System.Windows.Forms.Timer(this.components);
            this.pnl_Top.SuspendLayout();
            this.flp_Buttons.SuspendLayout();
            this.tls_Data.SuspendLayout();
            this.tbc_Data.SuspendLayout();
            this.pg_Patrol.SuspendLayout();
            this.pg_Crash.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdPatrolRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdCrashRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.lbl_DeviceNoTitle);
            this.pnl_Top.Controls.Add(this.lblDeviceNo);
            this.pnl_Top.Controls.Add(this.lbl_RouteTitle);
            this.pnl_Top.Controls.Add(this.lnkBindRoute);
            this.pnl_Top.Controls.Add(this.lbl_RecordTitle);
            this.pnl_Top.Controls.Add(this.lblPatrolRecordNums);
            this.pnl_Top.Controls.Add(this.chkAutoClearRecords);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(900, 44);
            this.pnl_Top.TabIndex = 0;
            // 
            // lbl_DeviceNoTitle
            // 
            this.lbl_DeviceNoTitle.AutoSize = true;
            this.lbl_DeviceNoTitle.Location = new System.Drawing.Point(12, 15);
            this.lbl_DeviceNoTitle.Name = "lbl_DeviceNoTitle";
            this.lbl_DeviceNoTitle.TabIndex = 0;
            this.lbl_DeviceNoTitle.Text = "巡检器编号：";
            // 
            // lblDeviceNo
            // 
            this.lblDeviceNo.AutoSize = true;
            this.lblDeviceNo.Location = new System.Drawing.Point(100, 15);
            this.lblDeviceNo.Name = "lblDeviceNo";
            this.lblDeviceNo.TabIndex = 1;
            this.lblDeviceNo.Text = "";
            // 
            // lbl_RouteTitle
            // 
            this.lbl_RouteTitle.AutoSize = true;
            this.lbl_RouteTitle.Location = new System.Drawing.Point(260, 15);
            this.lbl_RouteTitle.Name = "lbl_RouteTitle";
            this.lbl_RouteTitle.TabIndex = 2;
            this.lbl_RouteTitle.Text = "绑定线路：";
            // 
            // lbl_RecordTitle
            // 
            this.lbl_RecordTitle.AutoSize = true;
            this.lbl_RecordTitle.Location = new System.Drawing.Point(520, 15);
            this.lbl_RecordTitle.Name = "lbl_RecordTitle";
            this.lbl_RecordTitle.TabIndex = 3;
            this.lbl_RecordTitle.Text = "巡检记录数：";
            // 
            // lblPatrolRecordNums
            // 
            this.lblPatrolRecordNums.AutoSize = true;
            this.lblPatrolRecordNums.Location = new System.Drawing.Point(608, 15);
            this.lblPatrolRecordNums.Name = "lblPatrolRecordNums";
            this.lblPatrolRecordNums.TabIndex = 4;
            this.lblPatrolRecordNums.Text = "0";
            // 
            // lnkBindRoute
            // 
            this.lnkBindRoute.AutoSize = true;
            this.lnkBindRoute.Location = new System.Drawing.Point(330, 15);
            this.lnkBindRoute.Name = "lnkBindRoute";
            this.lnkBindRoute.TabIndex = 5;
            this.lnkBindRoute.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBindRoute_LinkClicked);
            // 
            // chkAutoClearRecords
            // 
            this.chkAutoClearRecords.AutoSize = true;
            this.chkAutoClearRecords.Location = new System.Drawing.Point(700, 13);
            this.chkAutoClearRecords.Name = "chkAutoClearRecords";
            this.chkAutoClearRecords.TabIndex = 6;
            this.chkAutoClearRecords.Text = "读取后清除记录";
            this.chkAutoClearRecords.CheckedChanged += new System.EventHandler(this.chkAutoClearRecords_CheckedChanged);
            // 
            // flp_Buttons
            // 
            this.flp_Buttons.Controls.Add(this.btn_ReadRecord);
            this.flp_Buttons.Controls.Add(this.btn_UpdArsCard);
            this.flp_Buttons.Controls.Add(this.btn_PatrolMan);
            this.flp_Buttons.Controls.Add(this.btn_Finger);
            this.flp_Buttons.Controls.Add(this.btn_SetNet);
            this.flp_Buttons.Controls.Add(this.btn_GetConfigInfo);
            this.flp_Buttons.Controls.Add(this.btn_UploadPicture);
            this.flp_Buttons.Controls.Add(this.btn_Clear);
            this.flp_Buttons.Dock = System.Windows.Forms.DockStyle.Top;
            this.flp_Buttons.Location = new System.Drawing.Point(0, 44);
            this.flp_Buttons.Name = "flp_Buttons";
            this.flp_Buttons.Size = new System.Drawing.Size(900, 40);
            this.flp_Buttons.TabIndex = 1;
            // 
            // btn_ReadRecord
            // 
            this.btn_ReadRecord.Name = "btn_ReadRecord";
            this.btn_ReadRecord.Size = new System.Drawing.Size(100, 30);
            this.btn_ReadRecord.TabIndex = 0;
            this.btn_ReadRecord.Text = "读取记录";
            this.btn_ReadRecord.UseVisualStyleBackColor = true;
            this.btn_ReadRecord.Click += new System.EventHandler(this.btn_ReadRecord_Click);
            // 
            // btn_UpdArsCard
            // 
            this.btn_UpdArsCard.Name = "btn_UpdArsCard";
            this.btn_UpdArsCard.Size = new System.Drawing.Size(100, 30);
            this.btn_UpdArsCard.TabIndex = 1;
            this.btn_UpdArsCard.Text = "下载线路";
            this.btn_UpdArsCard.UseVisualStyleBackColor = true;
            this.btn_UpdArsCard.Click += new System.EventHandler(this.btn_UpdArsCard_Click);
            // 
            // btn_PatrolMan
            // 
            this.btn_PatrolMan.Name = "btn_PatrolMan";
            this.btn_PatrolMan.Size = new System.Drawing.Size(100, 30);
            this.btn_PatrolMan.TabIndex = 2;
            this.btn_PatrolMan.Text = "下载巡检人员";
            this.btn_PatrolMan.UseVisualStyleBackColor = true;
            this.btn_PatrolMan.Click += new System.EventHandler(this.btn_PatrolMan_Click);
            // 
            // btn_Finger
            // 
            this.btn_Finger.Name = "btn_Finger";
            this.btn_Finger.Size = new System.Drawing.Size(100, 30);
            this.btn_Finger.TabIndex = 3;
            this.btn_Finger.Text = "指纹管理";
            this.btn_Finger.UseVisualStyleBackColor = true;
            this.btn_Finger.Click += new System.EventHandler(this.btn_Finger_Click);
            // 
            // btn_SetNet
            // 
            this.btn_SetNet.Name = "btn_SetNet";
            this.btn_SetNet.Size = new System.Drawing.Size(100, 30);
            this.btn_SetNet.TabIndex = 4;
            this.btn_SetNet.Text = "网络设置";
            this.btn_SetNet.UseVisualStyleBackColor = true;
            this.btn_SetNet.Click += new System.EventHandler(this.btn_SetNet_Click);
            // 
            // btn_GetConfigInfo
            // 
            this.btn_GetConfigInfo.Name = "btn_GetConfigInfo";
            this.btn_GetConfigInfo.Size = new System.Drawing.Size(100, 30);
            this.btn_GetConfigInfo.TabIndex = 5;
            this.btn_GetConfigInfo.Text = "查看网络设置";
            this.btn_GetConfigInfo.UseVisualStyleBackColor = true;
            this.btn_GetConfigInfo.Click += new System.EventHandler(this.btn_GetConfigInfo_Click);
            // 
            // btn_UploadPicture
            // 
            this.btn_UploadPicture.Name = "btn_UploadPicture";
            this.btn_UploadPicture.Size = new System.Drawing.Size(100, 30);
            this.btn_UploadPicture.TabIndex = 6;
            this.btn_UploadPicture.Text = "读取图片";
            this.btn_UploadPicture.UseVisualStyleBackColor = true;
            this.btn_UploadPicture.Click += new System.EventHandler(this.btn_UploadPicture_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(100, 30);
            this.btn_Clear.TabIndex = 7;
            this.btn_Clear.Text = "清除异常记录";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // tls_Data
            // 
            this.tls_Data.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tol_ExportExcel});
            this.tls_Data.Location = new System.Drawing.Point(0, 84);
            this.tls_Data.Name = "tls_Data";
            this.tls_Data.Size = new System.Drawing.Size(900, 25);
            this.tls_Data.TabIndex = 2;
            // 
            // tol_ExportExcel
            // 
            this.tol_ExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tol_ExportExcel.Name = "tol_ExportExcel";
            this.tol_ExportExcel.Text = "导出Excel";
            this.tol_ExportExcel.Click += new System.EventHandler(this.tol_ExportExcel_Click);
            // 
            // tbc_Data
            // 
            this.tbc_Data.Controls.Add(this.pg_Patrol);
            this.tbc_Data.Controls.Add(this.pg_Crash);
            this.tbc_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_Data.Name = "tbc_Data";
            this.tbc_Data.SelectedIndex = 0;
            this.tbc_Data.TabIndex = 3;
            // 
            // pg_Patrol
            // 
            this.pg_Patrol.Controls.Add(this.dgrdPatrolRecords);
            this.pg_Patrol.Name = "pg_Patrol";
            this.pg_Patrol.Text = "巡检记录";
            this.pg_Patrol.UseVisualStyleBackColor = true;
            // 
            // pg_Crash
            // 
            this.pg_Crash.Controls.Add(this.dgrdCrashRecords);
            this.pg_Crash.Name = "pg_Crash";
            this.pg_Crash.Text = "异常记录";
            this.pg_Crash.UseVisualStyleBackColor = true;
            // 
            // dgrdPatrolRecords
            // 
            this.dgrdPatrolRecords.AllowUserToAddRows = false;
            this.dgrdPatrolRecords.AllowUserToDeleteRows = false;
            this.dgrdPatrolRecords.AutoGenerateColumns = false;
            this.dgrdPatrolRecords.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgrdPatrolRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_XuHao,
            this.col_AddressCardID,
            this.col_CardName,
            this.col_PatrolTime,
            this.col_UserCardNo,
            this.col_UserName,
            this.col_IsAuthorization});
            this.dgrdPatrolRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrdPatrolRecords.Name = "dgrdPatrolRecords";
            this.dgrdPatrolRecords.ReadOnly = true;
            this.dgrdPatrolRecords.RowTemplate.Height = 23;
            this.dgrdPatrolRecords.TabIndex = 0;
            this.dgrdPatrolRecords.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgrdPatrolRecords_CellFormatting);
            this.dgrdPatrolRecords.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgrdPatrolRecords_RowPrePaint);
            // 
            // col_XuHao
            // 
            this.col_XuHao.DataPropertyName = "XuHao";
            this.col_XuHao.HeaderText = "序号";
            this.col_XuHao.Name = "col_XuHao";
            this.col_XuHao.ReadOnly = true;
            this.col_XuHao.Width = 50;
            // 
            // col_AddressCardID
            // 
            this.col_AddressCardID.DataPropertyName = "AddressCardID";
            this.col_AddressCardID.HeaderText = "地址卡号";
            this.col_AddressCardID.Name = "col_AddressCardID";
            this.col_AddressCardID.ReadOnly = true;
            this.col_AddressCardID.Width = 100;
            // 
            // col_CardName
            // 
            this.col_CardName.DataPropertyName = "CardName";
            this.col_CardName.HeaderText = "地址";
            this.col_CardName.Name = "col_CardName";
            this.col_CardName.ReadOnly = true;
            this.col_CardName.Width = 150;
            // 
            // col_PatrolTime
            // 
            this.col_PatrolTime.DataPropertyName = "PatrolTime";
            this.col_PatrolTime.HeaderText = "巡检时间";
            this.col_PatrolTime.Name = "col_PatrolTime";
            this.col_PatrolTime.ReadOnly = true;
            this.col_PatrolTime.Width = 140;
            // 
            // col_UserCardNo
            // 
            this.col_UserCardNo.DataPropertyName = "UserCard";
            this.col_UserCardNo.HeaderText = "人员卡号/结果";
            this.col_UserCardNo.Name = "col_UserCardNo";
            this.col_UserCardNo.ReadOnly = true;
            this.col_UserCardNo.Width = 110;
            // 
            // col_UserName
            // 
            this.col_UserName.DataPropertyName = "UserName";
            this.col_UserName.HeaderText = "巡检人员";
            this.col_UserName.Name = "col_UserName";
            this.col_UserName.ReadOnly = true;
            this.col_UserName.Width = 100;
            // 
            // col_IsAuthorization
            // 
            this.col_IsAuthorization.DataPropertyName = "IsAuthorization";
            this.col_IsAuthorization.HeaderText = "代巡";
            this.col_IsAuthorization.Name = "col_IsAuthorization";
            this.col_IsAuthorization.ReadOnly = true;
            this.col_IsAuthorization.Width = 60;
            // 
            // dgrdCrashRecords
            // 
            this.dgrdCrashRecords.AllowUserToAddRows = false;
            this.dgrdCrashRecords.AllowUserToDeleteRows = false;
            this.dgrdCrashRecords.AutoGenerateColumns = false;
            this.dgrdCrashRecords.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgrdCrashRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_CrashDeviceID,
            this.col_CrashTime});
            this.dgrdCrashRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrdCrashRecords.Name = "dgrdCrashRecords";
            this.dgrdCrashRecords.ReadOnly = true;
            this.dgrdCrashRecords.RowTemplate.Height = 23;
            this.dgrdCrashRecords.TabIndex = 0;
            // 
            // col_CrashDeviceID
            // 
            this.col_CrashDeviceID.DataPropertyName = "DeviceID";
            this.col_CrashDeviceID.HeaderText = "巡检器编号";
            this.col_CrashDeviceID.Name = "col_CrashDeviceID";
            this.col_CrashDeviceID.ReadOnly = true;
            this.col_CrashDeviceID.Width = 150;
            // 
            // col_CrashTime
            // 
            this.col_CrashTime.DataPropertyName = "CrashTime";
            this.col_CrashTime.HeaderText = "异常时间";
            this.col_CrashTime.Name = "col_CrashTime";
            this.col_CrashTime.ReadOnly = true;
            this.col_CrashTime.Width = 160;
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.pgbar);
            this.pnl_Bottom.Controls.Add(this.lblProgressState);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(900, 36);
            this.pnl_Bottom.TabIndex = 4;
            // 
            // pgbar
            // 
            this.pgbar.Location = new System.Drawing.Point(12, 7);
            this.pgbar.Name = "pgbar";
            this.pgbar.Size = new System.Drawing.Size(300, 22);
            this.pgbar.TabIndex = 0;
            // 
            // lblProgressState
            // 
            this.lblProgressState.AutoSize = true;
            this.lblProgressState.Location = new System.Drawing.Point(324, 11);
            this.lblProgressState.Name = "lblProgressState";
            this.lblProgressState.TabIndex = 1;
            // 
            // timerUpdateClock
            // 
            this.timerUpdateClock.Interval = 1000;
            // 
            // tmr_CheckConnect
            // 
            this.tmr_CheckConnect.Interval = 1000;
            this.tmr_CheckConnect.Tick += new System.EventHandler(this.tmr_CheckConnect_Tick);
            // 
            // FrmDataCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tbc_Data);
            this.Controls.Add(this.pnl_Bottom);
            this.Controls.Add(this.tls_Data);
            this.Controls.Add(this.flp_Buttons);
            this.Controls.Add(this.pnl_Top);
            this.Name = "FrmDataCom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据通讯";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDataCom_FormClosing);
            this.Load += new System.EventHandler(this.FrmDataCom_Load);
            this.pnl_Top.ResumeLayout(false);
            this.flp_Buttons.ResumeLayout(false);
            this.tls_Data.ResumeLayout(false);
            this.tbc_Data.ResumeLayout(false);
            this.pg_Patrol.ResumeLayout(false);
            this.pg_Crash.ResumeLayout(false);
            this.pnl_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrdPatrolRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdCrashRecords)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_ReadRecord;
        private System.Windows.Forms.Button btn_UpdArsCard;
        private System.Windows.Forms.Button btn_PatrolMan;
        private System.Windows.Forms.Button btn_Finger;
        private System.Windows.Forms.Button btn_SetNet;
        private System.Windows.Forms.Button btn_GetConfigInfo;
        private System.Windows.Forms.Button btn_UploadPicture;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Label lbl_DeviceNoTitle;
        private System.Windows.Forms.Label lblDeviceNo;
        private System.Windows.Forms.Label lbl_RouteTitle;
        private System.Windows.Forms.Label lbl_RecordTitle;
        private System.Windows.Forms.Label lblPatrolRecordNums;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.LinkLabel lnkBindRoute;
        private System.Windows.Forms.CheckBox chkAutoClearRecords;
        private System.Windows.Forms.FlowLayoutPanel flp_Buttons;
        private System.Windows.Forms.ToolStrip tls_Data;
        private System.Windows.Forms.ToolStripButton tol_ExportExcel;
        private System.Windows.Forms.TabControl tbc_Data;
        private System.Windows.Forms.TabPage pg_Patrol;
        private System.Windows.Forms.TabPage pg_Crash;
        private System.Windows.Forms.DataGridView dgrdPatrolRecords;
        private System.Windows.Forms.DataGridView dgrdCrashRecords;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.ProgressBar pgbar;
        private System.Windows.Forms.Label lblProgressState;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_XuHao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_AddressCardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CardName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_PatrolTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_UserCardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_IsAuthorization;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CrashDeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CrashTime;
        private System.Windows.Forms.Timer timerUpdateClock;
        private System.Windows.Forms.Timer tmr_CheckConnect;
    }
}
