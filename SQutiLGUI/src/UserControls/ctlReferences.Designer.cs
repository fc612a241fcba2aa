namespace SQutiLGUI.UserControls
{
    partial class ctlReferences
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlReferences));
            this.treeReferences = new Telerik.WinControls.UI.RadTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeReferences)).BeginInit();
            this.SuspendLayout();
            // 
            // treeReferences
            // 
            this.treeReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeReferences.ImageList = this.imageList1;
            this.treeReferences.Location = new System.Drawing.Point(0, 0);
            this.treeReferences.Name = "treeReferences";
            this.treeReferences.Size = new System.Drawing.Size(300, 449);
            this.treeReferences.SpacingBetweenNodes = -1;
            this.treeReferences.TabIndex = 4;
            this.treeReferences.Text = "radTreeView1";
            this.treeReferences.DoubleClick += new System.EventHandler(this.treeReferences_DoubleClick);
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
            this.imageList1.Images.SetKeyName(6, "trigger.png");
            // 
            // ctlReferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeReferences);
            this.Name = "ctlReferences";
            this.Size = new System.Drawing.Size(300, 449);
            ((System.ComponentModel.ISupportInitialize)(this.treeReferences)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadTreeView treeReferences;
        private System.Windows.Forms.ImageList imageList1;
    }
}
