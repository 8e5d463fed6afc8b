using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PatrolDeviceSDK_V2;
using PatrolCS.BLL;
using PatrolCS.Model;

namespace PatrolCS
{
    public partial class frm_PlanOpeT : System.Windows.Forms.Form
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_PlanOpeT));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            pnl_Main = new System.Windows.Forms.Panel();
            lbl_TsInfo = new System.Windows.Forms.Label();
            btn_NextThree = new System.Windows.Forms.Button();
            btn_SavePlanT = new System.Windows.Forms.Button();
            btn_CancelPlanT = new System.Windows.Forms.Button();
            grb_Model = new System.Windows.Forms.GroupBox();
            grd_DateBetween = new System.Windows.Forms.DataGridView();
            col_Week = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_Days = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_StartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_EndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_PatrolUser = new System.Windows.Forms.DataGridViewComboBoxColumn();
            col_UserTeamID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colNextDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tls_ModelOpe = new System.Windows.Forms.ToolStrip();
            tlLbl_Model = new System.Windows.Forms.ToolStripLabel();
            tlLbl_ModelType = new System.Windows.Forms.ToolStripLabel();
            tlBtn_Delete = new System.Windows.Forms.ToolStripButton();
            tlBtn_Edit = new System.Windows.Forms.ToolStripButton();
            tlBtn_Add = new System.Windows.Forms.ToolStripButton();
            tlBtn_Clear = new System.Windows.Forms.ToolStripButton();
            tlLbl_LastTime = new System.Windows.Forms.ToolStripLabel();
            grb_BindUser = new System.Windows.Forms.GroupBox();
            tls_PatrolUserOpe = new System.Windows.Forms.ToolStrip();
            tlBtn_MoveUp = new System.Windows.Forms.ToolStripButton();
            tlBtn_MoveDown = new System.Windows.Forms.ToolStripButton();
            tlBtn_EditPatrolTime = new System.Windows.Forms.ToolStripButton();
            grd_PatrolUser = new System.Windows.Forms.DataGridView();
            col_IsCheck = new PatrolCS.Common.DataGridViewTickColumn();
            col_User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_PatrolTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            grb_DateBetween = new System.Windows.Forms.GroupBox();
            lbl_Rest_Minute = new System.Windows.Forms.Label();
            lbl_Work_Minute = new System.Windows.Forms.Label();
            lbl_RestMinute = new System.Windows.Forms.Label();
            txt_RestMinute = new System.Windows.Forms.NumericUpDown();
            txt_WorkMinute = new System.Windows.Forms.NumericUpDown();
            lbl_WorkMinute = new System.Windows.Forms.Label();
            dtTime_EndDate = new System.Windows.Forms.DateTimePicker();
            lbl_EndDate = new System.Windows.Forms.Label();
            dtTime_StartDate = new System.Windows.Forms.DateTimePicker();
            lbl_StartDate = new System.Windows.Forms.Label();
            btn_DateAdd = new System.Windows.Forms.Button();
            pnl_PatrolType = new System.Windows.Forms.Panel();
            grb_DateSelect = new System.Windows.Forms.GroupBox();
            ckb_Date1 = new System.Windows.Forms.CheckBox();
            ckb_Date2 = new System.Windows.Forms.CheckBox();
            ckb_Date3 = new System.Windows.Forms.CheckBox();
            ckb_Date4 = new System.Windows.Forms.CheckBox();
            ckb_Date5 = new System.Windows.Forms.CheckBox();
            ckb_Date6 = new System.Windows.Forms.CheckBox();
            ckb_Date7 = new System.Windows.Forms.CheckBox();
            ckb_Date8 = new System.Windows.Forms.CheckBox();
            ckb_Date9 = new System.Windows.Forms.CheckBox();
            ckb_Date10 = new System.Windows.Forms.CheckBox();
            ckb_Date11 = new System.Windows.Forms.CheckBox();
            ckb_Date12 = new System.Windows.Forms.CheckBox();
            ckb_Date13 = new System.Windows.Forms.CheckBox();
            ckb_Date14 = new System.Windows.Forms.CheckBox();
            ckb_Date15 = new System.Windows.Forms.CheckBox();
            ckb_Date16 = new System.Windows.Forms.CheckBox();
            ckb_Date17 = new System.Windows.Forms.CheckBox();
            ckb_Date18 = new System.Windows.Forms.CheckBox();
            ckb_Date19 = new System.Windows.Forms.CheckBox();
            ckb_Date20 = new System.Windows.Forms.CheckBox();
            ckb_Date21 = new System.Windows.Forms.CheckBox();
            ckb_Date22 = new System.Windows.Forms.CheckBox();
            ckb_Date23 = new System.Windows.Forms.CheckBox();
            ckb_Date24 = new System.Windows.Forms.CheckBox();
            ckb_Date25 = new System.Windows.Forms.CheckBox();
            ckb_Date26 = new System.Windows.Forms.CheckBox();
            ckb_Date27 = new System.Windows.Forms.CheckBox();
            ckb_Date28 = new System.Windows.Forms.CheckBox();
            ckb_Date29 = new System.Windows.Forms.CheckBox();
            ckb_Date30 = new System.Windows.Forms.CheckBox();
            ckb_Date31 = new System.Windows.Forms.CheckBox();
            btn_AllNotSelected = new System.Windows.Forms.Button();
            btn_SingSelected = new System.Windows.Forms.Button();
            btn_PairageSelected = new System.Windows.Forms.Button();
            btn_AllSelected = new System.Windows.Forms.Button();
            grb_PatrolDays = new System.Windows.Forms.GroupBox();
            txt_PatrolDays = new System.Windows.Forms.NumericUpDown();
            lbl_PatrolDays = new System.Windows.Forms.Label();
            lbl_PatrolModel = new System.Windows.Forms.Label();
            grb_Week = new System.Windows.Forms.GroupBox();
            ckb_Sunday = new System.Windows.Forms.CheckBox();
            ckb_Monday = new System.Windows.Forms.CheckBox();
            ckb_Tuesday = new System.Windows.Forms.CheckBox();
            ckb_Wednesday = new System.Windows.Forms.CheckBox();
            ckb_Thursday = new System.Windows.Forms.CheckBox();
            ckb_Friday = new System.Windows.Forms.CheckBox();
            ckb_Saturday = new System.Windows.Forms.CheckBox();
            tabPg_PatrolType = new System.Windows.Forms.TabControl();
            pg_EveryDay = new System.Windows.Forms.TabPage();
            pg_Week = new System.Windows.Forms.TabPage();
            pg_Month = new System.Windows.Forms.TabPage();
            pg_Days = new System.Windows.Forms.TabPage();
            grb_BaseInfo = new System.Windows.Forms.GroupBox();
            textBox1 = new System.Windows.Forms.TextBox();
            lbl_PlanName_BZ = new System.Windows.Forms.Label();
            txt_LateErrorTime = new System.Windows.Forms.NumericUpDown();
            lbl_LateErrorTime = new System.Windows.Forms.Label();
            txt_AllowErrorTime = new System.Windows.Forms.NumericUpDown();
            lbl_AllowErrorTime = new System.Windows.Forms.Label();
            dtTime_BeginDate = new System.Windows.Forms.DateTimePicker();
            lbl_BeginDate = new System.Windows.Forms.Label();
            txt_PlanName = new System.Windows.Forms.TextBox();
            lbl_PlanName = new System.Windows.Forms.Label();
            pnl_Time = new System.Windows.Forms.Panel();
            pnl_Left = new System.Windows.Forms.Panel();
            pnl_PatrolUser = new System.Windows.Forms.Panel();
            btn_AddTeamUser = new System.Windows.Forms.Button();
            tabPg_PatrolUser = new System.Windows.Forms.TabControl();
            pg_NotTeamUser = new System.Windows.Forms.TabPage();
            txt_NotTUTimes = new System.Windows.Forms.NumericUpDown();
            lbl_NotTUTimes = new System.Windows.Forms.Label();
            lbl_NotPatrolUser = new System.Windows.Forms.Label();
            pg_User = new System.Windows.Forms.TabPage();
            pg_Team = new System.Windows.Forms.TabPage();
            grd_PatrolTeam = new System.Windows.Forms.DataGridView();
            col_IsTeamChecked = new PatrolCS.Common.DataGridViewTickColumn();
            col_TeamID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_TeamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_TeamTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_DeleteTeam = new System.Windows.Forms.DataGridViewButtonColumn();
            pnl_AddTimeInfo = new System.Windows.Forms.Panel();
            dataGridViewCheckBoxColumn1 = new PatrolCS.Common.DataGridViewTickColumn();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            dataGridViewCheckBoxColumn2 = new PatrolCS.Common.DataGridViewTickColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            pg_OneMonth = new System.Windows.Forms.TabPage();
            this.pnl_Main.SuspendLayout();
            this.grb_Model.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_DateBetween)).BeginInit();
            this.tls_ModelOpe.SuspendLayout();
            this.grb_BindUser.SuspendLayout();
            this.tls_PatrolUserOpe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_PatrolUser)).BeginInit();
            this.grb_DateBetween.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RestMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WorkMinute)).BeginInit();
            this.pnl_PatrolType.SuspendLayout();
            this.grb_DateSelect.SuspendLayout();
            this.grb_PatrolDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PatrolDays)).BeginInit();
            this.grb_Week.SuspendLayout();
            this.tabPg_PatrolType.SuspendLayout();
            this.grb_BaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LateErrorTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AllowErrorTime)).BeginInit();
            this.pnl_Time.SuspendLayout();
            this.pnl_Left.SuspendLayout();
            this.pnl_PatrolUser.SuspendLayout();
            this.tabPg_PatrolUser.SuspendLayout();
            this.pg_NotTeamUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NotTUTimes)).BeginInit();
            this.pg_User.SuspendLayout();
            this.pg_Team.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_PatrolTeam)).BeginInit();
            this.pnl_AddTimeInfo.SuspendLayout();
            this.SuspendLayout();
            //
            // pnl_Main
            //
            this.pnl_Main.Controls.Add(this.lbl_TsInfo);
            this.pnl_Main.Controls.Add(this.btn_NextThree);
            this.pnl_Main.Controls.Add(this.btn_SavePlanT);
            this.pnl_Main.Controls.Add(this.btn_CancelPlanT);
            this.pnl_Main.Controls.Add(this.grb_Model);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Main.Location = new System.Drawing.Point(413, 94);
            this.pnl_Main.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(579, 588);
            this.pnl_Main.TabIndex = 23;
            //
            // lbl_TsInfo
            //
            this.lbl_TsInfo.AutoSize = true;
            this.lbl_TsInfo.Font = new System.Drawing.Font("Arial", 10F);
            this.lbl_TsInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_TsInfo.Location = new System.Drawing.Point(20, 547);
            this.lbl_TsInfo.Name = "lbl_TsInfo";
            this.lbl_TsInfo.Size = new System.Drawing.Size(46, 16);
            this.lbl_TsInfo.TabIndex = 29;
            this.lbl_TsInfo.Text = "label1";
            // 
            // btn_NextThree
            // 
            this.btn_NextThree.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_NextThree.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_NextThree.Location = new System.Drawing.Point(-752, 565);
            this.btn_NextThree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_NextThree.Name = "btn_NextThree";
            this.btn_NextThree.Size = new System.Drawing.Size(105, 50);
            this.btn_NextThree.TabIndex = 23;
            this.btn_NextThree.Text = "下一步";
            this.btn_NextThree.UseVisualStyleBackColor = false;
            this.btn_NextThree.Visible = false;
            this.btn_NextThree.Click += new System.EventHandler(this.btn_NextThree_Click);
            // 
            // btn_SavePlanT
            // 
            this.btn_SavePlanT.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_SavePlanT.Font = new System.Drawing.Font("Arial", 10.5F);
            this.btn_SavePlanT.Location = new System.Drawing.Point(281, 534);
            this.btn_SavePlanT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_SavePlanT.Name = "btn_SavePlanT";
            this.btn_SavePlanT.Size = new System.Drawing.Size(130, 40);
            this.btn_SavePlanT.TabIndex = 28;
            this.btn_SavePlanT.Text = "保存计划信息";
            this.btn_SavePlanT.UseVisualStyleBackColor = false;
            this.btn_SavePlanT.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_CancelPlanT
            // 
            this.btn_CancelPlanT.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_CancelPlanT.Font = new System.Drawing.Font("Arial", 10.5F);
            this.btn_CancelPlanT.Location = new System.Drawing.Point(438, 534);
            this.btn_CancelPlanT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_CancelPlanT.Name = "btn_CancelPlanT";
            this.btn_CancelPlanT.Size = new System.Drawing.Size(100, 40);
            this.btn_CancelPlanT.TabIndex = 27;
            this.btn_CancelPlanT.Text = "取消";
            this.btn_CancelPlanT.UseVisualStyleBackColor = false;
            this.btn_CancelPlanT.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // grb_Model
            // 
            this.grb_Model.Controls.Add(this.grd_DateBetween);
            this.grb_Model.Controls.Add(this.tls_ModelOpe);
            this.grb_Model.Dock = System.Windows.Forms.DockStyle.Top;
            this.grb_Model.Location = new System.Drawing.Point(0, 0);
            this.grb_Model.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_Model.Name = "grb_Model";
            this.grb_Model.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_Model.Size = new System.Drawing.Size(579, 524);
            this.grb_Model.TabIndex = 22;
            this.grb_Model.TabStop = false;
            this.grb_Model.Text = "时段信息";
            // 
            // grd_DateBetween
            // 
            this.grd_DateBetween.AllowUserToAddRows = false;
            this.grd_DateBetween.AllowUserToDeleteRows = false;
            this.grd_DateBetween.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_DateBetween.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_DateBetween.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Week,
            this.col_Days,
            this.col_Date,
            this.col_StartDate,
            this.col_EndDate,
            this.col_PatrolUser,
            this.col_UserTeamID,
            this.colNextDay});
            this.grd_DateBetween.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_DateBetween.Location = new System.Drawing.Point(3, 43);
            this.grd_DateBetween.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grd_DateBetween.MultiSelect = false;
            this.grd_DateBetween.Name = "grd_DateBetween";
            this.grd_DateBetween.RowHeadersWidth = 35;
            this.grd_DateBetween.RowTemplate.Height = 23;
            this.grd_DateBetween.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grd_DateBetween.Size = new System.Drawing.Size(573, 477);
            this.grd_DateBetween.TabIndex = 1;
            this.grd_DateBetween.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grd_DateBetween_RowPostPaint);
            // 
            // col_Week
            // 
            this.col_Week.FillWeight = 105.9645F;
            this.col_Week.HeaderText = "所属星期";
            this.col_Week.Name = "col_Week";
            this.col_Week.ReadOnly = true;
            this.col_Week.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_Days
            // 
            this.col_Days.HeaderText = "巡检天数";
            this.col_Days.Name = "col_Days";
            this.col_Days.ReadOnly = true;
            this.col_Days.Visible = false;
            // 
            // col_Date
            // 
            this.col_Date.HeaderText = "所属日期";
            this.col_Date.Name = "col_Date";
            this.col_Date.ReadOnly = true;
            this.col_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_Date.Visible = false;
            // 
            // col_StartDate
            // 
            this.col_StartDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_StartDate.FillWeight = 105.9645F;
            this.col_StartDate.HeaderText = "开始时间";
            this.col_StartDate.Name = "col_StartDate";
            this.col_StartDate.ReadOnly = true;
            this.col_StartDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_StartDate.Width = 125;
            // 
            // col_EndDate
            // 
            this.col_EndDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_EndDate.FillWeight = 105.9645F;
            this.col_EndDate.HeaderText = "结束时间";
            this.col_EndDate.Name = "col_EndDate";
            this.col_EndDate.ReadOnly = true;
            this.col_EndDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_EndDate.Width = 125;
            // 
            // col_PatrolUser
            // 
            this.col_PatrolUser.FillWeight = 105.9645F;
            this.col_PatrolUser.HeaderText = "巡检人员";
            this.col_PatrolUser.Name = "col_PatrolUser";
            this.col_PatrolUser.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_PatrolUser.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // col_UserTeamID
            // 
            this.col_UserTeamID.HeaderText = "人员班组ID";
            this.col_UserTeamID.Name = "col_UserTeamID";
            this.col_UserTeamID.ReadOnly = true;
            this.col_UserTeamID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_UserTeamID.Visible = false;
            // 
            // colNextDay
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNextDay.DefaultCellStyle = dataGridViewCellStyle1;
            this.colNextDay.FillWeight = 76.14214F;
            this.colNextDay.HeaderText = "次日";
            this.colNextDay.Name = "colNextDay";
            this.colNextDay.ReadOnly = true;
            this.colNextDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colNextDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tls_ModelOpe
            // 
            this.tls_ModelOpe.Font = new System.Drawing.Font("Arial", 10F);
            this.tls_ModelOpe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlLbl_Model,
            this.tlLbl_ModelType,
            this.tlBtn_Delete,
            this.tlBtn_Edit,
            this.tlBtn_Add,
            this.tlBtn_Clear,
            this.tlLbl_LastTime});
            this.tls_ModelOpe.Location = new System.Drawing.Point(3, 18);
            this.tls_ModelOpe.Name = "tls_ModelOpe";
            this.tls_ModelOpe.Size = new System.Drawing.Size(573, 25);
            this.tls_ModelOpe.TabIndex = 0;
            this.tls_ModelOpe.Text = "toolStrip1";
            // 
            // tlLbl_Model
            // 
            this.tlLbl_Model.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlLbl_Model.Name = "tlLbl_Model";
            this.tlLbl_Model.Size = new System.Drawing.Size(88, 22);
            this.tlLbl_Model.Text = "周期模式：";
            // 
            // tlLbl_ModelType
            // 
            this.tlLbl_ModelType.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlLbl_ModelType.Name = "tlLbl_ModelType";
            this.tlLbl_ModelType.Size = new System.Drawing.Size(22, 22);
            this.tlLbl_ModelType.Text = "xx";
            // 
            // tlBtn_Delete
            // 
            this.tlBtn_Delete.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Delete.Image")));
            this.tlBtn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Delete.Name = "tlBtn_Delete";
            this.tlBtn_Delete.Size = new System.Drawing.Size(60, 22);
            this.tlBtn_Delete.Text = "删除";
            this.tlBtn_Delete.Click += new System.EventHandler(this.tlBtn_Delete_Click);
            // 
            // tlBtn_Edit
            // 
            this.tlBtn_Edit.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Edit.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Edit.Image")));
            this.tlBtn_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Edit.Name = "tlBtn_Edit";
            this.tlBtn_Edit.Size = new System.Drawing.Size(60, 22);
            this.tlBtn_Edit.Text = "编辑";
            this.tlBtn_Edit.Visible = false;
            this.tlBtn_Edit.Click += new System.EventHandler(this.tlBtn_Add_Click);
            // 
            // tlBtn_Add
            // 
            this.tlBtn_Add.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Add.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Add.Image")));
            this.tlBtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Add.Name = "tlBtn_Add";
            this.tlBtn_Add.Size = new System.Drawing.Size(124, 22);
            this.tlBtn_Add.Text = "插入一条数据";
            this.tlBtn_Add.Visible = false;
            this.tlBtn_Add.Click += new System.EventHandler(this.tlBtn_Add_Click);
            // 
            // tlBtn_Clear
            // 
            this.tlBtn_Clear.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Clear.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Clear.Image")));
            this.tlBtn_Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Clear.Name = "tlBtn_Clear";
            this.tlBtn_Clear.Size = new System.Drawing.Size(92, 22);
            this.tlBtn_Clear.Text = "清空全部";
            this.tlBtn_Clear.Click += new System.EventHandler(this.tlBtn_Clear_Click);
            // 
            // tlLbl_LastTime
            // 
            this.tlLbl_LastTime.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlLbl_LastTime.Margin = new System.Windows.Forms.Padding(30, 1, 0, 2);
            this.tlLbl_LastTime.Name = "tlLbl_LastTime";
            this.tlLbl_LastTime.Size = new System.Drawing.Size(146, 22);
            this.tlLbl_LastTime.Text = "剩余 23:59:59 可安排";
            //
            // grb_BindUser
            //
            this.grb_BindUser.Controls.Add(this.tls_PatrolUserOpe);
            this.grb_BindUser.Location = new System.Drawing.Point(446, 852);
            this.grb_BindUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_BindUser.Name = "grb_BindUser";
            this.grb_BindUser.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_BindUser.Size = new System.Drawing.Size(458, 265);
            this.grb_BindUser.TabIndex = 25;
            this.grb_BindUser.TabStop = false;
            this.grb_BindUser.Text = "添加指定人员";
            this.grb_BindUser.Visible = false;
            //
            // tls_PatrolUserOpe
            //
            this.tls_PatrolUserOpe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlBtn_MoveUp,
            this.tlBtn_MoveDown,
            this.tlBtn_EditPatrolTime});
            this.tls_PatrolUserOpe.Location = new System.Drawing.Point(3, 18);
            this.tls_PatrolUserOpe.Name = "tls_PatrolUserOpe";
            this.tls_PatrolUserOpe.Size = new System.Drawing.Size(452, 25);
            this.tls_PatrolUserOpe.TabIndex = 0;
            this.tls_PatrolUserOpe.Text = "toolStrip2";
            //
            // tlBtn_MoveUp
            //
            this.tlBtn_MoveUp.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_MoveUp.Image")));
            this.tlBtn_MoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_MoveUp.Name = "tlBtn_MoveUp";
            this.tlBtn_MoveUp.Size = new System.Drawing.Size(52, 22);
            this.tlBtn_MoveUp.Text = "上移";
            this.tlBtn_MoveUp.Click += new System.EventHandler(this.tlBtn_MoveUp_Click);
            //
            // tlBtn_MoveDown
            //
            this.tlBtn_MoveDown.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_MoveDown.Image")));
            this.tlBtn_MoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_MoveDown.Name = "tlBtn_MoveDown";
            this.tlBtn_MoveDown.Size = new System.Drawing.Size(52, 22);
            this.tlBtn_MoveDown.Text = "下移";
            this.tlBtn_MoveDown.Click += new System.EventHandler(this.tlBtn_MoveDown_Click);
            //
            // tlBtn_EditPatrolTime
            //
            this.tlBtn_EditPatrolTime.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_EditPatrolTime.Image")));
            this.tlBtn_EditPatrolTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_EditPatrolTime.Name = "tlBtn_EditPatrolTime";
            this.tlBtn_EditPatrolTime.Size = new System.Drawing.Size(100, 22);
            this.tlBtn_EditPatrolTime.Text = "编辑巡检次数";
            this.tlBtn_EditPatrolTime.Click += new System.EventHandler(this.tlBtn_EditPatrolTime_Click);
            //
            // grd_PatrolUser
            //
            this.grd_PatrolUser.AllowUserToAddRows = false;
            this.grd_PatrolUser.AllowUserToDeleteRows = false;
            this.grd_PatrolUser.AllowUserToResizeRows = false;
            this.grd_PatrolUser.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_PatrolUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_PatrolUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_IsCheck,
            this.col_User,
            this.col_ID,
            this.col_PatrolTime,
            this.col_Delete});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grd_PatrolUser.DefaultCellStyle = dataGridViewCellStyle2;
            this.grd_PatrolUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_PatrolUser.Location = new System.Drawing.Point(3, 4);
            this.grd_PatrolUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grd_PatrolUser.MultiSelect = false;
            this.grd_PatrolUser.Name = "grd_PatrolUser";
            this.grd_PatrolUser.RowHeadersWidth = 25;
            this.grd_PatrolUser.RowTemplate.Height = 25;
            this.grd_PatrolUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grd_PatrolUser.Size = new System.Drawing.Size(393, 143);
            this.grd_PatrolUser.TabIndex = 1;
            this.grd_PatrolUser.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_PatrolUser_CellContentClick);
            this.grd_PatrolUser.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grd_PatrolUser_RowPostPaint);
            //
            // col_IsCheck
            //
            this.col_IsCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_IsCheck.DataPropertyName = "IsChecked";
            this.col_IsCheck.FalseValue = "0";
            this.col_IsCheck.FillWeight = 30.45685F;
            this.col_IsCheck.HeaderText = "";
            this.col_IsCheck.Name = "col_IsCheck";
            this.col_IsCheck.TrueValue = "1";
            this.col_IsCheck.Width = 40;
            //
            // col_User
            //
            this.col_User.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_User.DataPropertyName = "UserName";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.col_User.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_User.FillWeight = 123.181F;
            this.col_User.HeaderText = "巡检人员名称";
            this.col_User.Name = "col_User";
            this.col_User.ReadOnly = true;
            //
            // col_ID
            //
            this.col_ID.DataPropertyName = "ID";
            this.col_ID.HeaderText = "ID";
            this.col_ID.Name = "col_ID";
            this.col_ID.ReadOnly = true;
            this.col_ID.Visible = false;
            //
            // col_PatrolTime
            //
            this.col_PatrolTime.DataPropertyName = "PTimes";
            this.col_PatrolTime.FillWeight = 123.181F;
            this.col_PatrolTime.HeaderText = "连续巡检次数";
            this.col_PatrolTime.Name = "col_PatrolTime";
            this.col_PatrolTime.Width = 133;
            //
            // col_Delete
            //
            this.col_Delete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_Delete.HeaderText = "";
            this.col_Delete.Name = "col_Delete";
            this.col_Delete.Text = "删除";
            this.col_Delete.UseColumnTextForButtonValue = true;
            this.col_Delete.Width = 60;
            //
            // grb_DateBetween
            //
            this.grb_DateBetween.Controls.Add(this.lbl_Rest_Minute);
            this.grb_DateBetween.Controls.Add(this.lbl_Work_Minute);
            this.grb_DateBetween.Controls.Add(this.lbl_RestMinute);
            this.grb_DateBetween.Controls.Add(this.txt_RestMinute);
            this.grb_DateBetween.Controls.Add(this.txt_WorkMinute);
            this.grb_DateBetween.Controls.Add(this.lbl_WorkMinute);
            this.grb_DateBetween.Controls.Add(this.dtTime_EndDate);
            this.grb_DateBetween.Controls.Add(this.lbl_EndDate);
            this.grb_DateBetween.Controls.Add(this.dtTime_StartDate);
            this.grb_DateBetween.Controls.Add(this.lbl_StartDate);
            this.grb_DateBetween.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_DateBetween.Location = new System.Drawing.Point(0, 0);
            this.grb_DateBetween.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_DateBetween.Name = "grb_DateBetween";
            this.grb_DateBetween.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_DateBetween.Size = new System.Drawing.Size(407, 133);
            this.grb_DateBetween.TabIndex = 21;
            this.grb_DateBetween.TabStop = false;
            this.grb_DateBetween.Text = "添加时间段";
            //
            // lbl_Rest_Minute
            //
            this.lbl_Rest_Minute.AutoSize = true;
            this.lbl_Rest_Minute.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_Rest_Minute.Location = new System.Drawing.Point(314, 97);
            this.lbl_Rest_Minute.Name = "lbl_Rest_Minute";
            this.lbl_Rest_Minute.Size = new System.Drawing.Size(22, 16);
            this.lbl_Rest_Minute.TabIndex = 15;
            this.lbl_Rest_Minute.Text = "分";
            //
            // lbl_Work_Minute
            //
            this.lbl_Work_Minute.AutoSize = true;
            this.lbl_Work_Minute.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_Work_Minute.Location = new System.Drawing.Point(314, 61);
            this.lbl_Work_Minute.Name = "lbl_Work_Minute";
            this.lbl_Work_Minute.Size = new System.Drawing.Size(22, 16);
            this.lbl_Work_Minute.TabIndex = 14;
            this.lbl_Work_Minute.Text = "分";
            //
            // lbl_RestMinute
            //
            this.lbl_RestMinute.AutoSize = true;
            this.lbl_RestMinute.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_RestMinute.Location = new System.Drawing.Point(50, 97);
            this.lbl_RestMinute.Name = "lbl_RestMinute";
            this.lbl_RestMinute.Size = new System.Drawing.Size(78, 16);
            this.lbl_RestMinute.TabIndex = 13;
            this.lbl_RestMinute.Text = "休息时间：";
            //
            // txt_RestMinute
            //
            this.txt_RestMinute.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_RestMinute.Location = new System.Drawing.Point(127, 93);
            this.txt_RestMinute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_RestMinute.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txt_RestMinute.Name = "txt_RestMinute";
            this.txt_RestMinute.Size = new System.Drawing.Size(184, 23);
            this.txt_RestMinute.TabIndex = 12;
            //
            // txt_WorkMinute
            //
            this.txt_WorkMinute.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_WorkMinute.Location = new System.Drawing.Point(127, 57);
            this.txt_WorkMinute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_WorkMinute.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.txt_WorkMinute.Name = "txt_WorkMinute";
            this.txt_WorkMinute.Size = new System.Drawing.Size(184, 23);
            this.txt_WorkMinute.TabIndex = 11;
            //
            // lbl_WorkMinute
            //
            this.lbl_WorkMinute.AutoSize = true;
            this.lbl_WorkMinute.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_WorkMinute.Location = new System.Drawing.Point(50, 61);
            this.lbl_WorkMinute.Name = "lbl_WorkMinute";
            this.lbl_WorkMinute.Size = new System.Drawing.Size(78, 16);
            this.lbl_WorkMinute.TabIndex = 10;
            this.lbl_WorkMinute.Text = "工作时间：";
            //
            // dtTime_EndDate
            //
            this.dtTime_EndDate.CustomFormat = "HH:mm:ss";
            this.dtTime_EndDate.Font = new System.Drawing.Font("Arial", 10F);
            this.dtTime_EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTime_EndDate.Location = new System.Drawing.Point(-233, 98);
            this.dtTime_EndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtTime_EndDate.Name = "dtTime_EndDate";
            this.dtTime_EndDate.ShowUpDown = true;
            this.dtTime_EndDate.Size = new System.Drawing.Size(184, 23);
            this.dtTime_EndDate.TabIndex = 7;
            this.dtTime_EndDate.Value = new System.DateTime(2016, 6, 22, 23, 59, 59, 0);
            this.dtTime_EndDate.Visible = false;
            //
            // lbl_EndDate
            //
            this.lbl_EndDate.AutoSize = true;
            this.lbl_EndDate.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_EndDate.Location = new System.Drawing.Point(-233, 105);
            this.lbl_EndDate.Name = "lbl_EndDate";
            this.lbl_EndDate.Size = new System.Drawing.Size(77, 14);
            this.lbl_EndDate.TabIndex = 6;
            this.lbl_EndDate.Text = "结束时间：";
            this.lbl_EndDate.Visible = false;
            //
            // dtTime_StartDate
            //
            this.dtTime_StartDate.CustomFormat = "HH:mm:ss";
            this.dtTime_StartDate.Font = new System.Drawing.Font("Arial", 10F);
            this.dtTime_StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTime_StartDate.Location = new System.Drawing.Point(127, 22);
            this.dtTime_StartDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtTime_StartDate.Name = "dtTime_StartDate";
            this.dtTime_StartDate.ShowUpDown = true;
            this.dtTime_StartDate.Size = new System.Drawing.Size(184, 23);
            this.dtTime_StartDate.TabIndex = 5;
            this.dtTime_StartDate.Value = new System.DateTime(2016, 6, 22, 0, 0, 0, 0);
            //
            // lbl_StartDate
            //
            this.lbl_StartDate.AutoSize = true;
            this.lbl_StartDate.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_StartDate.Location = new System.Drawing.Point(50, 27);
            this.lbl_StartDate.Name = "lbl_StartDate";
            this.lbl_StartDate.Size = new System.Drawing.Size(78, 16);
            this.lbl_StartDate.TabIndex = 0;
            this.lbl_StartDate.Text = "开始时间：";
            //
            // btn_DateAdd
            //
            this.btn_DateAdd.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_DateAdd.Font = new System.Drawing.Font("Arial", 10F);
            this.btn_DateAdd.Location = new System.Drawing.Point(243, 6);
            this.btn_DateAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_DateAdd.Name = "btn_DateAdd";
            this.btn_DateAdd.Size = new System.Drawing.Size(121, 40);
            this.btn_DateAdd.TabIndex = 9;
            this.btn_DateAdd.Text = "添加计划时段";
            this.btn_DateAdd.UseVisualStyleBackColor = false;
            this.btn_DateAdd.Click += new System.EventHandler(this.btn_DateAdd_Click);
            //
            // pnl_PatrolType
            //
            this.pnl_PatrolType.Controls.Add(this.grb_DateSelect);
            this.pnl_PatrolType.Controls.Add(this.grb_PatrolDays);
            this.pnl_PatrolType.Controls.Add(this.lbl_PatrolModel);
            this.pnl_PatrolType.Controls.Add(this.grb_Week);
            this.pnl_PatrolType.Controls.Add(this.tabPg_PatrolType);
            this.pnl_PatrolType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_PatrolType.Location = new System.Drawing.Point(0, 0);
            this.pnl_PatrolType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_PatrolType.Name = "pnl_PatrolType";
            this.pnl_PatrolType.Size = new System.Drawing.Size(407, 215);
            this.pnl_PatrolType.TabIndex = 24;
            //
            // grb_DateSelect
            //
            this.grb_DateSelect.Controls.Add(this.ckb_Date1);
            this.grb_DateSelect.Controls.Add(this.ckb_Date2);
            this.grb_DateSelect.Controls.Add(this.ckb_Date3);
            this.grb_DateSelect.Controls.Add(this.ckb_Date4);
            this.grb_DateSelect.Controls.Add(this.ckb_Date5);
            this.grb_DateSelect.Controls.Add(this.ckb_Date6);
            this.grb_DateSelect.Controls.Add(this.ckb_Date7);
            this.grb_DateSelect.Controls.Add(this.ckb_Date8);
            this.grb_DateSelect.Controls.Add(this.ckb_Date9);
            this.grb_DateSelect.Controls.Add(this.ckb_Date10);
            this.grb_DateSelect.Controls.Add(this.ckb_Date11);
            this.grb_DateSelect.Controls.Add(this.ckb_Date12);
            this.grb_DateSelect.Controls.Add(this.ckb_Date13);
            this.grb_DateSelect.Controls.Add(this.ckb_Date14);
            this.grb_DateSelect.Controls.Add(this.ckb_Date15);
            this.grb_DateSelect.Controls.Add(this.ckb_Date16);
            this.grb_DateSelect.Controls.Add(this.ckb_Date17);
            this.grb_DateSelect.Controls.Add(this.ckb_Date18);
            this.grb_DateSelect.Controls.Add(this.ckb_Date19);
            this.grb_DateSelect.Controls.Add(this.ckb_Date20);
            this.grb_DateSelect.Controls.Add(this.ckb_Date21);
            this.grb_DateSelect.Controls.Add(this.ckb_Date22);
            this.grb_DateSelect.Controls.Add(this.ckb_Date23);
            this.grb_DateSelect.Controls.Add(this.ckb_Date24);
            this.grb_DateSelect.Controls.Add(this.ckb_Date25);
            this.grb_DateSelect.Controls.Add(this.ckb_Date26);
            this.grb_DateSelect.Controls.Add(this.ckb_Date27);
            this.grb_DateSelect.Controls.Add(this.ckb_Date28);
            this.grb_DateSelect.Controls.Add(this.ckb_Date29);
            this.grb_DateSelect.Controls.Add(this.ckb_Date30);
            this.grb_DateSelect.Controls.Add(this.ckb_Date31);
            this.grb_DateSelect.Controls.Add(this.btn_AllNotSelected);
            this.grb_DateSelect.Controls.Add(this.btn_SingSelected);
            this.grb_DateSelect.Controls.Add(this.btn_PairageSelected);
            this.grb_DateSelect.Controls.Add(this.btn_AllSelected);
            this.grb_DateSelect.Location = new System.Drawing.Point(54, 157);
            this.grb_DateSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_DateSelect.Name = "grb_DateSelect";
            this.grb_DateSelect.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_DateSelect.Size = new System.Drawing.Size(370, 176);
            this.grb_DateSelect.TabIndex = 22;
            this.grb_DateSelect.TabStop = false;
            this.grb_DateSelect.Text = "日期选择";
            //
            // ckb_Date1
            //
            this.ckb_Date1.AutoSize = true;
            this.ckb_Date1.Location = new System.Drawing.Point(16, 28);
            this.ckb_Date1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date1.Name = "ckb_Date1";
            this.ckb_Date1.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date1.TabIndex = 10;
            this.ckb_Date1.Text = "1";
            this.ckb_Date1.UseVisualStyleBackColor = true;
            //
            // ckb_Date2
            //
            this.ckb_Date2.AutoSize = true;
            this.ckb_Date2.Location = new System.Drawing.Point(65, 28);
            this.ckb_Date2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date2.Name = "ckb_Date2";
            this.ckb_Date2.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date2.TabIndex = 11;
            this.ckb_Date2.Text = "2";
            this.ckb_Date2.UseVisualStyleBackColor = true;
            //
            // ckb_Date3
            //
            this.ckb_Date3.AutoSize = true;
            this.ckb_Date3.Location = new System.Drawing.Point(114, 28);
            this.ckb_Date3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date3.Name = "ckb_Date3";
            this.ckb_Date3.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date3.TabIndex = 12;
            this.ckb_Date3.Text = "3";
            this.ckb_Date3.UseVisualStyleBackColor = true;
            //
            // ckb_Date4
            //
            this.ckb_Date4.AutoSize = true;
            this.ckb_Date4.Location = new System.Drawing.Point(163, 28);
            this.ckb_Date4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date4.Name = "ckb_Date4";
            this.ckb_Date4.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date4.TabIndex = 13;
            this.ckb_Date4.Text = "4";
            this.ckb_Date4.UseVisualStyleBackColor = true;
            //
            // ckb_Date5
            //
            this.ckb_Date5.AutoSize = true;
            this.ckb_Date5.Location = new System.Drawing.Point(212, 28);
            this.ckb_Date5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date5.Name = "ckb_Date5";
            this.ckb_Date5.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date5.TabIndex = 14;
            this.ckb_Date5.Text = "5";
            this.ckb_Date5.UseVisualStyleBackColor = true;
            //
            // ckb_Date6
            //
            this.ckb_Date6.AutoSize = true;
            this.ckb_Date6.Location = new System.Drawing.Point(261, 28);
            this.ckb_Date6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date6.Name = "ckb_Date6";
            this.ckb_Date6.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date6.TabIndex = 16;
            this.ckb_Date6.Text = "6";
            this.ckb_Date6.UseVisualStyleBackColor = true;
            //
            // ckb_Date7
            //
            this.ckb_Date7.AutoSize = true;
            this.ckb_Date7.Location = new System.Drawing.Point(310, 28);
            this.ckb_Date7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date7.Name = "ckb_Date7";
            this.ckb_Date7.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date7.TabIndex = 15;
            this.ckb_Date7.Text = "7";
            this.ckb_Date7.UseVisualStyleBackColor = true;
            //
            // ckb_Date8
            //
            this.ckb_Date8.AutoSize = true;
            this.ckb_Date8.Location = new System.Drawing.Point(359, 28);
            this.ckb_Date8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date8.Name = "ckb_Date8";
            this.ckb_Date8.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date8.TabIndex = 18;
            this.ckb_Date8.Text = "8";
            this.ckb_Date8.UseVisualStyleBackColor = true;
            //
            // ckb_Date9
            //
            this.ckb_Date9.AutoSize = true;
            this.ckb_Date9.Location = new System.Drawing.Point(16, 59);
            this.ckb_Date9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date9.Name = "ckb_Date9";
            this.ckb_Date9.Size = new System.Drawing.Size(33, 19);
            this.ckb_Date9.TabIndex = 17;
            this.ckb_Date9.Text = "9";
            this.ckb_Date9.UseVisualStyleBackColor = true;
            //
            // ckb_Date10
            //
            this.ckb_Date10.AutoSize = true;
            this.ckb_Date10.Location = new System.Drawing.Point(65, 59);
            this.ckb_Date10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date10.Name = "ckb_Date10";
            this.ckb_Date10.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date10.TabIndex = 19;
            this.ckb_Date10.Text = "10";
            this.ckb_Date10.UseVisualStyleBackColor = true;
            //
            // ckb_Date11
            //
            this.ckb_Date11.AutoSize = true;
            this.ckb_Date11.Location = new System.Drawing.Point(114, 59);
            this.ckb_Date11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date11.Name = "ckb_Date11";
            this.ckb_Date11.Size = new System.Drawing.Size(39, 19);
            this.ckb_Date11.TabIndex = 20;
            this.ckb_Date11.Text = "11";
            this.ckb_Date11.UseVisualStyleBackColor = true;
            //
            // ckb_Date12
            //
            this.ckb_Date12.AutoSize = true;
            this.ckb_Date12.Location = new System.Drawing.Point(163, 59);
            this.ckb_Date12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date12.Name = "ckb_Date12";
            this.ckb_Date12.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date12.TabIndex = 21;
            this.ckb_Date12.Text = "12";
            this.ckb_Date12.UseVisualStyleBackColor = true;
            //
            // ckb_Date13
            //
            this.ckb_Date13.AutoSize = true;
            this.ckb_Date13.Location = new System.Drawing.Point(212, 59);
            this.ckb_Date13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date13.Name = "ckb_Date13";
            this.ckb_Date13.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date13.TabIndex = 22;
            this.ckb_Date13.Text = "13";
            this.ckb_Date13.UseVisualStyleBackColor = true;
            //
            // ckb_Date14
            //
            this.ckb_Date14.AutoSize = true;
            this.ckb_Date14.Location = new System.Drawing.Point(261, 59);
            this.ckb_Date14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date14.Name = "ckb_Date14";
            this.ckb_Date14.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date14.TabIndex = 23;
            this.ckb_Date14.Text = "14";
            this.ckb_Date14.UseVisualStyleBackColor = true;
            //
            // ckb_Date15
            //
            this.ckb_Date15.AutoSize = true;
            this.ckb_Date15.Location = new System.Drawing.Point(310, 59);
            this.ckb_Date15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date15.Name = "ckb_Date15";
            this.ckb_Date15.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date15.TabIndex = 24;
            this.ckb_Date15.Text = "15";
            this.ckb_Date15.UseVisualStyleBackColor = true;
            //
            // ckb_Date16
            //
            this.ckb_Date16.AutoSize = true;
            this.ckb_Date16.Location = new System.Drawing.Point(359, 59);
            this.ckb_Date16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date16.Name = "ckb_Date16";
            this.ckb_Date16.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date16.TabIndex = 25;
            this.ckb_Date16.Text = "16";
            this.ckb_Date16.UseVisualStyleBackColor = true;
            //
            // ckb_Date17
            //
            this.ckb_Date17.AutoSize = true;
            this.ckb_Date17.Location = new System.Drawing.Point(16, 90);
            this.ckb_Date17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date17.Name = "ckb_Date17";
            this.ckb_Date17.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date17.TabIndex = 26;
            this.ckb_Date17.Text = "17";
            this.ckb_Date17.UseVisualStyleBackColor = true;
            //
            // ckb_Date18
            //
            this.ckb_Date18.AutoSize = true;
            this.ckb_Date18.Location = new System.Drawing.Point(65, 90);
            this.ckb_Date18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date18.Name = "ckb_Date18";
            this.ckb_Date18.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date18.TabIndex = 28;
            this.ckb_Date18.Text = "18";
            this.ckb_Date18.UseVisualStyleBackColor = true;
            //
            // ckb_Date19
            //
            this.ckb_Date19.AutoSize = true;
            this.ckb_Date19.Location = new System.Drawing.Point(114, 90);
            this.ckb_Date19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date19.Name = "ckb_Date19";
            this.ckb_Date19.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date19.TabIndex = 27;
            this.ckb_Date19.Text = "19";
            this.ckb_Date19.UseVisualStyleBackColor = true;
            //
            // ckb_Date20
            //
            this.ckb_Date20.AutoSize = true;
            this.ckb_Date20.Location = new System.Drawing.Point(163, 90);
            this.ckb_Date20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date20.Name = "ckb_Date20";
            this.ckb_Date20.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date20.TabIndex = 29;
            this.ckb_Date20.Text = "20";
            this.ckb_Date20.UseVisualStyleBackColor = true;
            //
            // ckb_Date21
            //
            this.ckb_Date21.AutoSize = true;
            this.ckb_Date21.Location = new System.Drawing.Point(212, 90);
            this.ckb_Date21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date21.Name = "ckb_Date21";
            this.ckb_Date21.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date21.TabIndex = 30;
            this.ckb_Date21.Text = "21";
            this.ckb_Date21.UseVisualStyleBackColor = true;
            //
            // ckb_Date22
            //
            this.ckb_Date22.AutoSize = true;
            this.ckb_Date22.Location = new System.Drawing.Point(261, 90);
            this.ckb_Date22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date22.Name = "ckb_Date22";
            this.ckb_Date22.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date22.TabIndex = 31;
            this.ckb_Date22.Text = "22";
            this.ckb_Date22.UseVisualStyleBackColor = true;
            //
            // ckb_Date23
            //
            this.ckb_Date23.AutoSize = true;
            this.ckb_Date23.Location = new System.Drawing.Point(310, 90);
            this.ckb_Date23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date23.Name = "ckb_Date23";
            this.ckb_Date23.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date23.TabIndex = 32;
            this.ckb_Date23.Text = "23";
            this.ckb_Date23.UseVisualStyleBackColor = true;
            //
            // ckb_Date24
            //
            this.ckb_Date24.AutoSize = true;
            this.ckb_Date24.Location = new System.Drawing.Point(359, 90);
            this.ckb_Date24.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date24.Name = "ckb_Date24";
            this.ckb_Date24.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date24.TabIndex = 33;
            this.ckb_Date24.Text = "24";
            this.ckb_Date24.UseVisualStyleBackColor = true;
            //
            // ckb_Date25
            //
            this.ckb_Date25.AutoSize = true;
            this.ckb_Date25.Location = new System.Drawing.Point(16, 121);
            this.ckb_Date25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date25.Name = "ckb_Date25";
            this.ckb_Date25.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date25.TabIndex = 34;
            this.ckb_Date25.Text = "25";
            this.ckb_Date25.UseVisualStyleBackColor = true;
            //
            // ckb_Date26
            //
            this.ckb_Date26.AutoSize = true;
            this.ckb_Date26.Location = new System.Drawing.Point(65, 121);
            this.ckb_Date26.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date26.Name = "ckb_Date26";
            this.ckb_Date26.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date26.TabIndex = 35;
            this.ckb_Date26.Text = "26";
            this.ckb_Date26.UseVisualStyleBackColor = true;
            //
            // ckb_Date27
            //
            this.ckb_Date27.AutoSize = true;
            this.ckb_Date27.Location = new System.Drawing.Point(114, 121);
            this.ckb_Date27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date27.Name = "ckb_Date27";
            this.ckb_Date27.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date27.TabIndex = 36;
            this.ckb_Date27.Text = "27";
            this.ckb_Date27.UseVisualStyleBackColor = true;
            //
            // ckb_Date28
            //
            this.ckb_Date28.AutoSize = true;
            this.ckb_Date28.Location = new System.Drawing.Point(163, 121);
            this.ckb_Date28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date28.Name = "ckb_Date28";
            this.ckb_Date28.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date28.TabIndex = 37;
            this.ckb_Date28.Text = "28";
            this.ckb_Date28.UseVisualStyleBackColor = true;
            //
            // ckb_Date29
            //
            this.ckb_Date29.AutoSize = true;
            this.ckb_Date29.Location = new System.Drawing.Point(212, 121);
            this.ckb_Date29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date29.Name = "ckb_Date29";
            this.ckb_Date29.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date29.TabIndex = 38;
            this.ckb_Date29.Text = "29";
            this.ckb_Date29.UseVisualStyleBackColor = true;
            //
            // ckb_Date30
            //
            this.ckb_Date30.AutoSize = true;
            this.ckb_Date30.Location = new System.Drawing.Point(261, 121);
            this.ckb_Date30.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date30.Name = "ckb_Date30";
            this.ckb_Date30.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date30.TabIndex = 39;
            this.ckb_Date30.Text = "30";
            this.ckb_Date30.UseVisualStyleBackColor = true;
            //
            // ckb_Date31
            //
            this.ckb_Date31.AutoSize = true;
            this.ckb_Date31.Location = new System.Drawing.Point(310, 121);
            this.ckb_Date31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Date31.Name = "ckb_Date31";
            this.ckb_Date31.Size = new System.Drawing.Size(40, 19);
            this.ckb_Date31.TabIndex = 40;
            this.ckb_Date31.Text = "31";
            this.ckb_Date31.UseVisualStyleBackColor = true;
            //
            // btn_AllNotSelected
            //
            this.btn_AllNotSelected.Location = new System.Drawing.Point(99, 152);
            this.btn_AllNotSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_AllNotSelected.Name = "btn_AllNotSelected";
            this.btn_AllNotSelected.Size = new System.Drawing.Size(75, 25);
            this.btn_AllNotSelected.TabIndex = 44;
            this.btn_AllNotSelected.Text = "全不选";
            this.btn_AllNotSelected.UseVisualStyleBackColor = true;
            this.btn_AllNotSelected.Click += new System.EventHandler(this.btn_AllNotSelected_Click);
            //
            // btn_SingSelected
            //
            this.btn_SingSelected.Location = new System.Drawing.Point(190, 152);
            this.btn_SingSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_SingSelected.Name = "btn_SingSelected";
            this.btn_SingSelected.Size = new System.Drawing.Size(75, 25);
            this.btn_SingSelected.TabIndex = 43;
            this.btn_SingSelected.Text = "单日";
            this.btn_SingSelected.UseVisualStyleBackColor = true;
            this.btn_SingSelected.Click += new System.EventHandler(this.btn_SingSelected_Click);
            //
            // btn_PairageSelected
            //
            this.btn_PairageSelected.Location = new System.Drawing.Point(281, 152);
            this.btn_PairageSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_PairageSelected.Name = "btn_PairageSelected";
            this.btn_PairageSelected.Size = new System.Drawing.Size(75, 25);
            this.btn_PairageSelected.TabIndex = 42;
            this.btn_PairageSelected.Text = "双日";
            this.btn_PairageSelected.UseVisualStyleBackColor = true;
            this.btn_PairageSelected.Click += new System.EventHandler(this.btn_PairageSelected_Click);
            //
            // btn_AllSelected
            //
            this.btn_AllSelected.Location = new System.Drawing.Point(8, 152);
            this.btn_AllSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_AllSelected.Name = "btn_AllSelected";
            this.btn_AllSelected.Size = new System.Drawing.Size(75, 25);
            this.btn_AllSelected.TabIndex = 41;
            this.btn_AllSelected.Text = "全选";
            this.btn_AllSelected.UseVisualStyleBackColor = true;
            this.btn_AllSelected.Click += new System.EventHandler(this.btn_AllSelected_Click);
            //
            // grb_PatrolDays
            //
            this.grb_PatrolDays.Controls.Add(this.txt_PatrolDays);
            this.grb_PatrolDays.Controls.Add(this.lbl_PatrolDays);
            this.grb_PatrolDays.Location = new System.Drawing.Point(150, 130);
            this.grb_PatrolDays.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_PatrolDays.Name = "grb_PatrolDays";
            this.grb_PatrolDays.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_PatrolDays.Size = new System.Drawing.Size(416, 194);
            this.grb_PatrolDays.TabIndex = 25;
            this.grb_PatrolDays.TabStop = false;
            this.grb_PatrolDays.Text = "巡检天数";
            this.grb_PatrolDays.Visible = false;
            //
            // txt_PatrolDays
            //
            this.txt_PatrolDays.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_PatrolDays.Location = new System.Drawing.Point(147, 88);
            this.txt_PatrolDays.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_PatrolDays.Name = "txt_PatrolDays";
            this.txt_PatrolDays.Size = new System.Drawing.Size(164, 23);
            this.txt_PatrolDays.TabIndex = 7;
            this.txt_PatrolDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // lbl_PatrolDays
            //
            this.lbl_PatrolDays.AutoSize = true;
            this.lbl_PatrolDays.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_PatrolDays.Location = new System.Drawing.Point(17, 92);
            this.lbl_PatrolDays.Name = "lbl_PatrolDays";
            this.lbl_PatrolDays.Size = new System.Drawing.Size(115, 16);
            this.lbl_PatrolDays.TabIndex = 1;
            this.lbl_PatrolDays.Text = "每N天巡检一次：";
            //
            // lbl_PatrolModel
            //
            this.lbl_PatrolModel.AutoSize = true;
            this.lbl_PatrolModel.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_PatrolModel.Location = new System.Drawing.Point(104, 97);
            this.lbl_PatrolModel.Name = "lbl_PatrolModel";
            this.lbl_PatrolModel.Size = new System.Drawing.Size(122, 16);
            this.lbl_PatrolModel.TabIndex = 8;
            this.lbl_PatrolModel.Text = "<周期模式：每天>";
            //
            // grb_Week
            //
            this.grb_Week.Controls.Add(this.ckb_Sunday);
            this.grb_Week.Controls.Add(this.ckb_Monday);
            this.grb_Week.Controls.Add(this.ckb_Tuesday);
            this.grb_Week.Controls.Add(this.ckb_Wednesday);
            this.grb_Week.Controls.Add(this.ckb_Thursday);
            this.grb_Week.Controls.Add(this.ckb_Friday);
            this.grb_Week.Controls.Add(this.ckb_Saturday);
            this.grb_Week.Location = new System.Drawing.Point(243, 71);
            this.grb_Week.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_Week.Name = "grb_Week";
            this.grb_Week.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_Week.Size = new System.Drawing.Size(414, 192);
            this.grb_Week.TabIndex = 4;
            this.grb_Week.TabStop = false;
            this.grb_Week.Text = "星期选择";
            this.grb_Week.Visible = false;
            //
            // ckb_Sunday
            //
            this.ckb_Sunday.AutoSize = true;
            this.ckb_Sunday.Location = new System.Drawing.Point(205, 126);
            this.ckb_Sunday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Sunday.Name = "ckb_Sunday";
            this.ckb_Sunday.Size = new System.Drawing.Size(62, 19);
            this.ckb_Sunday.TabIndex = 9;
            this.ckb_Sunday.Tag = "7";
            this.ckb_Sunday.Text = "星期日";
            this.ckb_Sunday.UseVisualStyleBackColor = true;
            //
            // ckb_Monday
            //
            this.ckb_Monday.AutoSize = true;
            this.ckb_Monday.Checked = true;
            this.ckb_Monday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Monday.Location = new System.Drawing.Point(33, 68);
            this.ckb_Monday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Monday.Name = "ckb_Monday";
            this.ckb_Monday.Size = new System.Drawing.Size(62, 19);
            this.ckb_Monday.TabIndex = 10;
            this.ckb_Monday.Tag = "1";
            this.ckb_Monday.Text = "星期一";
            this.ckb_Monday.UseVisualStyleBackColor = true;
            //
            // ckb_Tuesday
            //
            this.ckb_Tuesday.AutoSize = true;
            this.ckb_Tuesday.Checked = true;
            this.ckb_Tuesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Tuesday.Location = new System.Drawing.Point(119, 68);
            this.ckb_Tuesday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Tuesday.Name = "ckb_Tuesday";
            this.ckb_Tuesday.Size = new System.Drawing.Size(62, 19);
            this.ckb_Tuesday.TabIndex = 11;
            this.ckb_Tuesday.Tag = "2";
            this.ckb_Tuesday.Text = "星期二";
            this.ckb_Tuesday.UseVisualStyleBackColor = true;
            //
            // ckb_Wednesday
            //
            this.ckb_Wednesday.AutoSize = true;
            this.ckb_Wednesday.Checked = true;
            this.ckb_Wednesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Wednesday.Location = new System.Drawing.Point(205, 68);
            this.ckb_Wednesday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Wednesday.Name = "ckb_Wednesday";
            this.ckb_Wednesday.Size = new System.Drawing.Size(62, 19);
            this.ckb_Wednesday.TabIndex = 12;
            this.ckb_Wednesday.Tag = "3";
            this.ckb_Wednesday.Text = "星期三";
            this.ckb_Wednesday.UseVisualStyleBackColor = true;
            //
            // ckb_Thursday
            //
            this.ckb_Thursday.AutoSize = true;
            this.ckb_Thursday.Checked = true;
            this.ckb_Thursday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Thursday.Location = new System.Drawing.Point(291, 68);
            this.ckb_Thursday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Thursday.Name = "ckb_Thursday";
            this.ckb_Thursday.Size = new System.Drawing.Size(62, 19);
            this.ckb_Thursday.TabIndex = 13;
            this.ckb_Thursday.Tag = "4";
            this.ckb_Thursday.Text = "星期四";
            this.ckb_Thursday.UseVisualStyleBackColor = true;
            //
            // ckb_Friday
            //
            this.ckb_Friday.AutoSize = true;
            this.ckb_Friday.Checked = true;
            this.ckb_Friday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Friday.Location = new System.Drawing.Point(33, 126);
            this.ckb_Friday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Friday.Name = "ckb_Friday";
            this.ckb_Friday.Size = new System.Drawing.Size(62, 19);
            this.ckb_Friday.TabIndex = 14;
            this.ckb_Friday.Tag = "5";
            this.ckb_Friday.Text = "星期五";
            this.ckb_Friday.UseVisualStyleBackColor = true;
            //
            // ckb_Saturday
            //
            this.ckb_Saturday.AutoSize = true;
            this.ckb_Saturday.Location = new System.Drawing.Point(119, 126);
            this.ckb_Saturday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Saturday.Name = "ckb_Saturday";
            this.ckb_Saturday.Size = new System.Drawing.Size(62, 19);
            this.ckb_Saturday.TabIndex = 15;
            this.ckb_Saturday.Tag = "6";
            this.ckb_Saturday.Text = "星期六";
            this.ckb_Saturday.UseVisualStyleBackColor = true;
            //
            // tabPg_PatrolType
            //
            this.tabPg_PatrolType.Controls.Add(this.pg_EveryDay);
            this.tabPg_PatrolType.Controls.Add(this.pg_Week);
            this.tabPg_PatrolType.Controls.Add(this.pg_Month);
            this.tabPg_PatrolType.Controls.Add(this.pg_Days);
            this.tabPg_PatrolType.Controls.Add(this.pg_OneMonth);
            this.tabPg_PatrolType.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPg_PatrolType.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tabPg_PatrolType.Location = new System.Drawing.Point(0, 0);
            this.tabPg_PatrolType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPg_PatrolType.Name = "tabPg_PatrolType";
            this.tabPg_PatrolType.SelectedIndex = 0;
            this.tabPg_PatrolType.Size = new System.Drawing.Size(407, 25);
            this.tabPg_PatrolType.TabIndex = 26;
            this.tabPg_PatrolType.SelectedIndexChanged += new System.EventHandler(this.tabPg_PatrolType_SelectedIndexChanged);
            //
            // pg_EveryDay
            //
            this.pg_EveryDay.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pg_EveryDay.Location = new System.Drawing.Point(4, 25);
            this.pg_EveryDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_EveryDay.Name = "pg_EveryDay";
            this.pg_EveryDay.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_EveryDay.Size = new System.Drawing.Size(399, 0);
            this.pg_EveryDay.TabIndex = 0;
            this.pg_EveryDay.Text = "每天";
            //
            // pg_Week
            //
            this.pg_Week.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pg_Week.Location = new System.Drawing.Point(4, 25);
            this.pg_Week.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_Week.Name = "pg_Week";
            this.pg_Week.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_Week.Size = new System.Drawing.Size(399, 0);
            this.pg_Week.TabIndex = 1;
            this.pg_Week.Text = "每周";
            //
            // pg_Month
            //
            this.pg_Month.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pg_Month.Location = new System.Drawing.Point(4, 25);
            this.pg_Month.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_Month.Name = "pg_Month";
            this.pg_Month.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_Month.Size = new System.Drawing.Size(399, 0);
            this.pg_Month.TabIndex = 2;
            this.pg_Month.Text = "每月";
            //
            // pg_Days
            //
            this.pg_Days.Location = new System.Drawing.Point(4, 25);
            this.pg_Days.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_Days.Name = "pg_Days";
            this.pg_Days.Size = new System.Drawing.Size(399, 0);
            this.pg_Days.TabIndex = 3;
            this.pg_Days.Text = "每N天";
            this.pg_Days.UseVisualStyleBackColor = true;
            //
            // grb_BaseInfo
            //
            this.grb_BaseInfo.Controls.Add(this.textBox1);
            this.grb_BaseInfo.Controls.Add(this.lbl_PlanName_BZ);
            this.grb_BaseInfo.Controls.Add(this.txt_LateErrorTime);
            this.grb_BaseInfo.Controls.Add(this.lbl_LateErrorTime);
            this.grb_BaseInfo.Controls.Add(this.txt_AllowErrorTime);
            this.grb_BaseInfo.Controls.Add(this.lbl_AllowErrorTime);
            this.grb_BaseInfo.Controls.Add(this.dtTime_BeginDate);
            this.grb_BaseInfo.Controls.Add(this.lbl_BeginDate);
            this.grb_BaseInfo.Controls.Add(this.txt_PlanName);
            this.grb_BaseInfo.Controls.Add(this.lbl_PlanName);
            this.grb_BaseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grb_BaseInfo.Location = new System.Drawing.Point(0, 0);
            this.grb_BaseInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_BaseInfo.Name = "grb_BaseInfo";
            this.grb_BaseInfo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grb_BaseInfo.Size = new System.Drawing.Size(992, 94);
            this.grb_BaseInfo.TabIndex = 25;
            this.grb_BaseInfo.TabStop = false;
            this.grb_BaseInfo.Text = "基础信息";
            //
            // textBox1
            //
            this.textBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Enabled = false;
            this.textBox1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(-1167, 325);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(743, 98);
            this.textBox1.TabIndex = 37;
            this.textBox1.Text = "    允许误差：计划允许的误差时间。例如计划从8:00-10:00巡逻，计划允许的误差时间为5分钟，在08:00-10" +
                ":05之间打卡就为正常巡逻。\r\n\r\n    误点误差：计划开始计算为误点的时间，例如计划从8:00-10:00巡逻，误点误差时间为1" +
                "0分钟，那么在10:05-10:10巡逻就为误点，误点误差必须大于允许误差。";
            //
            // lbl_PlanName_BZ
            //
            this.lbl_PlanName_BZ.AutoSize = true;
            this.lbl_PlanName_BZ.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_PlanName_BZ.ForeColor = System.Drawing.Color.Red;
            this.lbl_PlanName_BZ.Location = new System.Drawing.Point(403, 27);
            this.lbl_PlanName_BZ.Name = "lbl_PlanName_BZ";
            this.lbl_PlanName_BZ.Size = new System.Drawing.Size(14, 14);
            this.lbl_PlanName_BZ.TabIndex = 34;
            this.lbl_PlanName_BZ.Text = "*";
            //
            // txt_LateErrorTime
            //
            this.txt_LateErrorTime.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_LateErrorTime.Location = new System.Drawing.Point(595, 59);
            this.txt_LateErrorTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_LateErrorTime.Name = "txt_LateErrorTime";
            this.txt_LateErrorTime.Size = new System.Drawing.Size(222, 23);
            this.txt_LateErrorTime.TabIndex = 30;
            this.txt_LateErrorTime.ValueChanged += new System.EventHandler(this.txt_LateErrorTime_ValueChanged);
            this.txt_LateErrorTime.Leave += new System.EventHandler(this.txt_LateErrorTime_Leave);
            //
            // lbl_LateErrorTime
            //
            this.lbl_LateErrorTime.AutoSize = true;
            this.lbl_LateErrorTime.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_LateErrorTime.Location = new System.Drawing.Point(518, 63);
            this.lbl_LateErrorTime.Name = "lbl_LateErrorTime";
            this.lbl_LateErrorTime.Size = new System.Drawing.Size(78, 16);
            this.lbl_LateErrorTime.TabIndex = 29;
            this.lbl_LateErrorTime.Text = "误点误差：";
            //
            // txt_AllowErrorTime
            //
            this.txt_AllowErrorTime.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_AllowErrorTime.Location = new System.Drawing.Point(173, 59);
            this.txt_AllowErrorTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_AllowErrorTime.Name = "txt_AllowErrorTime";
            this.txt_AllowErrorTime.Size = new System.Drawing.Size(222, 23);
            this.txt_AllowErrorTime.TabIndex = 28;
            this.txt_AllowErrorTime.ValueChanged += new System.EventHandler(this.txt_AllowErrorTime_ValueChanged);
            this.txt_AllowErrorTime.Leave += new System.EventHandler(this.txt_AllowErrorTime_Leave);
            //
            // lbl_AllowErrorTime
            //
            this.lbl_AllowErrorTime.AutoSize = true;
            this.lbl_AllowErrorTime.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_AllowErrorTime.Location = new System.Drawing.Point(96, 63);
            this.lbl_AllowErrorTime.Name = "lbl_AllowErrorTime";
            this.lbl_AllowErrorTime.Size = new System.Drawing.Size(78, 16);
            this.lbl_AllowErrorTime.TabIndex = 27;
            this.lbl_AllowErrorTime.Text = "允许误差：";
            //
            // dtTime_BeginDate
            //
            this.dtTime_BeginDate.Font = new System.Drawing.Font("Arial", 10F);
            this.dtTime_BeginDate.Location = new System.Drawing.Point(595, 23);
            this.dtTime_BeginDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtTime_BeginDate.Name = "dtTime_BeginDate";
            this.dtTime_BeginDate.Size = new System.Drawing.Size(222, 23);
            this.dtTime_BeginDate.TabIndex = 26;
            //
            // lbl_BeginDate
            //
            this.lbl_BeginDate.AutoSize = true;
            this.lbl_BeginDate.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_BeginDate.Location = new System.Drawing.Point(518, 27);
            this.lbl_BeginDate.Name = "lbl_BeginDate";
            this.lbl_BeginDate.Size = new System.Drawing.Size(78, 16);
            this.lbl_BeginDate.TabIndex = 25;
            this.lbl_BeginDate.Text = "起始日期：";
            //
            // txt_PlanName
            //
            this.txt_PlanName.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_PlanName.Location = new System.Drawing.Point(173, 23);
            this.txt_PlanName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_PlanName.MaxLength = 25;
            this.txt_PlanName.Name = "txt_PlanName";
            this.txt_PlanName.Size = new System.Drawing.Size(222, 23);
            this.txt_PlanName.TabIndex = 24;
            //
            // lbl_PlanName
            //
            this.lbl_PlanName.AutoSize = true;
            this.lbl_PlanName.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_PlanName.Location = new System.Drawing.Point(96, 27);
            this.lbl_PlanName.Name = "lbl_PlanName";
            this.lbl_PlanName.Size = new System.Drawing.Size(78, 16);
            this.lbl_PlanName.TabIndex = 23;
            this.lbl_PlanName.Text = "计划名称：";
            //
            // pnl_Time
            //
            this.pnl_Time.Controls.Add(this.grb_DateBetween);
            this.pnl_Time.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Time.Location = new System.Drawing.Point(0, 215);
            this.pnl_Time.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Time.Name = "pnl_Time";
            this.pnl_Time.Size = new System.Drawing.Size(407, 133);
            this.pnl_Time.TabIndex = 26;
            //
            // pnl_Left
            //
            this.pnl_Left.Controls.Add(this.pnl_PatrolUser);
            this.pnl_Left.Controls.Add(this.pnl_AddTimeInfo);
            this.pnl_Left.Controls.Add(this.pnl_Time);
            this.pnl_Left.Controls.Add(this.pnl_PatrolType);
            this.pnl_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Left.Location = new System.Drawing.Point(0, 94);
            this.pnl_Left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Left.Name = "pnl_Left";
            this.pnl_Left.Size = new System.Drawing.Size(407, 588);
            this.pnl_Left.TabIndex = 27;
            //
            // pnl_PatrolUser
            //
            this.pnl_PatrolUser.Controls.Add(this.btn_AddTeamUser);
            this.pnl_PatrolUser.Controls.Add(this.tabPg_PatrolUser);
            this.pnl_PatrolUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_PatrolUser.Location = new System.Drawing.Point(0, 348);
            this.pnl_PatrolUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_PatrolUser.Name = "pnl_PatrolUser";
            this.pnl_PatrolUser.Size = new System.Drawing.Size(407, 180);
            this.pnl_PatrolUser.TabIndex = 28;
            //
            // btn_AddTeamUser
            //
            this.btn_AddTeamUser.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_AddTeamUser.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_AddTeamUser.Location = new System.Drawing.Point(337, 1);
            this.btn_AddTeamUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_AddTeamUser.Name = "btn_AddTeamUser";
            this.btn_AddTeamUser.Size = new System.Drawing.Size(64, 25);
            this.btn_AddTeamUser.TabIndex = 10;
            this.btn_AddTeamUser.Text = "添加人员";
            this.btn_AddTeamUser.UseVisualStyleBackColor = false;
            this.btn_AddTeamUser.Click += new System.EventHandler(this.btn_AddTeamUser_Click);
            //
            // tabPg_PatrolUser
            //
            this.tabPg_PatrolUser.Controls.Add(this.pg_NotTeamUser);
            this.tabPg_PatrolUser.Controls.Add(this.pg_User);
            this.tabPg_PatrolUser.Controls.Add(this.pg_Team);
            this.tabPg_PatrolUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPg_PatrolUser.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tabPg_PatrolUser.Location = new System.Drawing.Point(0, 0);
            this.tabPg_PatrolUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPg_PatrolUser.Name = "tabPg_PatrolUser";
            this.tabPg_PatrolUser.SelectedIndex = 0;
            this.tabPg_PatrolUser.Size = new System.Drawing.Size(407, 180);
            this.tabPg_PatrolUser.TabIndex = 27;
            this.tabPg_PatrolUser.SelectedIndexChanged += new System.EventHandler(this.tabPg_PatrolUser_SelectedIndexChanged);
            //
            // pg_NotTeamUser
            //
            this.pg_NotTeamUser.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pg_NotTeamUser.Controls.Add(this.txt_NotTUTimes);
            this.pg_NotTeamUser.Controls.Add(this.lbl_NotTUTimes);
            this.pg_NotTeamUser.Controls.Add(this.lbl_NotPatrolUser);
            this.pg_NotTeamUser.Location = new System.Drawing.Point(4, 25);
            this.pg_NotTeamUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_NotTeamUser.Name = "pg_NotTeamUser";
            this.pg_NotTeamUser.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_NotTeamUser.Size = new System.Drawing.Size(399, 151);
            this.pg_NotTeamUser.TabIndex = 2;
            this.pg_NotTeamUser.Text = "不指定人员";
            //
            // txt_NotTUTimes
            //
            this.txt_NotTUTimes.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_NotTUTimes.Location = new System.Drawing.Point(146, 65);
            this.txt_NotTUTimes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_NotTUTimes.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.txt_NotTUTimes.Name = "txt_NotTUTimes";
            this.txt_NotTUTimes.Size = new System.Drawing.Size(184, 23);
            this.txt_NotTUTimes.TabIndex = 30;
            this.txt_NotTUTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // lbl_NotTUTimes
            //
            this.lbl_NotTUTimes.AutoSize = true;
            this.lbl_NotTUTimes.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_NotTUTimes.Location = new System.Drawing.Point(69, 70);
            this.lbl_NotTUTimes.Name = "lbl_NotTUTimes";
            this.lbl_NotTUTimes.Size = new System.Drawing.Size(78, 16);
            this.lbl_NotTUTimes.TabIndex = 29;
            this.lbl_NotTUTimes.Text = "巡检次数：";
            //
            // lbl_NotPatrolUser
            //
            this.lbl_NotPatrolUser.AutoSize = true;
            this.lbl_NotPatrolUser.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_NotPatrolUser.Location = new System.Drawing.Point(87, 175);
            this.lbl_NotPatrolUser.Name = "lbl_NotPatrolUser";
            this.lbl_NotPatrolUser.Size = new System.Drawing.Size(217, 14);
            this.lbl_NotPatrolUser.TabIndex = 28;
            this.lbl_NotPatrolUser.Text = "注：不指定人员，是按人员卡巡检";
            //
            // pg_User
            //
            this.pg_User.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pg_User.Controls.Add(this.grd_PatrolUser);
            this.pg_User.Font = new System.Drawing.Font("Arial", 9F);
            this.pg_User.Location = new System.Drawing.Point(4, 25);
            this.pg_User.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_User.Name = "pg_User";
            this.pg_User.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_User.Size = new System.Drawing.Size(399, 151);
            this.pg_User.TabIndex = 0;
            this.pg_User.Text = "指定人员";
            // 
            // pg_Team
            // 
            this.pg_Team.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pg_Team.Controls.Add(this.grd_PatrolTeam);
            this.pg_Team.Font = new System.Drawing.Font("Arial", 9F);
            this.pg_Team.Location = new System.Drawing.Point(4, 25);
            this.pg_Team.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_Team.Name = "pg_Team";
            this.pg_Team.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pg_Team.Size = new System.Drawing.Size(399, 151);
            this.pg_Team.TabIndex = 1;
            this.pg_Team.Text = "指定班组";
            //
            // grd_PatrolTeam
            //
            this.grd_PatrolTeam.AllowUserToAddRows = false;
            this.grd_PatrolTeam.AllowUserToDeleteRows = false;
            this.grd_PatrolTeam.AllowUserToResizeRows = false;
            this.grd_PatrolTeam.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_PatrolTeam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_PatrolTeam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_IsTeamChecked,
            this.col_TeamID,
            this.col_TeamName,
            this.col_TeamTimes,
            this.col_DeleteTeam});
            this.grd_PatrolTeam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_PatrolTeam.Location = new System.Drawing.Point(3, 4);
            this.grd_PatrolTeam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grd_PatrolTeam.MultiSelect = false;
            this.grd_PatrolTeam.Name = "grd_PatrolTeam";
            this.grd_PatrolTeam.RowHeadersWidth = 25;
            this.grd_PatrolTeam.RowTemplate.Height = 25;
            this.grd_PatrolTeam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grd_PatrolTeam.Size = new System.Drawing.Size(393, 143);
            this.grd_PatrolTeam.TabIndex = 2;
            this.grd_PatrolTeam.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_PatrolUser_CellContentClick);
            this.grd_PatrolTeam.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grd_PatrolTeam_RowPostPaint);
            //
            // col_IsTeamChecked
            //
            this.col_IsTeamChecked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_IsTeamChecked.DataPropertyName = "IsChecked";
            this.col_IsTeamChecked.FalseValue = "0";
            this.col_IsTeamChecked.FillWeight = 30.45685F;
            this.col_IsTeamChecked.HeaderText = "";
            this.col_IsTeamChecked.Name = "col_IsTeamChecked";
            this.col_IsTeamChecked.TrueValue = "1";
            this.col_IsTeamChecked.Width = 40;
            //
            // col_TeamID
            //
            this.col_TeamID.DataPropertyName = "ID";
            this.col_TeamID.HeaderText = "ID";
            this.col_TeamID.Name = "col_TeamID";
            this.col_TeamID.ReadOnly = true;
            this.col_TeamID.Visible = false;
            //
            // col_TeamName
            //
            this.col_TeamName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_TeamName.DataPropertyName = "TeamName";
            this.col_TeamName.FillWeight = 123.181F;
            this.col_TeamName.HeaderText = "巡检班组名称";
            this.col_TeamName.Name = "col_TeamName";
            this.col_TeamName.ReadOnly = true;
            //
            // col_TeamTimes
            //
            this.col_TeamTimes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_TeamTimes.DataPropertyName = "PTimes";
            this.col_TeamTimes.FillWeight = 123.181F;
            this.col_TeamTimes.HeaderText = "连续巡检次数";
            this.col_TeamTimes.Name = "col_TeamTimes";
            this.col_TeamTimes.Width = 133;
            //
            // col_DeleteTeam
            //
            this.col_DeleteTeam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_DeleteTeam.HeaderText = "";
            this.col_DeleteTeam.Name = "col_DeleteTeam";
            this.col_DeleteTeam.Text = "删除";
            this.col_DeleteTeam.UseColumnTextForButtonValue = true;
            this.col_DeleteTeam.Width = 60;
            //
            // pnl_AddTimeInfo
            //
            this.pnl_AddTimeInfo.Controls.Add(this.btn_DateAdd);
            this.pnl_AddTimeInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_AddTimeInfo.Location = new System.Drawing.Point(0, 528);
            this.pnl_AddTimeInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_AddTimeInfo.Name = "pnl_AddTimeInfo";
            this.pnl_AddTimeInfo.Size = new System.Drawing.Size(407, 60);
            this.pnl_AddTimeInfo.TabIndex = 28;
            //
            // dataGridViewCheckBoxColumn1
            //
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsChecked";
            this.dataGridViewCheckBoxColumn1.FalseValue = "0";
            this.dataGridViewCheckBoxColumn1.FillWeight = 30.45685F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.TrueValue = "1";
            this.dataGridViewCheckBoxColumn1.Width = 51;
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.FillWeight = 123.181F;
            this.dataGridViewTextBoxColumn1.HeaderText = "所属星期";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn2.HeaderText = "巡检天数";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 133;
            //
            // dataGridViewTextBoxColumn3
            //
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn3.FillWeight = 123.181F;
            this.dataGridViewTextBoxColumn3.HeaderText = "所属日期";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            //
            // dataGridViewButtonColumn1
            //
            this.dataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "删除";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 50;
            //
            // dataGridViewCheckBoxColumn2
            //
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "IsChecked";
            this.dataGridViewCheckBoxColumn2.FalseValue = "0";
            this.dataGridViewCheckBoxColumn2.FillWeight = 30.45685F;
            this.dataGridViewCheckBoxColumn2.HeaderText = "";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.TrueValue = "1";
            this.dataGridViewCheckBoxColumn2.Width = 40;
            //
            // dataGridViewTextBoxColumn4
            //
            this.dataGridViewTextBoxColumn4.DataPropertyName = "PTimes";
            this.dataGridViewTextBoxColumn4.FillWeight = 123.181F;
            this.dataGridViewTextBoxColumn4.HeaderText = "开始时间";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 133;
            //
            // dataGridViewTextBoxColumn5
            //
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "TeamName";
            this.dataGridViewTextBoxColumn5.FillWeight = 123.181F;
            this.dataGridViewTextBoxColumn5.HeaderText = "结束时间";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            //
            // dataGridViewTextBoxColumn6
            //
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn6.FillWeight = 123.181F;
            this.dataGridViewTextBoxColumn6.HeaderText = "巡检人员名称";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn6.Width = 205;
            //
            // dataGridViewButtonColumn2
            //
            this.dataGridViewButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewButtonColumn2.HeaderText = "";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "删除";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 50;
            //
            // dataGridViewTextBoxColumn7
            //
            this.dataGridViewTextBoxColumn7.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn7.FillWeight = 105.9645F;
            this.dataGridViewTextBoxColumn7.HeaderText = "ID";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Visible = false;
            this.dataGridViewTextBoxColumn7.Width = 110;
            //
            // dataGridViewTextBoxColumn8
            //
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn8.FillWeight = 123.181F;
            this.dataGridViewTextBoxColumn8.HeaderText = "巡检班组名称";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Visible = false;
            this.dataGridViewTextBoxColumn8.Width = 205;
            //
            // dataGridViewTextBoxColumn9
            //
            this.dataGridViewTextBoxColumn9.DataPropertyName = "PTimes";
            this.dataGridViewTextBoxColumn9.FillWeight = 123.181F;
            this.dataGridViewTextBoxColumn9.HeaderText = "连续巡检次数";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Visible = false;
            this.dataGridViewTextBoxColumn9.Width = 205;
            //
            // dataGridViewTextBoxColumn10
            //
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn10.FillWeight = 105.9645F;
            this.dataGridViewTextBoxColumn10.HeaderText = "巡检人员";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 111;
            //
            // dataGridViewTextBoxColumn11
            //
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn11.FillWeight = 105.9645F;
            this.dataGridViewTextBoxColumn11.HeaderText = "人员班组ID";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Visible = false;
            this.dataGridViewTextBoxColumn11.Width = 125;
            //
            // dataGridViewComboBoxColumn1
            //
            this.dataGridViewComboBoxColumn1.FillWeight = 105.9645F;
            this.dataGridViewComboBoxColumn1.HeaderText = "巡检人员";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn1.Width = 105;
            //
            // dataGridViewTextBoxColumn12
            //
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn12.FillWeight = 76.14214F;
            this.dataGridViewTextBoxColumn12.HeaderText = "人员班组ID";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn12.Visible = false;
            this.dataGridViewTextBoxColumn12.Width = 76;
            //
            // dataGridViewTextBoxColumn13
            //
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn13.FillWeight = 76.14214F;
            this.dataGridViewTextBoxColumn13.HeaderText = "次日";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.Width = 76;
            //
            // dataGridViewComboBoxColumn2
            //
            this.dataGridViewComboBoxColumn2.HeaderText = "人员班组ID";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.ReadOnly = true;
            this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn2.Visible = false;
            //
            // pg_OneMonth
            //
            this.pg_OneMonth.Location = new System.Drawing.Point(4, 25);
            this.pg_OneMonth.Name = "pg_OneMonth";
            this.pg_OneMonth.Size = new System.Drawing.Size(399, 0);
            this.pg_OneMonth.TabIndex = 4;
            this.pg_OneMonth.Text = "一月一次";
            this.pg_OneMonth.UseVisualStyleBackColor = true;
            //
            // frm_PlanOpeT
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(992, 682);
            this.Controls.Add(this.pnl_Main);
            this.Controls.Add(this.pnl_Left);
            this.Controls.Add(this.grb_BindUser);
            this.Controls.Add(this.grb_BaseInfo);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_PlanOpeT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加计划";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_PlanOpeT_FormClosing);
            this.Shown += new System.EventHandler(this.frm_PlanOpeT_Shown);
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main.PerformLayout();
            this.grb_Model.ResumeLayout(false);
            this.grb_Model.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_DateBetween)).EndInit();
            this.tls_ModelOpe.ResumeLayout(false);
            this.tls_ModelOpe.PerformLayout();
            this.grb_BindUser.ResumeLayout(false);
            this.grb_BindUser.PerformLayout();
            this.tls_PatrolUserOpe.ResumeLayout(false);
            this.tls_PatrolUserOpe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_PatrolUser)).EndInit();
            this.grb_DateBetween.ResumeLayout(false);
            this.grb_DateBetween.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RestMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WorkMinute)).EndInit();
            this.pnl_PatrolType.ResumeLayout(false);
            this.pnl_PatrolType.PerformLayout();
            this.grb_DateSelect.ResumeLayout(false);
            this.grb_DateSelect.PerformLayout();
            this.grb_PatrolDays.ResumeLayout(false);
            this.grb_PatrolDays.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PatrolDays)).EndInit();
            this.grb_Week.ResumeLayout(false);
            this.grb_Week.PerformLayout();
            this.tabPg_PatrolType.ResumeLayout(false);
            this.grb_BaseInfo.ResumeLayout(false);
            this.grb_BaseInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LateErrorTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AllowErrorTime)).EndInit();
            this.pnl_Time.ResumeLayout(false);
            this.pnl_Left.ResumeLayout(false);
            this.pnl_PatrolUser.ResumeLayout(false);
            this.tabPg_PatrolUser.ResumeLayout(false);
            this.pg_NotTeamUser.ResumeLayout(false);
            this.pg_NotTeamUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NotTUTimes)).EndInit();
            this.pg_User.ResumeLayout(false);
            this.pg_Team.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_PatrolTeam)).EndInit();
            this.pnl_AddTimeInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
