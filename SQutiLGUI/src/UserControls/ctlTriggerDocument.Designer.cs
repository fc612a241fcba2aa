namespace SQutiLGUI.UserControls
{
    partial class ctlTriggerDocument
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
            this.chkDisabled = new System.Windows.Forms.CheckBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.gvEvents = new System.Windows.Forms.DataGridView();
            this.txtDefinition = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gvEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(900, 20);
            // 
            // chkDisabled
            // 
            this.chkDisabled.AutoCheck = false;
            this.chkDisabled.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Size = new System.Drawing.Size(900, 20);
            this.chkDisabled.Text = "Disabled";
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(900, 60);
            // 
            // gvEvents
            // 
            this.gvEvents.AllowUserToAddRows = false;
            this.gvEvents.AllowUserToDeleteRows = false;
            this.gvEvents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvEvents.Columns.Add("Event", "Event");
            this.gvEvents.Columns.Add("First", "First");
            this.gvEvents.Columns.Add("Last", "Last");
            this.gvEvents.Columns.Add("InsteadOf", "Instead Of");
            this.gvEvents.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvEvents.Name = "gvEvents";
            this.gvEvents.ReadOnly = true;
            this.gvEvents.Size = new System.Drawing.Size(900, 110);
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
            // ctlTriggerDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDefinition);
            this.Controls.Add(this.gvEvents);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.chkDisabled);
            this.Controls.Add(this.lblName);
            this.Name = "ctlTriggerDocument";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.gvEvents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox chkDisabled;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.DataGridView gvEvents;
        private System.Windows.Forms.TextBox txtDefinition;
    }
}
