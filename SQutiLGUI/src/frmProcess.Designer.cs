namespace SQutiLGUI
{
    partial class frmProcess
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblAction = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAction
            // 
            this.lblAction.Location = new System.Drawing.Point(12, 12);
            this.lblAction.Size = new System.Drawing.Size(300, 20);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 38);
            this.progressBar1.Size = new System.Drawing.Size(300, 23);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 70);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmProcess
            // 
            this.ClientSize = new System.Drawing.Size(324, 105);
            this.ControlBox = false;
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmProcess";
            this.ShowInTaskbar = false;
            this.Text = "Working";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnCancel;
    }
}
