namespace SQutiLGUI.UserControls
{
    partial class ctlColumnsDocument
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gvColumns = new System.Windows.Forms.DataGridView();
            this.ctlReferences1 = new SQutiLGUI.UserControls.ctlReferences();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(900, 20);
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(900, 60);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.gvColumns);
            this.splitContainer1.Panel2.Controls.Add(this.ctlReferences1);
            this.splitContainer1.Size = new System.Drawing.Size(900, 520);
            this.splitContainer1.SplitterDistance = 640;
            // 
            // gvColumns
            // 
            this.gvColumns.AllowUserToAddRows = false;
            this.gvColumns.AllowUserToDeleteRows = false;
            this.gvColumns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gvColumns.Columns.Add("Name", "Name");
            this.gvColumns.Columns.Add("Type", "Type");
            this.gvColumns.Columns.Add("Length", "Length");
            this.gvColumns.Columns.Add("Precision", "Precision");
            this.gvColumns.Columns.Add("Scale", "Scale");
            this.gvColumns.Columns.Add("Nullable", "Nullable");
            this.gvColumns.Columns.Add("Identity", "Identity");
            this.gvColumns.Columns.Add("PrimaryKey", "Primary Key");
            this.gvColumns.Columns.Add("ForeignKey", "Foreign Key");
            this.gvColumns.Columns.Add("Default", "Default");
            this.gvColumns.Columns.Add("Description", "Description");
            this.gvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvColumns.Name = "gvColumns";
            // 
            // ctlReferences1
            // 
            this.ctlReferences1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlReferences1.Name = "ctlReferences1";
            // 
            // ctlColumnsDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblName);
            this.Name = "ctlColumnsDocument";
            this.Size = new System.Drawing.Size(900, 600);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView gvColumns;
        protected SQutiLGUI.UserControls.ctlReferences ctlReferences1;
    }
}
