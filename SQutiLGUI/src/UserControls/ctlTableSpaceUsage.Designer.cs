namespace SQutiLGUI.UserControls
{
    partial class ctlTableSpaceUsage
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
            Telerik.WinControls.UI.CartesianArea cartesianArea1 = new Telerik.WinControls.UI.CartesianArea();
            this.cvSpaceUsed = new Telerik.WinControls.UI.RadChartView();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radSpinTableSize = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.cvSpaceUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinTableSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // cvSpaceUsed
            // 
            this.cvSpaceUsed.AreaDesign = cartesianArea1;
            this.cvSpaceUsed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cvSpaceUsed.Location = new System.Drawing.Point(0, 34);
            this.cvSpaceUsed.Name = "cvSpaceUsed";
            this.cvSpaceUsed.ShowGrid = false;
            this.cvSpaceUsed.Size = new System.Drawing.Size(759, 622);
            this.cvSpaceUsed.TabIndex = 1;
            this.cvSpaceUsed.Text = "radChartView1";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radButton1);
            this.radPanel1.Controls.Add(this.radLabel2);
            this.radPanel1.Controls.Add(this.radLabel1);
            this.radPanel1.Controls.Add(this.radSpinTableSize);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(759, 34);
            this.radPanel1.TabIndex = 2;
            // 
            // radSpinTableSize
            // 
            this.radSpinTableSize.Location = new System.Drawing.Point(165, 5);
            this.radSpinTableSize.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.radSpinTableSize.Name = "radSpinTableSize";
            this.radSpinTableSize.Size = new System.Drawing.Size(100, 20);
            this.radSpinTableSize.TabIndex = 0;
            this.radSpinTableSize.TabStop = false;
            this.radSpinTableSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(4, 6);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(155, 18);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Minimum table size to display";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(271, 6);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(23, 18);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.Text = "MB";
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(300, 3);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(91, 24);
            this.radButton1.TabIndex = 3;
            this.radButton1.Text = "Refresh";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // ctlTableSpaceUsage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cvSpaceUsed);
            this.Controls.Add(this.radPanel1);
            this.Name = "ctlTableSpaceUsage";
            this.Size = new System.Drawing.Size(759, 656);
            this.Load += new System.EventHandler(this.ctlTableSpaceUsage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cvSpaceUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinTableSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadChartView cvSpaceUsed;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadSpinEditor radSpinTableSize;
    }
}
