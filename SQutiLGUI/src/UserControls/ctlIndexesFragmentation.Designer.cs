namespace SQutiLGUI.UserControls
{
    partial class ctlIndexesFragmentation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlIndexesFragmentation));
            this.gvIndexesFragmentation = new Telerik.WinControls.UI.RadGridView();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.btnDefrag = new Telerik.WinControls.UI.CommandBarButton();
            this.btnRebuild = new Telerik.WinControls.UI.CommandBarButton();
            this.btnRefresh = new Telerik.WinControls.UI.CommandBarButton();
            this.radCommandBar2 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement2 = new Telerik.WinControls.UI.CommandBarRowElement();
            ((System.ComponentModel.ISupportInitialize)(this.gvIndexesFragmentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIndexesFragmentation.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar2)).BeginInit();
            this.SuspendLayout();
            // 
            // gvIndexesFragmentation
            // 
            this.gvIndexesFragmentation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvIndexesFragmentation.Location = new System.Drawing.Point(0, 81);
            this.gvIndexesFragmentation.MasterTemplate.AllowAddNewRow = false;
            this.gvIndexesFragmentation.MasterTemplate.MultiSelect = true;
            this.gvIndexesFragmentation.Name = "gvIndexesFragmentation";
            this.gvIndexesFragmentation.ReadOnly = true;
            this.gvIndexesFragmentation.Size = new System.Drawing.Size(766, 413);
            this.gvIndexesFragmentation.TabIndex = 0;
            this.gvIndexesFragmentation.Text = "radGridView1";
            this.gvIndexesFragmentation.SelectionChanged += new System.EventHandler(this.gvIndexesFragmentation_SelectionChanged);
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
            this.commandBarStripElement1.DrawText = false;
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.btnDefrag,
            this.btnRebuild,
            this.btnRefresh});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnDefrag
            // 
            this.btnDefrag.AccessibleDescription = "Reorganise";
            this.btnDefrag.AccessibleName = "Reorganise";
            this.btnDefrag.DisplayName = "Reorganise";
            this.btnDefrag.DrawText = true;
            this.btnDefrag.Enabled = false;
            this.btnDefrag.Image = ((System.Drawing.Image)(resources.GetObject("btnDefrag.Image")));
            this.btnDefrag.Name = "btnDefrag";
            this.btnDefrag.ShowHorizontalLine = false;
            this.btnDefrag.StretchHorizontally = true;
            this.btnDefrag.Text = "Reorganise";
            this.btnDefrag.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDefrag.ToolTipText = "Reorganise selected indexes";
            this.btnDefrag.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnDefrag.Click += new System.EventHandler(this.commandBarButton1_Click);
            // 
            // btnRebuild
            // 
            this.btnRebuild.AccessibleDescription = "Rebuild";
            this.btnRebuild.AccessibleName = "Rebuild";
            this.btnRebuild.DisplayName = "Rebuild";
            this.btnRebuild.DrawText = true;
            this.btnRebuild.Enabled = false;
            this.btnRebuild.Image = ((System.Drawing.Image)(resources.GetObject("btnRebuild.Image")));
            this.btnRebuild.Name = "btnRebuild";
            this.btnRebuild.StretchHorizontally = true;
            this.btnRebuild.Text = "Rebuild";
            this.btnRebuild.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRebuild.ToolTipText = "Rebuild selected indexes";
            this.btnRebuild.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnRebuild.Click += new System.EventHandler(this.commandBarButton3_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleDescription = "Refresh";
            this.btnRefresh.AccessibleName = "Refresh";
            this.btnRefresh.DisplayName = "Refresh";
            this.btnRefresh.DrawText = true;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.StretchHorizontally = true;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRefresh.ToolTipText = "Refresh";
            this.btnRefresh.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // radCommandBar2
            // 
            this.radCommandBar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar2.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar2.Name = "radCommandBar2";
            this.radCommandBar2.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar2.Size = new System.Drawing.Size(766, 81);
            this.radCommandBar2.TabIndex = 6;
            this.radCommandBar2.Text = "radCommandBar2";
            // 
            // commandBarRowElement2
            // 
            this.commandBarRowElement2.MinSize = new System.Drawing.Size(25, 25);
            // 
            // ctlIndexesFragmentation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gvIndexesFragmentation);
            this.Controls.Add(this.radCommandBar2);
            this.Name = "ctlIndexesFragmentation";
            this.Size = new System.Drawing.Size(766, 494);
            ((System.ComponentModel.ISupportInitialize)(this.gvIndexesFragmentation.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIndexesFragmentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView gvIndexesFragmentation;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton btnDefrag;
        private Telerik.WinControls.UI.CommandBarButton btnRebuild;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar2;
        private Telerik.WinControls.UI.CommandBarButton btnRefresh;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement2;
    }
}
