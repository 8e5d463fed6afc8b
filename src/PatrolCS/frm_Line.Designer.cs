using System.Windows.Forms;
using PatrolCS.Tools;
namespace PatrolCS
{
    partial class frm_Line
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

        #region 代码编辑器生成代码
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点0");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Line));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnl_Left = new System.Windows.Forms.Panel();
            this.ckb_Unfold = new System.Windows.Forms.CheckBox();
            this.tv_Menu = new System.Windows.Forms.TreeView();
            this.tls_MenuOpe = new System.Windows.Forms.ToolStrip();
            this.tlBtn_Menu_Add = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Menu_Edit = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Menu_Delete = new System.Windows.Forms.ToolStripButton();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.pnl_Main_Data = new System.Windows.Forms.Panel();
            this.lbl_Empty = new System.Windows.Forms.Label();
            this.grd_LineData = new System.Windows.Forms.DataGridView();
            this.col_IsChecked = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_CardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_FingerVerify = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_ItemNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ExceptionNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgControl = new PageControl();
            this.pnl_Main_Top = new System.Windows.Forms.Panel();
            this.btn_Search = new System.Windows.Forms.Button();
            this.cmb_IsFingerVerify = new System.Windows.Forms.ComboBox();
            this.txt_CardNo = new System.Windows.Forms.TextBox();
            this.txt_Address = new System.Windows.Forms.TextBox();
            this.lbl_FingerVerify = new System.Windows.Forms.Label();
            this.lbl_CardNo = new System.Windows.Forms.Label();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.tls_Operate = new System.Windows.Forms.ToolStrip();
            this.tlBtn_Add = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Delete = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_MoveUp = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_MoveDown = new System.Windows.Forms.ToolStripButton();
            this.pnl_Main_Other = new System.Windows.Forms.Panel();
            this.pnl_Item = new System.Windows.Forms.Panel();
            this.pnl_ItemInfo = new System.Windows.Forms.Panel();
            this.grd_Item_Info = new System.Windows.Forms.DataGridView();
            this.col_Item_Check = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ItemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Item_Orders = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_AppItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SpotOptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_AppUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tls_ItemInfo_Ope = new System.Windows.Forms.ToolStrip();
            this.tlBtn_Item_Add = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Item_Delete = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Item_MoveUp = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Item_MoveDown = new System.Windows.Forms.ToolStripButton();
            this.pnl_Item_Other = new System.Windows.Forms.Panel();
            this.grd_numeric = new System.Windows.Forms.DataGridView();
            this.col_numeric_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_numeric_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_numeric_default = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_numeric_unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_numeric_operate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Numeric_UnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_Item_Logic = new System.Windows.Forms.Panel();
            this.grd_Logic = new System.Windows.Forms.DataGridView();
            this.col_Logic_Check = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_LogicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_LogicID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_AppLogicID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_LogicOrders = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_LogicBindItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tls_LogicOpe = new System.Windows.Forms.ToolStrip();
            this.tlBtn_Logic_Add = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Logic_Delete = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Logic_Default = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Logic_MoveUp = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_Logic_MoveDown = new System.Windows.Forms.ToolStripButton();
            this.pnl_Event = new System.Windows.Forms.Panel();
            this.pnl_Main_AppEvent = new System.Windows.Forms.Panel();
            this.grd_AppEvent = new System.Windows.Forms.DataGridView();
            this.col_IsCheck_AppEvent = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_AppEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_RouteExceptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ExceptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tls_AppEvent = new System.Windows.Forms.ToolStrip();
            this.tlBtn_AddAppEvent = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_DelAppEvent = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_SetEventInfo = new System.Windows.Forms.ToolStripButton();
            this.pnl_Main_Event = new System.Windows.Forms.Panel();
            this.grd_CardEvent = new System.Windows.Forms.DataGridView();
            this.col_IsCheck_Event = new PatrolCS.Common.DataGridViewTickColumn();
            this.col_Card_Orders = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Card_ExceptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_CardEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Card_RouteExceptionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Card_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Card_RouteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tls_CardEvent = new System.Windows.Forms.ToolStrip();
            this.tlBtn_AddEvent = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_DelEvent = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_MoveUp_Event = new System.Windows.Forms.ToolStripButton();
            this.tlBtn_MoveDown_Event = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewCheckBoxColumn1 = new PatrolCS.Common.DataGridViewTickColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new PatrolCS.Common.DataGridViewTickColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new PatrolCS.Common.DataGridViewTickColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new PatrolCS.Common.DataGridViewTickColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new PatrolCS.Common.DataGridViewTickColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new PatrolCS.Common.DataGridViewTickColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_Left.SuspendLayout();
            this.tls_MenuOpe.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.pnl_Main_Data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_LineData)).BeginInit();
            this.pnl_Main_Top.SuspendLayout();
            this.tls_Operate.SuspendLayout();
            this.pnl_Main_Other.SuspendLayout();
            this.pnl_Item.SuspendLayout();
            this.pnl_ItemInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Item_Info)).BeginInit();
            this.tls_ItemInfo_Ope.SuspendLayout();
            this.pnl_Item_Other.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_numeric)).BeginInit();
            this.pnl_Item_Logic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Logic)).BeginInit();
            this.tls_LogicOpe.SuspendLayout();
            this.pnl_Event.SuspendLayout();
            this.pnl_Main_AppEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_AppEvent)).BeginInit();
            this.tls_AppEvent.SuspendLayout();
            this.pnl_Main_Event.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_CardEvent)).BeginInit();
            this.tls_CardEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Left
            // 
            this.pnl_Left.Controls.Add(this.ckb_Unfold);
            this.pnl_Left.Controls.Add(this.tv_Menu);
            this.pnl_Left.Controls.Add(this.tls_MenuOpe);
            this.pnl_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Left.Location = new System.Drawing.Point(0, 0);
            this.pnl_Left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Left.Name = "pnl_Left";
            this.pnl_Left.Size = new System.Drawing.Size(307, 646);
            this.pnl_Left.TabIndex = 0;
            // 
            // ckb_Unfold
            // 
            this.ckb_Unfold.AutoSize = true;
            this.ckb_Unfold.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ckb_Unfold.Location = new System.Drawing.Point(251, 3);
            this.ckb_Unfold.Name = "ckb_Unfold";
            this.ckb_Unfold.Size = new System.Drawing.Size(50, 19);
            this.ckb_Unfold.TabIndex = 23;
            this.ckb_Unfold.Text = "展开";
            this.ckb_Unfold.UseVisualStyleBackColor = false;
            this.ckb_Unfold.CheckedChanged += new System.EventHandler(this.ckb_Unfold_CheckedChanged);
            // 
            // tv_Menu
            // 
            this.tv_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Menu.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tv_Menu.FullRowSelect = true;
            this.tv_Menu.HideSelection = false;
            this.tv_Menu.Location = new System.Drawing.Point(0, 25);
            this.tv_Menu.Margin = new System.Windows.Forms.Padding(23, 25, 23, 25);
            this.tv_Menu.Name = "tv_Menu";
            treeNode1.BackColor = System.Drawing.Color.White;
            treeNode1.ForeColor = System.Drawing.SystemColors.WindowText;
            treeNode1.Name = "节点0";
            treeNode1.Text = "节点0";
            this.tv_Menu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tv_Menu.Size = new System.Drawing.Size(307, 621);
            this.tv_Menu.TabIndex = 5;
            this.tv_Menu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Menu_AfterSelect);
            // 
            // tls_MenuOpe
            // 
            this.tls_MenuOpe.AutoSize = false;
            this.tls_MenuOpe.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tls_MenuOpe.Font = new System.Drawing.Font("Arial", 9F);
            this.tls_MenuOpe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlBtn_Menu_Add,
            this.tlBtn_Menu_Edit,
            this.tlBtn_Menu_Delete});
            this.tls_MenuOpe.Location = new System.Drawing.Point(0, 0);
            this.tls_MenuOpe.Name = "tls_MenuOpe";
            this.tls_MenuOpe.Size = new System.Drawing.Size(307, 25);
            this.tls_MenuOpe.TabIndex = 16;
            this.tls_MenuOpe.Text = "toolStrip2";
            // 
            // tlBtn_Menu_Add
            // 
            this.tlBtn_Menu_Add.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_Menu_Add.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Menu_Add.Image")));
            this.tlBtn_Menu_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Menu_Add.Name = "tlBtn_Menu_Add";
            this.tlBtn_Menu_Add.Size = new System.Drawing.Size(56, 22);
            this.tlBtn_Menu_Add.Tag = "34";
            this.tlBtn_Menu_Add.Text = "添加";
            this.tlBtn_Menu_Add.Click += new System.EventHandler(this.tlBtn_Menu_Add_Click);
            // 
            // tlBtn_Menu_Edit
            // 
            this.tlBtn_Menu_Edit.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_Menu_Edit.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Menu_Edit.Image")));
            this.tlBtn_Menu_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Menu_Edit.Name = "tlBtn_Menu_Edit";
            this.tlBtn_Menu_Edit.Size = new System.Drawing.Size(56, 22);
            this.tlBtn_Menu_Edit.Tag = "35";
            this.tlBtn_Menu_Edit.Text = "编辑";
            this.tlBtn_Menu_Edit.Click += new System.EventHandler(this.tlBtn_Menu_Edit_Click);
            // 
            // tlBtn_Menu_Delete
            // 
            this.tlBtn_Menu_Delete.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_Menu_Delete.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Menu_Delete.Image")));
            this.tlBtn_Menu_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Menu_Delete.Name = "tlBtn_Menu_Delete";
            this.tlBtn_Menu_Delete.Size = new System.Drawing.Size(56, 22);
            this.tlBtn_Menu_Delete.Tag = "36";
            this.tlBtn_Menu_Delete.Text = "删除";
            this.tlBtn_Menu_Delete.Click += new System.EventHandler(this.tlBtn_Menu_Delete_Click);
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.pnl_Main_Data);
            this.pnl_Main.Controls.Add(this.pnl_Main_Top);
            this.pnl_Main.Controls.Add(this.tls_Operate);
            this.pnl_Main.Controls.Add(this.pnl_Main_Other);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(307, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(816, 646);
            this.pnl_Main.TabIndex = 1;
            // 
            // pnl_Main_Data
            // 
            this.pnl_Main_Data.Controls.Add(this.lbl_Empty);
            this.pnl_Main_Data.Controls.Add(this.grd_LineData);
            this.pnl_Main_Data.Controls.Add(this.pgControl);
            this.pnl_Main_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main_Data.Location = new System.Drawing.Point(0, 87);
            this.pnl_Main_Data.Name = "pnl_Main_Data";
            this.pnl_Main_Data.Size = new System.Drawing.Size(816, 254);
            this.pnl_Main_Data.TabIndex = 26;
            // 
            // lbl_Empty
            // 
            this.lbl_Empty.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lbl_Empty.Font = new System.Drawing.Font("Arial", 10F);
            this.lbl_Empty.ForeColor = System.Drawing.Color.Red;
            this.lbl_Empty.Location = new System.Drawing.Point(280, 79);
            this.lbl_Empty.Name = "lbl_Empty";
            this.lbl_Empty.Size = new System.Drawing.Size(209, 19);
            this.lbl_Empty.TabIndex = 22;
            this.lbl_Empty.Text = "<Query data is empty>";
            // 
            // grd_LineData
            // 
            this.grd_LineData.AllowUserToAddRows = false;
            this.grd_LineData.AllowUserToDeleteRows = false;
            this.grd_LineData.AllowUserToResizeRows = false;
            this.grd_LineData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_LineData.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_LineData.ColumnHeadersHeight = 28;
            this.grd_LineData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grd_LineData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_IsChecked,
            this.col_CardNo,
            this.col_SetID,
            this.col_Address,
            this.col_FingerVerify,
            this.col_ItemNum,
            this.col_ExceptionNum,
            this.col_id});
            this.grd_LineData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_LineData.Location = new System.Drawing.Point(0, 0);
            this.grd_LineData.MultiSelect = false;
            this.grd_LineData.Name = "grd_LineData";
            this.grd_LineData.RowHeadersWidth = 35;
            this.grd_LineData.RowTemplate.Height = 23;
            this.grd_LineData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd_LineData.Size = new System.Drawing.Size(816, 254);
            this.grd_LineData.TabIndex = 15;
            this.grd_LineData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_LineData_CellClick);
            this.grd_LineData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_LineData_CellContentClick);
            this.grd_LineData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grd_LineData_CellFormatting);
            this.grd_LineData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grd_LineData_RowPostPaint);
            this.grd_LineData.SelectionChanged += new System.EventHandler(this.grd_LineData_SelectionChanged);
            // 
            // col_IsChecked
            // 
            this.col_IsChecked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_IsChecked.DataPropertyName = "IsChecked";
            this.col_IsChecked.FalseValue = "0";
            this.col_IsChecked.HeaderText = "";
            this.col_IsChecked.Name = "col_IsChecked";
            this.col_IsChecked.TrueValue = "1";
            this.col_IsChecked.Width = 40;
            // 
            // col_CardNo
            // 
            this.col_CardNo.DataPropertyName = "CardID";
            this.col_CardNo.HeaderText = "卡号";
            this.col_CardNo.Name = "col_CardNo";
            this.col_CardNo.ReadOnly = true;
            // 
            // col_SetID
            // 
            this.col_SetID.DataPropertyName = "SetID";
            this.col_SetID.HeaderText = "线路设置ID";
            this.col_SetID.Name = "col_SetID";
            this.col_SetID.ReadOnly = true;
            this.col_SetID.Visible = false;
            // 
            // col_Address
            // 
            this.col_Address.DataPropertyName = "CardName";
            this.col_Address.HeaderText = "地址";
            this.col_Address.Name = "col_Address";
            this.col_Address.ReadOnly = true;
            // 
            // col_FingerVerify
            // 
            this.col_FingerVerify.DataPropertyName = "isFingerCheck";
            this.col_FingerVerify.FalseValue = "0";
            this.col_FingerVerify.HeaderText = "是否指纹验证";
            this.col_FingerVerify.IndeterminateValue = "0";
            this.col_FingerVerify.Name = "col_FingerVerify";
            this.col_FingerVerify.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_FingerVerify.TrueValue = "1";
            this.col_FingerVerify.Visible = false;
            // 
            // col_ItemNum
            // 
            this.col_ItemNum.DataPropertyName = "ItemNum";
            this.col_ItemNum.HeaderText = "项目个数";
            this.col_ItemNum.Name = "col_ItemNum";
            this.col_ItemNum.ReadOnly = true;
            // 
            // col_ExceptionNum
            // 
            this.col_ExceptionNum.DataPropertyName = "ExceptionNum";
            this.col_ExceptionNum.HeaderText = "事件个数";
            this.col_ExceptionNum.Name = "col_ExceptionNum";
            this.col_ExceptionNum.ReadOnly = true;
            // 
            // col_id
            // 
            this.col_id.DataPropertyName = "ID";
            this.col_id.HeaderText = "地址卡ID";
            this.col_id.Name = "col_id";
            this.col_id.ReadOnly = true;
            this.col_id.Visible = false;
            // 
            // pgControl
            // 
            this.pgControl.CurrentPage = 1;
            this.pgControl.Font = new System.Drawing.Font("Arial", 9F);
            this.pgControl.Location = new System.Drawing.Point(0, -527);
            this.pgControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgControl.Name = "pgControl";
            this.pgControl.PageCount = 0;
            this.pgControl.pageSize = 20;
            this.pgControl.Size = new System.Drawing.Size(739, 32);
            this.pgControl.TabIndex = 16;
            this.pgControl.TotalCount = 0;
            this.pgControl.EventPaging += new EventPagingHandler(this.Paging_EventPaging);
            // 
            // pnl_Main_Top
            // 
            this.pnl_Main_Top.Controls.Add(this.btn_Search);
            this.pnl_Main_Top.Controls.Add(this.cmb_IsFingerVerify);
            this.pnl_Main_Top.Controls.Add(this.txt_CardNo);
            this.pnl_Main_Top.Controls.Add(this.txt_Address);
            this.pnl_Main_Top.Controls.Add(this.lbl_FingerVerify);
            this.pnl_Main_Top.Controls.Add(this.lbl_CardNo);
            this.pnl_Main_Top.Controls.Add(this.lbl_Address);
            this.pnl_Main_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Main_Top.Location = new System.Drawing.Point(0, 28);
            this.pnl_Main_Top.Name = "pnl_Main_Top";
            this.pnl_Main_Top.Size = new System.Drawing.Size(816, 59);
            this.pnl_Main_Top.TabIndex = 25;
            // 
            // btn_Search
            // 
            this.btn_Search.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btn_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Search.Font = new System.Drawing.Font("Arial", 11F);
            this.btn_Search.Location = new System.Drawing.Point(545, 15);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(80, 30);
            this.btn_Search.TabIndex = 43;
            this.btn_Search.Text = "查询";
            this.btn_Search.UseVisualStyleBackColor = false;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // cmb_IsFingerVerify
            // 
            this.cmb_IsFingerVerify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_IsFingerVerify.Font = new System.Drawing.Font("Arial", 10.5F);
            this.cmb_IsFingerVerify.FormattingEnabled = true;
            this.cmb_IsFingerVerify.Items.AddRange(new object[] {
            "所有",
            "是",
            "否"});
            this.cmb_IsFingerVerify.Location = new System.Drawing.Point(488, 17);
            this.cmb_IsFingerVerify.Name = "cmb_IsFingerVerify";
            this.cmb_IsFingerVerify.Size = new System.Drawing.Size(51, 24);
            this.cmb_IsFingerVerify.TabIndex = 42;
            this.cmb_IsFingerVerify.Visible = false;
            // 
            // txt_CardNo
            // 
            this.txt_CardNo.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_CardNo.Location = new System.Drawing.Point(60, 17);
            this.txt_CardNo.MaxLength = 20;
            this.txt_CardNo.Name = "txt_CardNo";
            this.txt_CardNo.Size = new System.Drawing.Size(125, 23);
            this.txt_CardNo.TabIndex = 41;
            // 
            // txt_Address
            // 
            this.txt_Address.Font = new System.Drawing.Font("Arial", 10F);
            this.txt_Address.Location = new System.Drawing.Point(241, 17);
            this.txt_Address.MaxLength = 100;
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.Size = new System.Drawing.Size(130, 23);
            this.txt_Address.TabIndex = 40;
            // 
            // lbl_FingerVerify
            // 
            this.lbl_FingerVerify.AutoSize = true;
            this.lbl_FingerVerify.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_FingerVerify.Location = new System.Drawing.Point(377, 21);
            this.lbl_FingerVerify.Name = "lbl_FingerVerify";
            this.lbl_FingerVerify.Size = new System.Drawing.Size(106, 16);
            this.lbl_FingerVerify.TabIndex = 39;
            this.lbl_FingerVerify.Text = "是否指纹验证：";
            this.lbl_FingerVerify.Visible = false;
            // 
            // lbl_CardNo
            // 
            this.lbl_CardNo.AutoSize = true;
            this.lbl_CardNo.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_CardNo.Location = new System.Drawing.Point(10, 21);
            this.lbl_CardNo.Name = "lbl_CardNo";
            this.lbl_CardNo.Size = new System.Drawing.Size(50, 16);
            this.lbl_CardNo.TabIndex = 38;
            this.lbl_CardNo.Text = "卡号：";
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lbl_Address.Location = new System.Drawing.Point(191, 21);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(50, 16);
            this.lbl_Address.TabIndex = 37;
            this.lbl_Address.Text = "地址：";
            // 
            // tls_Operate
            // 
            this.tls_Operate.AutoSize = false;
            this.tls_Operate.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tls_Operate.Font = new System.Drawing.Font("Arial", 9F);
            this.tls_Operate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlBtn_Add,
            this.tlBtn_Delete,
            this.tlBtn_MoveUp,
            this.tlBtn_MoveDown});
            this.tls_Operate.Location = new System.Drawing.Point(0, 0);
            this.tls_Operate.Name = "tls_Operate";
            this.tls_Operate.Size = new System.Drawing.Size(816, 28);
            this.tls_Operate.TabIndex = 15;
            this.tls_Operate.Text = "toolStrip1";
            // 
            // tlBtn_Add
            // 
            this.tlBtn_Add.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_Add.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Add.Image")));
            this.tlBtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Add.Name = "tlBtn_Add";
            this.tlBtn_Add.Size = new System.Drawing.Size(98, 25);
            this.tlBtn_Add.Tag = "37";
            this.tlBtn_Add.Text = "添加地址卡";
            this.tlBtn_Add.Click += new System.EventHandler(this.tlBtn_Add_Click);
            // 
            // tlBtn_Delete
            // 
            this.tlBtn_Delete.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Delete.Image")));
            this.tlBtn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Delete.Name = "tlBtn_Delete";
            this.tlBtn_Delete.Size = new System.Drawing.Size(98, 25);
            this.tlBtn_Delete.Tag = "38";
            this.tlBtn_Delete.Text = "删除地址卡";
            this.tlBtn_Delete.Click += new System.EventHandler(this.tlBtn_Delete_Click);
            // 
            // tlBtn_MoveUp
            // 
            this.tlBtn_MoveUp.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_MoveUp.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_MoveUp.Image")));
            this.tlBtn_MoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_MoveUp.Name = "tlBtn_MoveUp";
            this.tlBtn_MoveUp.Size = new System.Drawing.Size(56, 25);
            this.tlBtn_MoveUp.Tag = "39";
            this.tlBtn_MoveUp.Text = "上移";
            this.tlBtn_MoveUp.Click += new System.EventHandler(this.tlBtn_MoveUp_Click);
            // 
            // tlBtn_MoveDown
            // 
            this.tlBtn_MoveDown.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_MoveDown.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_MoveDown.Image")));
            this.tlBtn_MoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_MoveDown.Name = "tlBtn_MoveDown";
            this.tlBtn_MoveDown.Size = new System.Drawing.Size(56, 25);
            this.tlBtn_MoveDown.Tag = "40";
            this.tlBtn_MoveDown.Text = "下移";
            this.tlBtn_MoveDown.Click += new System.EventHandler(this.tlBtn_MoveDown_Click);
            // 
            // pnl_Main_Other
            // 
            this.pnl_Main_Other.Controls.Add(this.pnl_Item);
            this.pnl_Main_Other.Controls.Add(this.pnl_Event);
            this.pnl_Main_Other.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Main_Other.Location = new System.Drawing.Point(0, 341);
            this.pnl_Main_Other.Name = "pnl_Main_Other";
            this.pnl_Main_Other.Size = new System.Drawing.Size(816, 305);
            this.pnl_Main_Other.TabIndex = 28;
            // 
            // pnl_Item
            // 
            this.pnl_Item.Controls.Add(this.pnl_ItemInfo);
            this.pnl_Item.Controls.Add(this.pnl_Item_Other);
            this.pnl_Item.Location = new System.Drawing.Point(13, 74);
            this.pnl_Item.Name = "pnl_Item";
            this.pnl_Item.Size = new System.Drawing.Size(809, 305);
            this.pnl_Item.TabIndex = 28;
            // 
            // pnl_ItemInfo
            // 
            this.pnl_ItemInfo.Controls.Add(this.grd_Item_Info);
            this.pnl_ItemInfo.Controls.Add(this.tls_ItemInfo_Ope);
            this.pnl_ItemInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_ItemInfo.Location = new System.Drawing.Point(0, 0);
            this.pnl_ItemInfo.Name = "pnl_ItemInfo";
            this.pnl_ItemInfo.Size = new System.Drawing.Size(335, 305);
            this.pnl_ItemInfo.TabIndex = 1;
            // 
            // grd_Item_Info
            // 
            this.grd_Item_Info.AllowUserToAddRows = false;
            this.grd_Item_Info.AllowUserToDeleteRows = false;
            this.grd_Item_Info.AllowUserToResizeRows = false;
            this.grd_Item_Info.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_Item_Info.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_Item_Info.ColumnHeadersHeight = 28;
            this.grd_Item_Info.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grd_Item_Info.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Item_Check,
            this.col_ItemName,
            this.col_ItemType,
            this.col_Item_Orders,
            this.col_ItemID,
            this.col_AppItemID,
            this.col_SpotOptionID,
            this.col_AppUnitID});
            this.grd_Item_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_Item_Info.Location = new System.Drawing.Point(0, 28);
            this.grd_Item_Info.MultiSelect = false;
            this.grd_Item_Info.Name = "grd_Item_Info";
            this.grd_Item_Info.RowHeadersWidth = 35;
            this.grd_Item_Info.RowTemplate.Height = 23;
            this.grd_Item_Info.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd_Item_Info.Size = new System.Drawing.Size(335, 277);
            this.grd_Item_Info.TabIndex = 18;
            this.grd_Item_Info.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grd_Item_Info_CellFormatting);
            this.grd_Item_Info.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grd_LineData_RowPostPaint);
            this.grd_Item_Info.SelectionChanged += new System.EventHandler(this.grd_Item_Info_SelectionChanged);
            // 
            // col_Item_Check
            // 
            this.col_Item_Check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_Item_Check.DataPropertyName = "IsCheck";
            this.col_Item_Check.FalseValue = "0";
            this.col_Item_Check.HeaderText = "";
            this.col_Item_Check.IndeterminateValue = "0";
            this.col_Item_Check.Name = "col_Item_Check";
            this.col_Item_Check.TrueValue = "1";
            this.col_Item_Check.Width = 40;
            // 
            // col_ItemName
            // 
            this.col_ItemName.DataPropertyName = "ItemName";
            this.col_ItemName.HeaderText = "项目名称";
            this.col_ItemName.Name = "col_ItemName";
            this.col_ItemName.ReadOnly = true;
            this.col_ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_ItemType
            // 
            this.col_ItemType.DataPropertyName = "ItemType";
            this.col_ItemType.HeaderText = "项目类型";
            this.col_ItemType.Name = "col_ItemType";
            this.col_ItemType.ReadOnly = true;
            this.col_ItemType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_Item_Orders
            // 
            this.col_Item_Orders.DataPropertyName = "Orders";
            this.col_Item_Orders.HeaderText = "排序号";
            this.col_Item_Orders.Name = "col_Item_Orders";
            this.col_Item_Orders.ReadOnly = true;
            this.col_Item_Orders.Visible = false;
            // 
            // col_ItemID
            // 
            this.col_ItemID.DataPropertyName = "ItemID";
            this.col_ItemID.HeaderText = "项目ID";
            this.col_ItemID.Name = "col_ItemID";
            this.col_ItemID.ReadOnly = true;
            this.col_ItemID.Visible = false;
            // 
            // col_AppItemID
            // 
            this.col_AppItemID.DataPropertyName = "CheckTableID";
            this.col_AppItemID.HeaderText = "全局项目ID";
            this.col_AppItemID.Name = "col_AppItemID";
            this.col_AppItemID.ReadOnly = true;
            this.col_AppItemID.Visible = false;
            // 
            // col_SpotOptionID
            // 
            this.col_SpotOptionID.DataPropertyName = "ArscardItemID";
            this.col_SpotOptionID.HeaderText = "ID";
            this.col_SpotOptionID.Name = "col_SpotOptionID";
            this.col_SpotOptionID.ReadOnly = true;
            this.col_SpotOptionID.Visible = false;
            // 
            // col_AppUnitID
            // 
            this.col_AppUnitID.DataPropertyName = "RouteUnitID";
            this.col_AppUnitID.HeaderText = "全局单位ID";
            this.col_AppUnitID.Name = "col_AppUnitID";
            this.col_AppUnitID.ReadOnly = true;
            this.col_AppUnitID.Visible = false;
            // 
            // tls_ItemInfo_Ope
            // 
            this.tls_ItemInfo_Ope.AutoSize = false;
            this.tls_ItemInfo_Ope.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tls_ItemInfo_Ope.Font = new System.Drawing.Font("Arial", 9F);
            this.tls_ItemInfo_Ope.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlBtn_Item_Add,
            this.tlBtn_Item_Delete,
            this.tlBtn_Item_MoveUp,
            this.tlBtn_Item_MoveDown});
            this.tls_ItemInfo_Ope.Location = new System.Drawing.Point(0, 0);
            this.tls_ItemInfo_Ope.Name = "tls_ItemInfo_Ope";
            this.tls_ItemInfo_Ope.Size = new System.Drawing.Size(335, 28);
            this.tls_ItemInfo_Ope.TabIndex = 17;
            this.tls_ItemInfo_Ope.Text = "toolStrip1";
            // 
            // tlBtn_Item_Add
            // 
            this.tlBtn_Item_Add.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Item_Add.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Item_Add.Image")));
            this.tlBtn_Item_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Item_Add.Name = "tlBtn_Item_Add";
            this.tlBtn_Item_Add.Size = new System.Drawing.Size(51, 25);
            this.tlBtn_Item_Add.Tag = "37";
            this.tlBtn_Item_Add.Text = "Add";
            this.tlBtn_Item_Add.Click += new System.EventHandler(this.tlBtn_Item_Add_Click);
            // 
            // tlBtn_Item_Delete
            // 
            this.tlBtn_Item_Delete.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Item_Delete.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Item_Delete.Image")));
            this.tlBtn_Item_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Item_Delete.Name = "tlBtn_Item_Delete";
            this.tlBtn_Item_Delete.Size = new System.Drawing.Size(65, 25);
            this.tlBtn_Item_Delete.Tag = "38";
            this.tlBtn_Item_Delete.Text = "Delete";
            this.tlBtn_Item_Delete.Click += new System.EventHandler(this.tlBtn_Item_Delete_Click);
            // 
            // tlBtn_Item_MoveUp
            // 
            this.tlBtn_Item_MoveUp.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Item_MoveUp.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Item_MoveUp.Image")));
            this.tlBtn_Item_MoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Item_MoveUp.Name = "tlBtn_Item_MoveUp";
            this.tlBtn_Item_MoveUp.Size = new System.Drawing.Size(76, 25);
            this.tlBtn_Item_MoveUp.Tag = "39";
            this.tlBtn_Item_MoveUp.Text = "Move up";
            this.tlBtn_Item_MoveUp.Click += new System.EventHandler(this.tlBtn_Item_MoveUp_Click);
            // 
            // tlBtn_Item_MoveDown
            // 
            this.tlBtn_Item_MoveDown.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Item_MoveDown.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Item_MoveDown.Image")));
            this.tlBtn_Item_MoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Item_MoveDown.Name = "tlBtn_Item_MoveDown";
            this.tlBtn_Item_MoveDown.Size = new System.Drawing.Size(90, 25);
            this.tlBtn_Item_MoveDown.Tag = "40";
            this.tlBtn_Item_MoveDown.Text = "MoveDown";
            this.tlBtn_Item_MoveDown.Click += new System.EventHandler(this.tlBtn_Item_MoveDown_Click);
            // 
            // pnl_Item_Other
            // 
            this.pnl_Item_Other.Controls.Add(this.grd_numeric);
            this.pnl_Item_Other.Controls.Add(this.pnl_Item_Logic);
            this.pnl_Item_Other.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Item_Other.Location = new System.Drawing.Point(335, 0);
            this.pnl_Item_Other.Name = "pnl_Item_Other";
            this.pnl_Item_Other.Size = new System.Drawing.Size(474, 305);
            this.pnl_Item_Other.TabIndex = 0;
            // 
            // grd_numeric
            // 
            this.grd_numeric.AllowUserToAddRows = false;
            this.grd_numeric.AllowUserToDeleteRows = false;
            this.grd_numeric.AllowUserToResizeRows = false;
            this.grd_numeric.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_numeric.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_numeric.ColumnHeadersHeight = 28;
            this.grd_numeric.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grd_numeric.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_numeric_max,
            this.col_numeric_min,
            this.col_numeric_default,
            this.col_numeric_unit,
            this.col_numeric_operate,
            this.col_Numeric_UnitID});
            this.grd_numeric.Location = new System.Drawing.Point(10, 71);
            this.grd_numeric.MultiSelect = false;
            this.grd_numeric.Name = "grd_numeric";
            this.grd_numeric.ReadOnly = true;
            this.grd_numeric.RowHeadersVisible = false;
            this.grd_numeric.RowHeadersWidth = 35;
            this.grd_numeric.RowTemplate.Height = 23;
            this.grd_numeric.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grd_numeric.Size = new System.Drawing.Size(373, 277);
            this.grd_numeric.TabIndex = 19;
            this.grd_numeric.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_numeric_CellContentClick);
            // 
            // col_numeric_max
            // 
            this.col_numeric_max.HeaderText = "最大值";
            this.col_numeric_max.Name = "col_numeric_max";
            this.col_numeric_max.ReadOnly = true;
            // 
            // col_numeric_min
            // 
            this.col_numeric_min.HeaderText = "最小值";
            this.col_numeric_min.Name = "col_numeric_min";
            this.col_numeric_min.ReadOnly = true;
            // 
            // col_numeric_default
            // 
            this.col_numeric_default.HeaderText = "默认值";
            this.col_numeric_default.Name = "col_numeric_default";
            this.col_numeric_default.ReadOnly = true;
            // 
            // col_numeric_unit
            // 
            this.col_numeric_unit.HeaderText = "单位";
            this.col_numeric_unit.Name = "col_numeric_unit";
            this.col_numeric_unit.ReadOnly = true;
            // 
            // col_numeric_operate
            // 
            this.col_numeric_operate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
            this.col_numeric_operate.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_numeric_operate.HeaderText = "";
            this.col_numeric_operate.Name = "col_numeric_operate";
            this.col_numeric_operate.ReadOnly = true;
            this.col_numeric_operate.Width = 60;
            // 
            // col_Numeric_UnitID
            // 
            this.col_Numeric_UnitID.HeaderText = "单位ID";
            this.col_Numeric_UnitID.Name = "col_Numeric_UnitID";
            this.col_Numeric_UnitID.ReadOnly = true;
            this.col_Numeric_UnitID.Visible = false;
            // 
            // pnl_Item_Logic
            // 
            this.pnl_Item_Logic.Controls.Add(this.grd_Logic);
            this.pnl_Item_Logic.Controls.Add(this.tls_LogicOpe);
            this.pnl_Item_Logic.Location = new System.Drawing.Point(20, 12);
            this.pnl_Item_Logic.Name = "pnl_Item_Logic";
            this.pnl_Item_Logic.Size = new System.Drawing.Size(475, 305);
            this.pnl_Item_Logic.TabIndex = 0;
            // 
            // grd_Logic
            // 
            this.grd_Logic.AllowUserToAddRows = false;
            this.grd_Logic.AllowUserToDeleteRows = false;
            this.grd_Logic.AllowUserToResizeRows = false;
            this.grd_Logic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_Logic.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_Logic.ColumnHeadersHeight = 28;
            this.grd_Logic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grd_Logic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Logic_Check,
            this.col_LogicName,
            this.col_LogicID,
            this.col_AppLogicID,
            this.col_LogicOrders,
            this.col_LogicBindItemID});
            this.grd_Logic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_Logic.Location = new System.Drawing.Point(0, 28);
            this.grd_Logic.MultiSelect = false;
            this.grd_Logic.Name = "grd_Logic";
            this.grd_Logic.RowHeadersWidth = 35;
            this.grd_Logic.RowTemplate.Height = 23;
            this.grd_Logic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd_Logic.Size = new System.Drawing.Size(475, 277);
            this.grd_Logic.TabIndex = 19;
            this.grd_Logic.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grd_LineData_RowPostPaint);
            // 
            // col_Logic_Check
            // 
            this.col_Logic_Check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_Logic_Check.DataPropertyName = "IsChecked";
            this.col_Logic_Check.FalseValue = "0";
            this.col_Logic_Check.HeaderText = "";
            this.col_Logic_Check.IndeterminateValue = "0";
            this.col_Logic_Check.Name = "col_Logic_Check";
            this.col_Logic_Check.TrueValue = "1";
            this.col_Logic_Check.Width = 40;
            // 
            // col_LogicName
            // 
            this.col_LogicName.DataPropertyName = "LogicName";
            this.col_LogicName.HeaderText = "逻辑选项";
            this.col_LogicName.Name = "col_LogicName";
            this.col_LogicName.ReadOnly = true;
            this.col_LogicName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_LogicID
            // 
            this.col_LogicID.DataPropertyName = "LogicID";
            this.col_LogicID.HeaderText = "逻辑选项ID";
            this.col_LogicID.Name = "col_LogicID";
            this.col_LogicID.ReadOnly = true;
            this.col_LogicID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_LogicID.Visible = false;
            // 
            // col_AppLogicID
            // 
            this.col_AppLogicID.DataPropertyName = "RouteLogicItemID";
            this.col_AppLogicID.HeaderText = "全局逻辑选项ID";
            this.col_AppLogicID.Name = "col_AppLogicID";
            this.col_AppLogicID.ReadOnly = true;
            this.col_AppLogicID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_AppLogicID.Visible = false;
            // 
            // col_LogicOrders
            // 
            this.col_LogicOrders.DataPropertyName = "Orders";
            this.col_LogicOrders.HeaderText = "排序号";
            this.col_LogicOrders.Name = "col_LogicOrders";
            this.col_LogicOrders.ReadOnly = true;
            this.col_LogicOrders.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_LogicOrders.Visible = false;
            // 
            // col_LogicBindItemID
            // 
            this.col_LogicBindItemID.DataPropertyName = "SpotOptionItemGroupID";
            this.col_LogicBindItemID.HeaderText = "ID";
            this.col_LogicBindItemID.Name = "col_LogicBindItemID";
            this.col_LogicBindItemID.ReadOnly = true;
            this.col_LogicBindItemID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_LogicBindItemID.Visible = false;
            // 
            // tls_LogicOpe
            // 
            this.tls_LogicOpe.AutoSize = false;
            this.tls_LogicOpe.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tls_LogicOpe.Font = new System.Drawing.Font("Arial", 9F);
            this.tls_LogicOpe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlBtn_Logic_Add,
            this.tlBtn_Logic_Delete,
            this.tlBtn_Logic_Default,
            this.tlBtn_Logic_MoveUp,
            this.tlBtn_Logic_MoveDown});
            this.tls_LogicOpe.Location = new System.Drawing.Point(0, 0);
            this.tls_LogicOpe.Name = "tls_LogicOpe";
            this.tls_LogicOpe.Size = new System.Drawing.Size(475, 28);
            this.tls_LogicOpe.TabIndex = 18;
            this.tls_LogicOpe.Text = "toolStrip1";
            // 
            // tlBtn_Logic_Add
            // 
            this.tlBtn_Logic_Add.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Logic_Add.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Logic_Add.Image")));
            this.tlBtn_Logic_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Logic_Add.Name = "tlBtn_Logic_Add";
            this.tlBtn_Logic_Add.Size = new System.Drawing.Size(51, 25);
            this.tlBtn_Logic_Add.Tag = "37";
            this.tlBtn_Logic_Add.Text = "Add";
            this.tlBtn_Logic_Add.Click += new System.EventHandler(this.tlBtn_Logic_Add_Click);
            // 
            // tlBtn_Logic_Delete
            // 
            this.tlBtn_Logic_Delete.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Logic_Delete.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Logic_Delete.Image")));
            this.tlBtn_Logic_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Logic_Delete.Name = "tlBtn_Logic_Delete";
            this.tlBtn_Logic_Delete.Size = new System.Drawing.Size(65, 25);
            this.tlBtn_Logic_Delete.Tag = "38";
            this.tlBtn_Logic_Delete.Text = "Delete";
            this.tlBtn_Logic_Delete.Click += new System.EventHandler(this.tlBtn_Logic_Delete_Click);
            // 
            // tlBtn_Logic_Default
            // 
            this.tlBtn_Logic_Default.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Logic_Default.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Logic_Default.Image")));
            this.tlBtn_Logic_Default.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Logic_Default.Name = "tlBtn_Logic_Default";
            this.tlBtn_Logic_Default.Size = new System.Drawing.Size(114, 25);
            this.tlBtn_Logic_Default.Text = "Default options";
            this.tlBtn_Logic_Default.Click += new System.EventHandler(this.tlBtn_Logic_Default_Click);
            // 
            // tlBtn_Logic_MoveUp
            // 
            this.tlBtn_Logic_MoveUp.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Logic_MoveUp.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Logic_MoveUp.Image")));
            this.tlBtn_Logic_MoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Logic_MoveUp.Name = "tlBtn_Logic_MoveUp";
            this.tlBtn_Logic_MoveUp.Size = new System.Drawing.Size(74, 25);
            this.tlBtn_Logic_MoveUp.Tag = "39";
            this.tlBtn_Logic_MoveUp.Text = "MoveUp";
            this.tlBtn_Logic_MoveUp.Click += new System.EventHandler(this.tlBtn_Logic_MoveUp_Click);
            // 
            // tlBtn_Logic_MoveDown
            // 
            this.tlBtn_Logic_MoveDown.Font = new System.Drawing.Font("Arial", 9.5F);
            this.tlBtn_Logic_MoveDown.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_Logic_MoveDown.Image")));
            this.tlBtn_Logic_MoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_Logic_MoveDown.Name = "tlBtn_Logic_MoveDown";
            this.tlBtn_Logic_MoveDown.Size = new System.Drawing.Size(90, 25);
            this.tlBtn_Logic_MoveDown.Tag = "40";
            this.tlBtn_Logic_MoveDown.Text = "MoveDown";
            this.tlBtn_Logic_MoveDown.Click += new System.EventHandler(this.tlBtn_Logic_MoveDown_Click);
            // 
            // pnl_Event
            // 
            this.pnl_Event.Controls.Add(this.pnl_Main_AppEvent);
            this.pnl_Event.Controls.Add(this.pnl_Main_Event);
            this.pnl_Event.Location = new System.Drawing.Point(37, 9);
            this.pnl_Event.Name = "pnl_Event";
            this.pnl_Event.Size = new System.Drawing.Size(732, 305);
            this.pnl_Event.TabIndex = 27;
            // 
            // pnl_Main_AppEvent
            // 
            this.pnl_Main_AppEvent.Controls.Add(this.grd_AppEvent);
            this.pnl_Main_AppEvent.Controls.Add(this.tls_AppEvent);
            this.pnl_Main_AppEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main_AppEvent.Location = new System.Drawing.Point(400, 0);
            this.pnl_Main_AppEvent.Name = "pnl_Main_AppEvent";
            this.pnl_Main_AppEvent.Size = new System.Drawing.Size(332, 305);
            this.pnl_Main_AppEvent.TabIndex = 28;
            // 
            // grd_AppEvent
            // 
            this.grd_AppEvent.AllowUserToAddRows = false;
            this.grd_AppEvent.AllowUserToDeleteRows = false;
            this.grd_AppEvent.AllowUserToResizeRows = false;
            this.grd_AppEvent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_AppEvent.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_AppEvent.ColumnHeadersHeight = 28;
            this.grd_AppEvent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grd_AppEvent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_IsCheck_AppEvent,
            this.col_AppEvent,
            this.col_RouteExceptionID,
            this.col_ExceptionID});
            this.grd_AppEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_AppEvent.Location = new System.Drawing.Point(0, 28);
            this.grd_AppEvent.MultiSelect = false;
            this.grd_AppEvent.Name = "grd_AppEvent";
            this.grd_AppEvent.RowHeadersWidth = 35;
            this.grd_AppEvent.RowTemplate.Height = 23;
            this.grd_AppEvent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd_AppEvent.Size = new System.Drawing.Size(332, 277);
            this.grd_AppEvent.TabIndex = 17;
            this.grd_AppEvent.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_AppEvent_CellClick);
            this.grd_AppEvent.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grd_AppEvent_RowPostPaint);
            // 
            // col_IsCheck_AppEvent
            // 
            this.col_IsCheck_AppEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_IsCheck_AppEvent.DataPropertyName = "IsChecked";
            this.col_IsCheck_AppEvent.FalseValue = "0";
            this.col_IsCheck_AppEvent.HeaderText = "";
            this.col_IsCheck_AppEvent.Name = "col_IsCheck_AppEvent";
            this.col_IsCheck_AppEvent.TrueValue = "1";
            this.col_IsCheck_AppEvent.Width = 40;
            // 
            // col_AppEvent
            // 
            this.col_AppEvent.DataPropertyName = "ExceptionName";
            this.col_AppEvent.HeaderText = "全局事件列表";
            this.col_AppEvent.Name = "col_AppEvent";
            this.col_AppEvent.ReadOnly = true;
            // 
            // col_RouteExceptionID
            // 
            this.col_RouteExceptionID.DataPropertyName = "RouteExceptionID";
            this.col_RouteExceptionID.HeaderText = "ID";
            this.col_RouteExceptionID.Name = "col_RouteExceptionID";
            this.col_RouteExceptionID.ReadOnly = true;
            this.col_RouteExceptionID.Visible = false;
            // 
            // col_ExceptionID
            // 
            this.col_ExceptionID.DataPropertyName = "ExceptionID";
            this.col_ExceptionID.HeaderText = "事件ID";
            this.col_ExceptionID.Name = "col_ExceptionID";
            this.col_ExceptionID.ReadOnly = true;
            this.col_ExceptionID.Visible = false;
            // 
            // tls_AppEvent
            // 
            this.tls_AppEvent.AutoSize = false;
            this.tls_AppEvent.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tls_AppEvent.Font = new System.Drawing.Font("Arial", 9F);
            this.tls_AppEvent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlBtn_AddAppEvent,
            this.tlBtn_DelAppEvent,
            this.tlBtn_SetEventInfo});
            this.tls_AppEvent.Location = new System.Drawing.Point(0, 0);
            this.tls_AppEvent.Name = "tls_AppEvent";
            this.tls_AppEvent.Size = new System.Drawing.Size(332, 28);
            this.tls_AppEvent.TabIndex = 16;
            this.tls_AppEvent.Text = "toolStrip2";
            // 
            // tlBtn_AddAppEvent
            // 
            this.tlBtn_AddAppEvent.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_AddAppEvent.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_AddAppEvent.Image")));
            this.tlBtn_AddAppEvent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_AddAppEvent.Name = "tlBtn_AddAppEvent";
            this.tlBtn_AddAppEvent.Size = new System.Drawing.Size(84, 25);
            this.tlBtn_AddAppEvent.Tag = "37";
            this.tlBtn_AddAppEvent.Text = "添加事件";
            this.tlBtn_AddAppEvent.Click += new System.EventHandler(this.tlBtn_AddAppEvent_Click);
            // 
            // tlBtn_DelAppEvent
            // 
            this.tlBtn_DelAppEvent.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_DelAppEvent.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_DelAppEvent.Image")));
            this.tlBtn_DelAppEvent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_DelAppEvent.Name = "tlBtn_DelAppEvent";
            this.tlBtn_DelAppEvent.Size = new System.Drawing.Size(84, 25);
            this.tlBtn_DelAppEvent.Tag = "38";
            this.tlBtn_DelAppEvent.Text = "删除事件";
            this.tlBtn_DelAppEvent.Click += new System.EventHandler(this.tlBtn_DelAppEvent_Click);
            // 
            // tlBtn_SetEventInfo
            // 
            this.tlBtn_SetEventInfo.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_SetEventInfo.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_SetEventInfo.Image")));
            this.tlBtn_SetEventInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_SetEventInfo.Name = "tlBtn_SetEventInfo";
            this.tlBtn_SetEventInfo.Size = new System.Drawing.Size(112, 25);
            this.tlBtn_SetEventInfo.Text = "同步到设备中";
            this.tlBtn_SetEventInfo.Visible = false;
            this.tlBtn_SetEventInfo.Click += new System.EventHandler(this.tlBtn_SetEventInfo_Click);
            // 
            // pnl_Main_Event
            // 
            this.pnl_Main_Event.Controls.Add(this.grd_CardEvent);
            this.pnl_Main_Event.Controls.Add(this.tls_CardEvent);
            this.pnl_Main_Event.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Main_Event.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main_Event.Name = "pnl_Main_Event";
            this.pnl_Main_Event.Size = new System.Drawing.Size(400, 305);
            this.pnl_Main_Event.TabIndex = 27;
            // 
            // grd_CardEvent
            // 
            this.grd_CardEvent.AllowUserToAddRows = false;
            this.grd_CardEvent.AllowUserToDeleteRows = false;
            this.grd_CardEvent.AllowUserToResizeRows = false;
            this.grd_CardEvent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_CardEvent.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.grd_CardEvent.ColumnHeadersHeight = 28;
            this.grd_CardEvent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grd_CardEvent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_IsCheck_Event,
            this.col_Card_Orders,
            this.col_Card_ExceptionID,
            this.col_CardEvent,
            this.col_Card_RouteExceptionID,
            this.col_Card_ID,
            this.col_Card_RouteID});
            this.grd_CardEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_CardEvent.Location = new System.Drawing.Point(0, 28);
            this.grd_CardEvent.MultiSelect = false;
            this.grd_CardEvent.Name = "grd_CardEvent";
            this.grd_CardEvent.RowHeadersWidth = 35;
            this.grd_CardEvent.RowTemplate.Height = 23;
            this.grd_CardEvent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd_CardEvent.Size = new System.Drawing.Size(400, 277);
            this.grd_CardEvent.TabIndex = 17;
            this.grd_CardEvent.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CardEvent_CellClick);
            this.grd_CardEvent.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grd_CardEvent_RowPostPaint);
            // 
            // col_IsCheck_Event
            // 
            this.col_IsCheck_Event.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_IsCheck_Event.DataPropertyName = "IsChecked";
            this.col_IsCheck_Event.FalseValue = "0";
            this.col_IsCheck_Event.HeaderText = "";
            this.col_IsCheck_Event.Name = "col_IsCheck_Event";
            this.col_IsCheck_Event.TrueValue = "1";
            this.col_IsCheck_Event.Width = 40;
            // 
            // col_Card_Orders
            // 
            this.col_Card_Orders.DataPropertyName = "Orders";
            this.col_Card_Orders.HeaderText = "排序号";
            this.col_Card_Orders.Name = "col_Card_Orders";
            this.col_Card_Orders.ReadOnly = true;
            this.col_Card_Orders.Visible = false;
            // 
            // col_Card_ExceptionID
            // 
            this.col_Card_ExceptionID.DataPropertyName = "ExceptionID";
            this.col_Card_ExceptionID.HeaderText = "事件ID";
            this.col_Card_ExceptionID.Name = "col_Card_ExceptionID";
            this.col_Card_ExceptionID.ReadOnly = true;
            this.col_Card_ExceptionID.Visible = false;
            // 
            // col_CardEvent
            // 
            this.col_CardEvent.DataPropertyName = "ExceptionName";
            this.col_CardEvent.HeaderText = "事件列表";
            this.col_CardEvent.Name = "col_CardEvent";
            this.col_CardEvent.ReadOnly = true;
            // 
            // col_Card_RouteExceptionID
            // 
            this.col_Card_RouteExceptionID.DataPropertyName = "RouteExceptionID";
            this.col_Card_RouteExceptionID.HeaderText = "全局事件ID";
            this.col_Card_RouteExceptionID.Name = "col_Card_RouteExceptionID";
            this.col_Card_RouteExceptionID.ReadOnly = true;
            this.col_Card_RouteExceptionID.Visible = false;
            // 
            // col_Card_ID
            // 
            this.col_Card_ID.DataPropertyName = "SpotID";
            this.col_Card_ID.HeaderText = "地址卡ID";
            this.col_Card_ID.Name = "col_Card_ID";
            this.col_Card_ID.ReadOnly = true;
            this.col_Card_ID.Visible = false;
            // 
            // col_Card_RouteID
            // 
            this.col_Card_RouteID.DataPropertyName = "RouteID";
            this.col_Card_RouteID.HeaderText = "线路ID";
            this.col_Card_RouteID.Name = "col_Card_RouteID";
            this.col_Card_RouteID.ReadOnly = true;
            this.col_Card_RouteID.Visible = false;
            // 
            // tls_CardEvent
            // 
            this.tls_CardEvent.AutoSize = false;
            this.tls_CardEvent.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tls_CardEvent.Font = new System.Drawing.Font("Arial", 9F);
            this.tls_CardEvent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlBtn_AddEvent,
            this.tlBtn_DelEvent,
            this.tlBtn_MoveUp_Event,
            this.tlBtn_MoveDown_Event});
            this.tls_CardEvent.Location = new System.Drawing.Point(0, 0);
            this.tls_CardEvent.Name = "tls_CardEvent";
            this.tls_CardEvent.Size = new System.Drawing.Size(400, 28);
            this.tls_CardEvent.TabIndex = 16;
            this.tls_CardEvent.Text = "toolStrip1";
            // 
            // tlBtn_AddEvent
            // 
            this.tlBtn_AddEvent.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_AddEvent.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_AddEvent.Image")));
            this.tlBtn_AddEvent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_AddEvent.Name = "tlBtn_AddEvent";
            this.tlBtn_AddEvent.Size = new System.Drawing.Size(84, 25);
            this.tlBtn_AddEvent.Tag = "37";
            this.tlBtn_AddEvent.Text = "添加事件";
            this.tlBtn_AddEvent.Click += new System.EventHandler(this.tlBtn_AddEvent_Click);
            // 
            // tlBtn_DelEvent
            // 
            this.tlBtn_DelEvent.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_DelEvent.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_DelEvent.Image")));
            this.tlBtn_DelEvent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_DelEvent.Name = "tlBtn_DelEvent";
            this.tlBtn_DelEvent.Size = new System.Drawing.Size(84, 25);
            this.tlBtn_DelEvent.Tag = "38";
            this.tlBtn_DelEvent.Text = "删除事件";
            this.tlBtn_DelEvent.Click += new System.EventHandler(this.tlBtn_DelEvent_Click);
            // 
            // tlBtn_MoveUp_Event
            // 
            this.tlBtn_MoveUp_Event.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_MoveUp_Event.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_MoveUp_Event.Image")));
            this.tlBtn_MoveUp_Event.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_MoveUp_Event.Name = "tlBtn_MoveUp_Event";
            this.tlBtn_MoveUp_Event.Size = new System.Drawing.Size(56, 25);
            this.tlBtn_MoveUp_Event.Tag = "39";
            this.tlBtn_MoveUp_Event.Text = "上移";
            this.tlBtn_MoveUp_Event.Click += new System.EventHandler(this.tlBtn_MoveUp_Event_Click);
            // 
            // tlBtn_MoveDown_Event
            // 
            this.tlBtn_MoveDown_Event.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tlBtn_MoveDown_Event.Image = ((System.Drawing.Image)(resources.GetObject("tlBtn_MoveDown_Event.Image")));
            this.tlBtn_MoveDown_Event.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtn_MoveDown_Event.Name = "tlBtn_MoveDown_Event";
            this.tlBtn_MoveDown_Event.Size = new System.Drawing.Size(56, 25);
            this.tlBtn_MoveDown_Event.Tag = "40";
            this.tlBtn_MoveDown_Event.Text = "下移";
            this.tlBtn_MoveDown_Event.Click += new System.EventHandler(this.tlBtn_MoveDown_Event_Click);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsChecked";
            this.dataGridViewCheckBoxColumn1.FalseValue = "0";
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.TrueValue = "1";
            this.dataGridViewCheckBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "CardID";
            this.dataGridViewTextBoxColumn1.HeaderText = "卡号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 181;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "SetID";
            this.dataGridViewTextBoxColumn2.HeaderText = "线路设置ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "CardName";
            this.dataGridViewTextBoxColumn3.HeaderText = "地址";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 180;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "isFingerCheck";
            this.dataGridViewCheckBoxColumn2.FalseValue = "0";
            this.dataGridViewCheckBoxColumn2.HeaderText = "是否指纹验证";
            this.dataGridViewCheckBoxColumn2.IndeterminateValue = "0";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn2.TrueValue = "1";
            this.dataGridViewCheckBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "ItemNum";
            this.dataGridViewTextBoxColumn4.HeaderText = "项目个数";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 180;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "ExceptionNum";
            this.dataGridViewTextBoxColumn5.HeaderText = "事件个数";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 181;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn6.HeaderText = "地址卡ID";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn3.DataPropertyName = "IsCheck";
            this.dataGridViewCheckBoxColumn3.FalseValue = "0";
            this.dataGridViewCheckBoxColumn3.HeaderText = "";
            this.dataGridViewCheckBoxColumn3.IndeterminateValue = "0";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.TrueValue = "1";
            this.dataGridViewCheckBoxColumn3.Width = 40;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "ItemName";
            this.dataGridViewTextBoxColumn7.HeaderText = "项目名称";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 148;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "ItemType";
            this.dataGridViewTextBoxColumn8.HeaderText = "项目类型";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = 148;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Orders";
            this.dataGridViewTextBoxColumn9.HeaderText = "排序号";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "ItemID";
            this.dataGridViewTextBoxColumn10.HeaderText = "项目ID";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "CheckTableID";
            this.dataGridViewTextBoxColumn11.HeaderText = "全局项目ID";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "ArscardItemID";
            this.dataGridViewTextBoxColumn12.HeaderText = "ID";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Visible = false;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "RouteUnitID";
            this.dataGridViewTextBoxColumn13.HeaderText = "全局单位ID";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Visible = false;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 78;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 77;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 78;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "单位";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 77;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Blue;
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn18.HeaderText = "";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 60;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "单位ID";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Visible = false;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn4.DataPropertyName = "IsChecked";
            this.dataGridViewCheckBoxColumn4.FalseValue = "0";
            this.dataGridViewCheckBoxColumn4.HeaderText = "";
            this.dataGridViewCheckBoxColumn4.IndeterminateValue = "0";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.TrueValue = "1";
            this.dataGridViewCheckBoxColumn4.Width = 40;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "LogicName";
            this.dataGridViewTextBoxColumn20.HeaderText = "逻辑选项";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn20.Width = 359;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "LogicID";
            this.dataGridViewTextBoxColumn21.HeaderText = "逻辑选项ID";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn21.Visible = false;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "RouteLogicItemID";
            this.dataGridViewTextBoxColumn22.HeaderText = "全局逻辑选项ID";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn22.Visible = false;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "Orders";
            this.dataGridViewTextBoxColumn23.HeaderText = "排序号";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn23.Visible = false;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.DataPropertyName = "SpotOptionItemGroupID";
            this.dataGridViewTextBoxColumn24.HeaderText = "ID";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn24.Visible = false;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn5.DataPropertyName = "IsChecked";
            this.dataGridViewCheckBoxColumn5.FalseValue = "0";
            this.dataGridViewCheckBoxColumn5.HeaderText = "";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.TrueValue = "1";
            this.dataGridViewCheckBoxColumn5.Width = 40;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "ExceptionName";
            this.dataGridViewTextBoxColumn25.HeaderText = "全局事件列表";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Width = 255;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "RouteExceptionID";
            this.dataGridViewTextBoxColumn26.HeaderText = "ID";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.Visible = false;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.DataPropertyName = "ExceptionID";
            this.dataGridViewTextBoxColumn27.HeaderText = "事件ID";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            this.dataGridViewTextBoxColumn27.Visible = false;
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn6.DataPropertyName = "IsChecked";
            this.dataGridViewCheckBoxColumn6.FalseValue = "0";
            this.dataGridViewCheckBoxColumn6.HeaderText = "";
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.TrueValue = "1";
            this.dataGridViewCheckBoxColumn6.Width = 40;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.DataPropertyName = "Orders";
            this.dataGridViewTextBoxColumn28.HeaderText = "排序号";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.Visible = false;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.DataPropertyName = "ExceptionID";
            this.dataGridViewTextBoxColumn29.HeaderText = "事件ID";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            this.dataGridViewTextBoxColumn29.Visible = false;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.DataPropertyName = "ExceptionName";
            this.dataGridViewTextBoxColumn30.HeaderText = "事件列表";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            this.dataGridViewTextBoxColumn30.Width = 323;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.DataPropertyName = "RouteExceptionID";
            this.dataGridViewTextBoxColumn31.HeaderText = "全局事件ID";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            this.dataGridViewTextBoxColumn31.Visible = false;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.DataPropertyName = "SpotID";
            this.dataGridViewTextBoxColumn32.HeaderText = "地址卡ID";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            this.dataGridViewTextBoxColumn32.Visible = false;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.DataPropertyName = "RouteID";
            this.dataGridViewTextBoxColumn33.HeaderText = "线路ID";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            this.dataGridViewTextBoxColumn33.Visible = false;
            // 
            // frm_Line
            // 
            this.AcceptButton = this.btn_Search;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(1123, 646);
            this.Controls.Add(this.pnl_Main);
            this.Controls.Add(this.pnl_Left);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Line";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "线路管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_Line_FormClosing);
            this.Shown += new System.EventHandler(this.frm_Line_Shown);
            this.pnl_Left.ResumeLayout(false);
            this.pnl_Left.PerformLayout();
            this.tls_MenuOpe.ResumeLayout(false);
            this.tls_MenuOpe.PerformLayout();
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main_Data.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_LineData)).EndInit();
            this.pnl_Main_Top.ResumeLayout(false);
            this.pnl_Main_Top.PerformLayout();
            this.tls_Operate.ResumeLayout(false);
            this.tls_Operate.PerformLayout();
            this.pnl_Main_Other.ResumeLayout(false);
            this.pnl_Item.ResumeLayout(false);
            this.pnl_ItemInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_Item_Info)).EndInit();
            this.tls_ItemInfo_Ope.ResumeLayout(false);
            this.tls_ItemInfo_Ope.PerformLayout();
            this.pnl_Item_Other.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_numeric)).EndInit();
            this.pnl_Item_Logic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_Logic)).EndInit();
            this.tls_LogicOpe.ResumeLayout(false);
            this.tls_LogicOpe.PerformLayout();
            this.pnl_Event.ResumeLayout(false);
            this.pnl_Main_AppEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_AppEvent)).EndInit();
            this.tls_AppEvent.ResumeLayout(false);
            this.tls_AppEvent.PerformLayout();
            this.pnl_Main_Event.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_CardEvent)).EndInit();
            this.tls_CardEvent.ResumeLayout(false);
            this.tls_CardEvent.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel pnl_Left;
        private System.Windows.Forms.CheckBox ckb_Unfold;
        private System.Windows.Forms.TreeView tv_Menu;
        private System.Windows.Forms.ToolStrip tls_MenuOpe;
        private System.Windows.Forms.ToolStripButton tlBtn_Menu_Add;
        private System.Windows.Forms.ToolStripButton tlBtn_Menu_Edit;
        private System.Windows.Forms.ToolStripButton tlBtn_Menu_Delete;
        private System.Windows.Forms.Panel pnl_Main;
        private System.Windows.Forms.Panel pnl_Main_Data;
        private System.Windows.Forms.Label lbl_Empty;
        private System.Windows.Forms.DataGridView grd_LineData;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SetID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Address;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_FingerVerify;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ItemNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ExceptionNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id;
        private PageControl pgControl;
        private System.Windows.Forms.Panel pnl_Main_Top;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.ComboBox cmb_IsFingerVerify;
        private System.Windows.Forms.TextBox txt_CardNo;
        private System.Windows.Forms.TextBox txt_Address;
        private System.Windows.Forms.Label lbl_FingerVerify;
        private System.Windows.Forms.Label lbl_CardNo;
        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.ToolStrip tls_Operate;
        private System.Windows.Forms.ToolStripButton tlBtn_Add;
        private System.Windows.Forms.ToolStripButton tlBtn_Delete;
        private System.Windows.Forms.ToolStripButton tlBtn_MoveUp;
        private System.Windows.Forms.ToolStripButton tlBtn_MoveDown;
        private System.Windows.Forms.Panel pnl_Main_Other;
        private System.Windows.Forms.Panel pnl_Item;
        private System.Windows.Forms.Panel pnl_ItemInfo;
        private System.Windows.Forms.DataGridView grd_Item_Info;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Item_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ItemType;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Item_Orders;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_AppItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SpotOptionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_AppUnitID;
        private System.Windows.Forms.ToolStrip tls_ItemInfo_Ope;
        private System.Windows.Forms.ToolStripButton tlBtn_Item_Add;
        private System.Windows.Forms.ToolStripButton tlBtn_Item_Delete;
        private System.Windows.Forms.ToolStripButton tlBtn_Item_MoveUp;
        private System.Windows.Forms.ToolStripButton tlBtn_Item_MoveDown;
        private System.Windows.Forms.Panel pnl_Item_Other;
        private System.Windows.Forms.DataGridView grd_numeric;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_numeric_max;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_numeric_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_numeric_default;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_numeric_unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_numeric_operate;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Numeric_UnitID;
        private System.Windows.Forms.Panel pnl_Item_Logic;
        private System.Windows.Forms.DataGridView grd_Logic;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Logic_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_LogicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_LogicID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_AppLogicID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_LogicOrders;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_LogicBindItemID;
        private System.Windows.Forms.ToolStrip tls_LogicOpe;
        private System.Windows.Forms.ToolStripButton tlBtn_Logic_Add;
        private System.Windows.Forms.ToolStripButton tlBtn_Logic_Delete;
        private System.Windows.Forms.ToolStripButton tlBtn_Logic_Default;
        private System.Windows.Forms.ToolStripButton tlBtn_Logic_MoveUp;
        private System.Windows.Forms.ToolStripButton tlBtn_Logic_MoveDown;
        private System.Windows.Forms.Panel pnl_Event;
        private System.Windows.Forms.Panel pnl_Main_AppEvent;
        private System.Windows.Forms.DataGridView grd_AppEvent;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsCheck_AppEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_AppEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_RouteExceptionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ExceptionID;
        private System.Windows.Forms.ToolStrip tls_AppEvent;
        private System.Windows.Forms.ToolStripButton tlBtn_AddAppEvent;
        private System.Windows.Forms.ToolStripButton tlBtn_DelAppEvent;
        private System.Windows.Forms.ToolStripButton tlBtn_SetEventInfo;
        private System.Windows.Forms.Panel pnl_Main_Event;
        private System.Windows.Forms.DataGridView grd_CardEvent;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsCheck_Event;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Card_Orders;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Card_ExceptionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CardEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Card_RouteExceptionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Card_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Card_RouteID;
        private System.Windows.Forms.ToolStrip tls_CardEvent;
        private System.Windows.Forms.ToolStripButton tlBtn_AddEvent;
        private System.Windows.Forms.ToolStripButton tlBtn_DelEvent;
        private System.Windows.Forms.ToolStripButton tlBtn_MoveUp_Event;
        private System.Windows.Forms.ToolStripButton tlBtn_MoveDown_Event;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
    }
}
