namespace SQutiLGUI {
    partial class frmMain {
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
            Telerik.WinControls.UI.RadTreeNode radTreeNode1 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode2 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode3 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode4 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode5 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode6 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode7 = new Telerik.WinControls.UI.RadTreeNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lbProgressBar = new Telerik.WinControls.UI.RadLabel();
            this.radLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radDock1 = new Telerik.WinControls.UI.Docking.RadDock();
            this.toolWindow1 = new Telerik.WinControls.UI.Docking.ToolWindow();
            this.treeBrowser = new Telerik.WinControls.UI.RadTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.commandBarLabel1 = new Telerik.WinControls.UI.CommandBarLabel();
            this.txtSearch = new Telerik.WinControls.UI.CommandBarTextBox();
            this.commandBarSplitButton1 = new Telerik.WinControls.UI.CommandBarSplitButton();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.toolTabStrip2 = new Telerik.WinControls.UI.Docking.ToolTabStrip();
            this.documentContainer1 = new Telerik.WinControls.UI.Docking.DocumentContainer();
            this.radRibbonBarGroup4 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup4 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarGroup3 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup3 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement2 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement3 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBar1 = new Telerik.WinControls.UI.RadRibbonBar();
            this.ribbonTab1 = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroup1 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup1 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.btnNew = new Telerik.WinControls.UI.RadButtonElement();
            this.btnOpen = new Telerik.WinControls.UI.RadButtonElement();
            this.btnSaveProject = new Telerik.WinControls.UI.RadButtonElement();
            this.btnProperties = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup5 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup5 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.btnSaveDB = new Telerik.WinControls.UI.RadButtonElement();
            this.btnSaveDBAll = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup2 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup2 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.btnPublish = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup6 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.btnIndexes = new Telerik.WinControls.UI.RadButtonElement();
            this.btnTableUse = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup7 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.btnSearchDB = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
            this.btnRegister = new Telerik.WinControls.UI.RadButtonElement();
            this.mnuSaveAs = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuSave = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.mnuExit = new Telerik.WinControls.UI.RadMenuItem();
            this.radButtonElement4 = new Telerik.WinControls.UI.RadButtonElement();
            this.radMenuButtonItem1 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radMenuButtonItem2 = new Telerik.WinControls.UI.RadMenuButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            this.radStatusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbProgressBar)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radDock1)).BeginInit();
            this.radDock1.SuspendLayout();
            this.toolWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip2)).BeginInit();
            this.toolTabStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Controls.Add(this.lbProgressBar);
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElement1});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 671);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(1016, 24);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 1;
            this.radStatusStrip1.Text = "radStatusStrip1";
            // 
            // lbProgressBar
            // 
            this.lbProgressBar.Location = new System.Drawing.Point(515, 3);
            this.lbProgressBar.Name = "lbProgressBar";
            this.lbProgressBar.Size = new System.Drawing.Size(2, 2);
            this.lbProgressBar.TabIndex = 1;
            // 
            // radLabelElement1
            // 
            this.radLabelElement1.AccessibleDescription = "No project loaded";
            this.radLabelElement1.AccessibleName = "No project loaded";
            this.radLabelElement1.Name = "radLabelElement1";
            this.radStatusStrip1.SetSpring(this.radLabelElement1, false);
            this.radLabelElement1.Text = "No project loaded";
            this.radLabelElement1.TextWrap = true;
            this.radLabelElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radDock1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 506);
            this.panel1.TabIndex = 2;
            // 
            // radDock1
            // 
            this.radDock1.ActiveWindow = this.toolWindow1;
            this.radDock1.CausesValidation = false;
            this.radDock1.Controls.Add(this.toolTabStrip2);
            this.radDock1.Controls.Add(this.documentContainer1);
            this.radDock1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radDock1.IsCleanUpTarget = true;
            this.radDock1.Location = new System.Drawing.Point(0, 0);
            this.radDock1.MainDocumentContainer = this.documentContainer1;
            this.radDock1.Name = "radDock1";
            // 
            // 
            // 
            this.radDock1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radDock1.Size = new System.Drawing.Size(1016, 506);
            this.radDock1.TabIndex = 0;
            this.radDock1.TabStop = false;
            this.radDock1.Text = "radDock1";
            this.radDock1.DockWindowClosing += new Telerik.WinControls.UI.Docking.DockWindowCancelEventHandler(this.radDock1_DockWindowClosing);
            this.radDock1.ActiveWindowChanged += new Telerik.WinControls.UI.Docking.DockWindowEventHandler(this.radDock1_ActiveWindowChanged);
            // 
            // toolWindow1
            // 
            this.toolWindow1.Caption = null;
            this.toolWindow1.Controls.Add(this.treeBrowser);
            this.toolWindow1.Controls.Add(this.radCommandBar1);
            this.toolWindow1.DocumentButtons = Telerik.WinControls.UI.Docking.DocumentStripButtons.None;
            this.toolWindow1.Location = new System.Drawing.Point(1, 24);
            this.toolWindow1.Name = "toolWindow1";
            this.toolWindow1.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.Hidden;
            this.toolWindow1.Size = new System.Drawing.Size(244, 470);
            this.toolWindow1.Text = "Browser";
            this.toolWindow1.ToolCaptionButtons = Telerik.WinControls.UI.Docking.ToolStripCaptionButtons.AutoHide;
            // 
            // treeBrowser
            // 
            this.treeBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.treeBrowser.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBrowser.Enabled = false;
            this.treeBrowser.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.treeBrowser.ForeColor = System.Drawing.Color.Black;
            this.treeBrowser.ImageList = this.imageList1;
            this.treeBrowser.Location = new System.Drawing.Point(0, 40);
            this.treeBrowser.Name = "treeBrowser";
            radTreeNode1.ImageKey = "";
            radTreeNode1.Name = "ndTables";
            radTreeNode1.Text = "Tables";
            radTreeNode2.Name = "ndViews";
            radTreeNode2.Text = "Views";
            radTreeNode3.ImageKey = "";
            radTreeNode3.Name = "ndStoredProcedures";
            radTreeNode3.Text = "Stored Procedures";
            radTreeNode5.Name = "ndTableFunctions";
            radTreeNode5.Text = "Table Functions";
            radTreeNode6.Name = "ndScalarFunctions";
            radTreeNode6.Text = "Scalar Functions";
            radTreeNode7.Name = "ndAggregateFunctions";
            radTreeNode7.Text = "Aggregate Functions";
            radTreeNode7.Visible = false;
            radTreeNode4.Expanded = true;
            radTreeNode4.Name = "ndFunctions";
            radTreeNode4.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode5,
            radTreeNode6,
            radTreeNode7});
            radTreeNode4.Text = "Functions";
            this.treeBrowser.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode1,
            radTreeNode2,
            radTreeNode3,
            radTreeNode4});
            this.treeBrowser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.treeBrowser.Size = new System.Drawing.Size(244, 430);
            this.treeBrowser.SpacingBetweenNodes = -1;
            this.treeBrowser.TabIndex = 1;
            this.treeBrowser.DoubleClick += new System.EventHandler(this.treeBrowser_DoubleClick);
            this.treeBrowser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeBrowser_KeyDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "table_24.png");
            this.imageList1.Images.SetKeyName(1, "views_24.png");
            this.imageList1.Images.SetKeyName(2, "work_breakdown_24.png");
            this.imageList1.Images.SetKeyName(3, "formula_24.png");
            this.imageList1.Images.SetKeyName(4, "primary_key.png");
            this.imageList1.Images.SetKeyName(5, "foreign_key.png");
            this.imageList1.Images.SetKeyName(6, "binoculars_24.png");
            this.imageList1.Images.SetKeyName(7, "area_chart_24.png");
            this.imageList1.Images.SetKeyName(8, "data_management_24.png");
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(244, 40);
            this.radCommandBar1.TabIndex = 0;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            this.commandBarRowElement1.Text = "";
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement1.Enabled = false;
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.commandBarLabel1,
            this.txtSearch,
            this.commandBarSplitButton1});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            // 
            // 
            // 
            this.commandBarStripElement1.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.commandBarStripElement1.StretchHorizontally = true;
            this.commandBarStripElement1.GetChildAt(2).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // commandBarLabel1
            // 
            this.commandBarLabel1.AccessibleDescription = "Search";
            this.commandBarLabel1.AccessibleName = "Search";
            this.commandBarLabel1.DisplayName = "commandBarLabel1";
            this.commandBarLabel1.Name = "commandBarLabel1";
            this.commandBarLabel1.Text = "Search";
            this.commandBarLabel1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // txtSearch
            // 
            this.txtSearch.DisplayName = "commandBarTextBox1";
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Text = "";
            this.txtSearch.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // commandBarSplitButton1
            // 
            this.commandBarSplitButton1.AccessibleDescription = "commandBarSplitButton1";
            this.commandBarSplitButton1.AccessibleName = "commandBarSplitButton1";
            this.commandBarSplitButton1.DefaultItem = null;
            this.commandBarSplitButton1.DisplayName = "commandBarSplitButton1";
            this.commandBarSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("commandBarSplitButton1.Image")));
            this.commandBarSplitButton1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1});
            this.commandBarSplitButton1.Name = "commandBarSplitButton1";
            this.commandBarSplitButton1.Text = "commandBarSplitButton1";
            this.commandBarSplitButton1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarSplitButton1.Click += new System.EventHandler(this.commandBarSplitButton1_Click);
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.AccessibleDescription = "Clear Filter";
            this.radMenuItem1.AccessibleName = "Clear Filter";
            this.radMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem1.Image")));
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "Clear Filter";
            this.radMenuItem1.ToolTipText = "Clear Filter";
            this.radMenuItem1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // toolTabStrip2
            // 
            this.toolTabStrip2.CanUpdateChildIndex = true;
            this.toolTabStrip2.CausesValidation = false;
            this.toolTabStrip2.Controls.Add(this.toolWindow1);
            this.toolTabStrip2.Location = new System.Drawing.Point(5, 5);
            this.toolTabStrip2.Name = "toolTabStrip2";
            // 
            // 
            // 
            this.toolTabStrip2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.toolTabStrip2.SelectedIndex = 0;
            this.toolTabStrip2.Size = new System.Drawing.Size(246, 496);
            this.toolTabStrip2.SizeInfo.AbsoluteSize = new System.Drawing.Size(246, 200);
            this.toolTabStrip2.SizeInfo.SplitterCorrection = new System.Drawing.Size(46, 0);
            this.toolTabStrip2.TabIndex = 1;
            this.toolTabStrip2.TabStop = false;
            // 
            // documentContainer1
            // 
            this.documentContainer1.CausesValidation = false;
            this.documentContainer1.Name = "documentContainer1";
            // 
            // 
            // 
            this.documentContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.documentContainer1.SizeInfo.AbsoluteSize = new System.Drawing.Size(756, 200);
            this.documentContainer1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.documentContainer1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-46, 0);
            this.documentContainer1.TabIndex = 2;
            // 
            // radRibbonBarGroup4
            // 
            this.radRibbonBarGroup4.AccessibleDescription = "Analyse";
            this.radRibbonBarGroup4.AccessibleName = "Analyse";
            this.radRibbonBarGroup4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup4});
            this.radRibbonBarGroup4.Name = "radRibbonBarGroup4";
            this.radRibbonBarGroup4.Text = "Analyse";
            this.radRibbonBarGroup4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup4
            // 
            this.radRibbonBarButtonGroup4.AccessibleDescription = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup4.AccessibleName = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup4.Name = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup4.Text = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup3
            // 
            this.radRibbonBarGroup3.AccessibleDescription = "Analyse";
            this.radRibbonBarGroup3.AccessibleName = "Analyse";
            this.radRibbonBarGroup3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup3});
            this.radRibbonBarGroup3.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarGroup3.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup3.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup3.Name = "radRibbonBarGroup3";
            this.radRibbonBarGroup3.Text = "Analyse";
            this.radRibbonBarGroup3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup3
            // 
            this.radRibbonBarButtonGroup3.AccessibleDescription = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup3.AccessibleName = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement2,
            this.radButtonElement3});
            this.radRibbonBarButtonGroup3.Name = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup3.Text = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement2
            // 
            this.radButtonElement2.AccessibleDescription = "Indexes";
            this.radButtonElement2.AccessibleName = "Indexes";
            this.radButtonElement2.Image = global::SQutiLGUI.Properties.Resources.data_management_48;
            this.radButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement2.Name = "radButtonElement2";
            this.radButtonElement2.Text = "Indexes";
            this.radButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement2.ToolTipText = "View fragmented indexes";
            this.radButtonElement2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement3
            // 
            this.radButtonElement3.AccessibleDescription = "btnTableUse";
            this.radButtonElement3.AccessibleName = "btnTableUse";
            this.radButtonElement3.Image = global::SQutiLGUI.Properties.Resources.area_chart_48;
            this.radButtonElement3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement3.Name = "radButtonElement3";
            this.radButtonElement3.Text = "Table Usage";
            this.radButtonElement3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement3.ToolTipText = "View table usage";
            this.radButtonElement3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBar1
            // 
            this.radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonTab1});
            this.radRibbonBar1.Location = new System.Drawing.Point(0, 0);
            this.radRibbonBar1.Name = "radRibbonBar1";
            this.radRibbonBar1.QuickAccessToolBarItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement1,
            this.btnRegister});
            this.radRibbonBar1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radRibbonBar1.Size = new System.Drawing.Size(1016, 165);
            this.radRibbonBar1.StartButtonImage = ((System.Drawing.Image)(resources.GetObject("radRibbonBar1.StartButtonImage")));
            this.radRibbonBar1.StartMenuItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.mnuSaveAs,
            this.mnuSave,
            this.radMenuSeparatorItem1,
            this.mnuExit});
            this.radRibbonBar1.TabIndex = 0;
            this.radRibbonBar1.Text = "SQutiL";
            this.radRibbonBar1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radRibbonBar1_KeyDown);
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.AccessibleDescription = "Document";
            this.ribbonTab1.AccessibleName = "Document";
            this.ribbonTab1.IsSelected = true;
            this.ribbonTab1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroup1,
            this.radRibbonBarGroup5,
            this.radRibbonBarGroup2,
            this.radRibbonBarGroup6,
            this.radRibbonBarGroup7});
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "Document";
            this.ribbonTab1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup1
            // 
            this.radRibbonBarGroup1.AccessibleDescription = "Project";
            this.radRibbonBarGroup1.AccessibleName = "Project";
            this.radRibbonBarGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup1});
            this.radRibbonBarGroup1.Name = "radRibbonBarGroup1";
            this.radRibbonBarGroup1.Text = "Project";
            this.radRibbonBarGroup1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup1
            // 
            this.radRibbonBarButtonGroup1.AccessibleDescription = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.AccessibleName = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnNew,
            this.btnOpen,
            this.btnSaveProject,
            this.btnProperties});
            this.radRibbonBarButtonGroup1.Name = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.Text = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnNew
            // 
            this.btnNew.AccessibleDescription = "New";
            this.btnNew.AccessibleName = "New";
            this.btnNew.AutoSize = true;
            this.btnNew.Image = global::SQutiLGUI.Properties.Resources.star_48;
            this.btnNew.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "New";
            this.btnNew.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNew.ToolTipText = "Create a new project";
            this.btnNew.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.AccessibleDescription = "Open";
            this.btnOpen.AccessibleName = "Open";
            this.btnOpen.Image = global::SQutiLGUI.Properties.Resources.file_48;
            this.btnOpen.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "Open";
            this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpen.ToolTipText = "Open a project";
            this.btnOpen.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSaveProject
            // 
            this.btnSaveProject.AccessibleDescription = "Save";
            this.btnSaveProject.AccessibleName = "Save";
            this.btnSaveProject.Enabled = false;
            this.btnSaveProject.Image = global::SQutiLGUI.Properties.Resources.diskette_48;
            this.btnSaveProject.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSaveProject.Name = "btnSaveProject";
            this.btnSaveProject.Text = "Save Project";
            this.btnSaveProject.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveProject.ToolTipText = "Save this project";
            this.btnSaveProject.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnSaveProject.Click += new System.EventHandler(this.btnSaveProject_Click);
            // 
            // btnProperties
            // 
            this.btnProperties.AccessibleDescription = "Properties";
            this.btnProperties.AccessibleName = "Properties";
            this.btnProperties.Enabled = false;
            this.btnProperties.Image = global::SQutiLGUI.Properties.Resources.sphere_48;
            this.btnProperties.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Text = "Properties";
            this.btnProperties.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnProperties.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnProperties.ToolTipText = "Project properties and settings";
            this.btnProperties.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // radRibbonBarGroup5
            // 
            this.radRibbonBarGroup5.AccessibleDescription = "DB";
            this.radRibbonBarGroup5.AccessibleName = "DB";
            this.radRibbonBarGroup5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup5});
            this.radRibbonBarGroup5.Name = "radRibbonBarGroup5";
            this.radRibbonBarGroup5.Text = "DB";
            this.radRibbonBarGroup5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup5
            // 
            this.radRibbonBarButtonGroup5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnSaveDB,
            this.btnSaveDBAll});
            this.radRibbonBarButtonGroup5.Name = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnSaveDB
            // 
            this.btnSaveDB.AccessibleDescription = "Write";
            this.btnSaveDB.AccessibleName = "Write";
            this.btnSaveDB.Enabled = false;
            this.btnSaveDB.Image = global::SQutiLGUI.Properties.Resources.database_save1;
            this.btnSaveDB.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSaveDB.Name = "btnSaveDB";
            this.btnSaveDB.Text = "Save to DB";
            this.btnSaveDB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveDB.ToolTipText = "Write current window to database";
            this.btnSaveDB.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnSaveDB.Click += new System.EventHandler(this.btnSaveDB_Click);
            // 
            // btnSaveDBAll
            // 
            this.btnSaveDBAll.AccessibleDescription = "Write All";
            this.btnSaveDBAll.AccessibleName = "Write All";
            this.btnSaveDBAll.Enabled = false;
            this.btnSaveDBAll.Image = global::SQutiLGUI.Properties.Resources.batch_process_save;
            this.btnSaveDBAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSaveDBAll.Name = "btnSaveDBAll";
            this.btnSaveDBAll.Text = "Save all to DB";
            this.btnSaveDBAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveDBAll.ToolTipText = "Write all changes to database";
            this.btnSaveDBAll.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnSaveDBAll.Click += new System.EventHandler(this.btnSaveDBAll_Click);
            // 
            // radRibbonBarGroup2
            // 
            this.radRibbonBarGroup2.AccessibleDescription = "Publish";
            this.radRibbonBarGroup2.AccessibleName = "Publish";
            this.radRibbonBarGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup2});
            this.radRibbonBarGroup2.Name = "radRibbonBarGroup2";
            this.radRibbonBarGroup2.Text = "Publish";
            this.radRibbonBarGroup2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup2
            // 
            this.radRibbonBarButtonGroup2.AccessibleDescription = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup2.AccessibleName = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnPublish});
            this.radRibbonBarButtonGroup2.Name = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup2.Text = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnPublish
            // 
            this.btnPublish.AccessibleDescription = "Publish";
            this.btnPublish.AccessibleName = "Publish";
            this.btnPublish.Enabled = false;
            this.btnPublish.Image = global::SQutiLGUI.Properties.Resources.book_48;
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.Text = "Publish";
            this.btnPublish.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPublish.ToolTipText = "Publish documentation";
            this.btnPublish.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // radRibbonBarGroup6
            // 
            this.radRibbonBarGroup6.AccessibleDescription = "Analyse";
            this.radRibbonBarGroup6.AccessibleName = "Analyse";
            this.radRibbonBarGroup6.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnIndexes,
            this.btnTableUse});
            this.radRibbonBarGroup6.Name = "radRibbonBarGroup6";
            this.radRibbonBarGroup6.Text = "Analyse";
            this.radRibbonBarGroup6.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnIndexes
            // 
            this.btnIndexes.AccessibleDescription = "Indexes";
            this.btnIndexes.AccessibleName = "Indexes";
            this.btnIndexes.Enabled = false;
            this.btnIndexes.Image = global::SQutiLGUI.Properties.Resources.data_management_48;
            this.btnIndexes.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.btnIndexes.Name = "btnIndexes";
            this.btnIndexes.Text = "Indexes";
            this.btnIndexes.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIndexes.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnIndexes.Click += new System.EventHandler(this.btnIndexes_Click);
            // 
            // btnTableUse
            // 
            this.btnTableUse.AccessibleDescription = "radButtonElement6";
            this.btnTableUse.AccessibleName = "radButtonElement6";
            this.btnTableUse.Enabled = false;
            this.btnTableUse.Image = global::SQutiLGUI.Properties.Resources.area_chart_48;
            this.btnTableUse.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.btnTableUse.Name = "btnTableUse";
            this.btnTableUse.Text = "Table Usage";
            this.btnTableUse.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTableUse.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnTableUse.Click += new System.EventHandler(this.btnTableUse_Click);
            // 
            // radRibbonBarGroup7
            // 
            this.radRibbonBarGroup7.AccessibleDescription = "Tools";
            this.radRibbonBarGroup7.AccessibleName = "Tools";
            this.radRibbonBarGroup7.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnSearchDB});
            this.radRibbonBarGroup7.Name = "radRibbonBarGroup7";
            this.radRibbonBarGroup7.Text = "Tools";
            this.radRibbonBarGroup7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnSearchDB
            // 
            this.btnSearchDB.AccessibleDescription = "Search DB";
            this.btnSearchDB.AccessibleName = "Search DB";
            this.btnSearchDB.Enabled = false;
            this.btnSearchDB.Image = global::SQutiLGUI.Properties.Resources.binoculars_48;
            this.btnSearchDB.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearchDB.Name = "btnSearchDB";
            this.btnSearchDB.Text = "Search DB";
            this.btnSearchDB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSearchDB.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnSearchDB.Click += new System.EventHandler(this.btnSearchDB_Click);
            // 
            // radButtonElement1
            // 
            this.radButtonElement1.AccessibleDescription = "About";
            this.radButtonElement1.AccessibleName = "About";
            this.radButtonElement1.Name = "radButtonElement1";
            this.radButtonElement1.StretchHorizontally = false;
            this.radButtonElement1.StretchVertically = false;
            this.radButtonElement1.Text = "About";
            this.radButtonElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radButtonElement1.Click += new System.EventHandler(this.radButtonElement1_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.AccessibleDescription = "Register";
            this.btnRegister.AccessibleName = "Register";
            this.btnRegister.Enabled = false;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.StretchHorizontally = false;
            this.btnRegister.StretchVertically = false;
            this.btnRegister.Text = "Register";
            this.btnRegister.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.AccessibleDescription = "Save &As";
            this.mnuSaveAs.AccessibleName = "Save &As";
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuSaveAs.Text = "Save &As";
            this.mnuSaveAs.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
            // 
            // mnuSave
            // 
            this.mnuSave.AccessibleDescription = "&Save";
            this.mnuSave.AccessibleName = "&Save";
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Text = "&Save";
            this.mnuSave.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // radMenuSeparatorItem1
            // 
            this.radMenuSeparatorItem1.AccessibleDescription = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.AccessibleName = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // mnuExit
            // 
            this.mnuExit.AccessibleDescription = "Exit";
            this.mnuExit.AccessibleName = "Exit";
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // radButtonElement4
            // 
            this.radButtonElement4.AccessibleDescription = "Publish";
            this.radButtonElement4.AccessibleName = "Publish";
            this.radButtonElement4.Enabled = false;
            this.radButtonElement4.Image = global::SQutiLGUI.Properties.Resources.book_48;
            this.radButtonElement4.Name = "radButtonElement4";
            this.radButtonElement4.Text = "Publish";
            this.radButtonElement4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement4.ToolTipText = "Publish documentation";
            this.radButtonElement4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuButtonItem1
            // 
            this.radMenuButtonItem1.AccessibleDescription = "Refresh";
            this.radMenuButtonItem1.AccessibleName = "Refresh";
            this.radMenuButtonItem1.ButtonElement.AccessibleDescription = "Refresh";
            this.radMenuButtonItem1.ButtonElement.AccessibleName = "Refresh";
            this.radMenuButtonItem1.Image = ((System.Drawing.Image)(resources.GetObject("radMenuButtonItem1.Image")));
            this.radMenuButtonItem1.Name = "radMenuButtonItem1";
            this.radMenuButtonItem1.Text = "Refresh";
            this.radMenuButtonItem1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuButtonItem2
            // 
            this.radMenuButtonItem2.AccessibleDescription = "Clear Filter";
            this.radMenuButtonItem2.AccessibleName = "Clear Filter";
            this.radMenuButtonItem2.ButtonElement.AccessibleDescription = "Clear Filter";
            this.radMenuButtonItem2.ButtonElement.AccessibleName = "Clear Filter";
            this.radMenuButtonItem2.Image = ((System.Drawing.Image)(resources.GetObject("radMenuButtonItem2.Image")));
            this.radMenuButtonItem2.Name = "radMenuButtonItem2";
            this.radMenuButtonItem2.Text = "Clear Filter";
            this.radMenuButtonItem2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 695);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radRibbonBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = null;
            this.Name = "frmMain";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "SQutiL";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            this.radStatusStrip1.ResumeLayout(false);
            this.radStatusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbProgressBar)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radDock1)).EndInit();
            this.radDock1.ResumeLayout(false);
            this.toolWindow1.ResumeLayout(false);
            this.toolWindow1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip2)).EndInit();
            this.toolTabStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadRibbonBar radRibbonBar1;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RibbonTab ribbonTab1;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup1;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup2;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup1;
        private Telerik.WinControls.UI.RadButtonElement btnNew;
        private Telerik.WinControls.UI.RadButtonElement btnOpen;
        private Telerik.WinControls.UI.RadButtonElement btnSaveProject;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup2;
        private Telerik.WinControls.UI.RadButtonElement btnPublish;
        private Telerik.WinControls.UI.RadButtonElement radButtonElement1;
        private Telerik.WinControls.UI.RadButtonElement btnRegister;
        private Telerik.WinControls.UI.RadMenuItem mnuExit;
        private Telerik.WinControls.UI.RadButtonElement btnProperties;
        private Telerik.WinControls.UI.Docking.RadDock radDock1;
        private Telerik.WinControls.UI.Docking.DocumentContainer documentContainer1;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip2;
        private Telerik.WinControls.UI.Docking.ToolWindow toolWindow1;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup4;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup4;
        private Telerik.WinControls.UI.RadLabelElement radLabelElement1;
        private Telerik.WinControls.UI.RadTreeView treeBrowser;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup5;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup5;
        private Telerik.WinControls.UI.RadButtonElement btnSaveDB;
        private Telerik.WinControls.UI.RadButtonElement btnSaveDBAll;
        private Telerik.WinControls.UI.RadMenuItem mnuSaveAs;
        private Telerik.WinControls.UI.RadMenuItem mnuSave;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadLabel lbProgressBar;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup6;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup3;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup3;
        private Telerik.WinControls.UI.RadButtonElement radButtonElement2;
        private Telerik.WinControls.UI.RadButtonElement radButtonElement3;
        private Telerik.WinControls.UI.RadButtonElement radButtonElement4;
        private Telerik.WinControls.UI.RadButtonElement btnIndexes;
        private Telerik.WinControls.UI.RadButtonElement btnTableUse;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup7;
        private Telerik.WinControls.UI.RadButtonElement btnSearchDB;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarLabel commandBarLabel1;
        private Telerik.WinControls.UI.CommandBarTextBox txtSearch;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem1;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem2;
        private Telerik.WinControls.UI.CommandBarSplitButton commandBarSplitButton1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
    }
}
