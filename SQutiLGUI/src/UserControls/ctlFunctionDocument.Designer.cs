namespace SQutiLGUI.UserControls
{
    partial class ctlFunctionDocument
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
            this.txtDefinition = new System.Windows.Forms.TextBox();
            this.gvParameters = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gvParameters)).BeginInit();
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
            // txtDefinition
            // 
            this.txtDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDefinition.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtDefinition.Multiline = true;
            this.txtDefinition.Name = "txtDefinition";
            this.txtDefinition.ReadOnly = true;
            this.txtDefinition.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDefinition.WordWrap = false;
            // 
            // gvParameters
            // 
            this.gvParameters.AllowUserToAddRows = false;
            this.gvParameters.AllowUserToDeleteRows = false;
            this.gvParameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gvParameters.Columns.Add("Name", "Name");
            this.gvParameters.Columns.Add("Type", "Type");
            this.gvParameters.Columns.Add("Mode", "Mode");
            this.gvParameters.Columns.Add("Length", "Length");
            this.gvParameters.Columns.Add("Precision", "Precision");
            this.gvParameters.Columns.Add("Scale", "Scale");
            this.gvParameters.Columns.Add("Description", "Description");
            this.gvParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvParameters.Name = "gvParameters";
            this.gvParameters.Size = new System.Drawing.Size(900, 160);
            // 
            // ctlFunctionDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDefinition);
            this.Controls.Add(this.gvParameters);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblName);
            this.Name = "ctlFunctionDocument";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.gvParameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtDefinition;
        private System.Windows.Forms.DataGridView gvParameters;
    }
}
