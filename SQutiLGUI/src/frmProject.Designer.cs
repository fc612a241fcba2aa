using System.Windows.Forms;

namespace SQutiLGUI
{
    partial class frmProject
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
            this.tlpFields = new TableLayoutPanel();
            this.txtName = new TextBox();
            this.txtServer = new TextBox();
            this.numPort = new NumericUpDown();
            this.chkTrusted = new CheckBox();
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.cboDatabase = new ComboBox();
            this.btnDatabases = new Button();
            this.txtPropertyName = new TextBox();
            this.txtTitle = new TextBox();
            this.txtAuthor = new TextBox();
            this.txtSubject = new TextBox();
            this.txtFilePath = new TextBox();
            this.chkTableOfContents = new CheckBox();
            this.chkTables = new CheckBox();
            this.chkTableColumns = new CheckBox();
            this.chkViews = new CheckBox();
            this.chkStoredProcedures = new CheckBox();
            this.chkScalarFunctions = new CheckBox();
            this.chkTableFunctions = new CheckBox();
            this.chkAggregateFunctions = new CheckBox();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.tlpFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFields: a label and its field on each row
            // 
            this.tlpFields.AutoSize = true;
            this.tlpFields.ColumnCount = 2;
            this.tlpFields.Padding = new Padding(8);
            AddRow("Name", this.txtName);
            AddRow("Server", this.txtServer);
            AddRow("Port (0: default)", this.numPort);
            AddRow("", this.chkTrusted);
            AddRow("User", this.txtUser);
            AddRow("Password", this.txtPassword);
            AddRow("Database", this.cboDatabase);
            AddRow("", this.btnDatabases);
            AddRow("Description property", this.txtPropertyName);
            AddRow("Document title", this.txtTitle);
            AddRow("Author", this.txtAuthor);
            AddRow("Subject", this.txtSubject);
            AddRow("PDF file", this.txtFilePath);
            AddRow(this.chkTableOfContents, this.chkTables);
            AddRow(this.chkTableColumns, this.chkViews);
            AddRow(this.chkStoredProcedures, this.chkScalarFunctions);
            AddRow(this.chkTableFunctions, this.chkAggregateFunctions);
            AddRow("", this.pnlButtons);
            this.numPort.Maximum = 65535;
            this.chkTrusted.Text = "Trusted connection";
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnDatabases.Text = "List databases";
            this.btnDatabases.Click += new System.EventHandler(this.btnDatabases_Click);
            this.chkTableOfContents.Text = "Table of contents";
            this.chkTables.Text = "Tables";
            this.chkTableColumns.Text = "Table columns";
            this.chkViews.Text = "Views";
            this.chkStoredProcedures.Text = "Stored procedures";
            this.chkScalarFunctions.Text = "Scalar functions";
            this.chkTableFunctions.Text = "Table functions";
            this.chkAggregateFunctions.Text = "Aggregate functions";
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Text = "Cancel";
            // 
            // frmProject
            // 
            this.AcceptButton = this.btnOK;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tlpFields);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProject";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Project";
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.tlpFields.ResumeLayout(false);
            this.tlpFields.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void AddRow(string label, Control field)
        {
            field.Width = 250;
            this.tlpFields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            this.tlpFields.Controls.Add(field);
        }

        private void AddRow(CheckBox left, CheckBox right)
        {
            left.AutoSize = right.AutoSize = true;
            this.tlpFields.Controls.Add(left);
            this.tlpFields.Controls.Add(right);
        }

        #endregion

        private TableLayoutPanel tlpFields;
        private TextBox txtName;
        private TextBox txtServer;
        private NumericUpDown numPort;
        private CheckBox chkTrusted;
        private TextBox txtUser;
        private TextBox txtPassword;
        private ComboBox cboDatabase;
        private Button btnDatabases;
        private TextBox txtPropertyName;
        private TextBox txtTitle;
        private TextBox txtAuthor;
        private TextBox txtSubject;
        private TextBox txtFilePath;
        private CheckBox chkTableOfContents;
        private CheckBox chkTables;
        private CheckBox chkTableColumns;
        private CheckBox chkViews;
        private CheckBox chkStoredProcedures;
        private CheckBox chkScalarFunctions;
        private CheckBox chkTableFunctions;
        private CheckBox chkAggregateFunctions;
        private FlowLayoutPanel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
    }
}
