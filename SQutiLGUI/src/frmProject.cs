/*
 * Fills the form's fields from a Project and its document preferences, lets the user fetch the
 * server's database names into the database list, and on OK builds a new Project from the fields.
 * The constructor falls back to default preferences when the project has none, while btnOK_Click
 * always writes a full set of preferences.
 */
using System;
using System.Windows.Forms;
using DAL;
using DAL.enums;
using DAL.Classes.SQLServer;

namespace SQutiLGUI
{
    /// <summary>
    /// Edits a project's connection and document preferences. OK puts an edited copy in project;
    /// Cancel leaves project as it was passed in.
    /// </summary>
    public partial class frmProject : Form
    {
        /// <summary>
        /// btnOK_Click replaces this with a new object rather than changing it in place, so the
        /// Project passed to the constructor keeps its old values; the edit is only in this field
        /// after OK.
        /// </summary>
        public Project project;

        public frmProject(Project project)
        {
            InitializeComponent();
            this.project = project;
            // A new project has no document preferences yet, so the defaults are shown.
            DocumentPreferences preferences = project.DocumentPreferences ?? new DocumentPreferences();

            txtName.Text = project.Name;
            txtServer.Text = project.Connection.server;
            // A null port is shown as 0, and btnOK_Click then stores that 0, so a project with no
            // port comes back with port 0.
            numPort.Value = project.Connection.port ?? 0;
            chkTrusted.Checked = project.Connection.trustedConnection;
            txtUser.Text = project.Connection.userid;
            txtPassword.Text = project.Connection.password;
            cboDatabase.Text = project.Connection.database;
            txtPropertyName.Text = project.PropertyName;

            txtTitle.Text = preferences.Title;
            txtAuthor.Text = preferences.Author;
            txtSubject.Text = preferences.Subject;
            txtFilePath.Text = preferences.DocumentFilePath;
            chkTableOfContents.Checked = preferences.IncludeTableOfContents;
            chkTables.Checked = preferences.IncludeTables;
            chkTableColumns.Checked = preferences.IncludeTableColumns;
            chkViews.Checked = preferences.IncludeViews;
            chkStoredProcedures.Checked = preferences.IncludeStoredProcedures;
            chkScalarFunctions.Checked = preferences.IncludeScalarFunctions;
            chkTableFunctions.Checked = preferences.IncludeTableFunctions;
            chkAggregateFunctions.Checked = preferences.IncludeAggregateFunctions;
        }

        /// <summary>
        /// Lists the server's databases to choose from. A port of 0 leaves the server's default.
        /// </summary>
        private void btnDatabases_Click(object sender, EventArgs e)
        {
            IDatabaseAccess databaseAccess = new DatabaseAccess();
            // A port of 0 becomes an empty string and any other value its digits, e.g. 1433 gives
            // "1433".
            string port = numPort.Value == 0 ? "" : numPort.Value.ToString();
            try
            {
                // A trusted connection ignores the user and password fields. On failure the list
                // keeps its previous contents and only the message is shown.
                cboDatabase.DataSource = chkTrusted.Checked ? databaseAccess.GetDatabasesTrustedConnection(txtServer.Text, port) : databaseAccess.GetDatabases(txtServer.Text, txtUser.Text, txtPassword.Text, port);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Databases", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Project copy = new Project();
            copy.Name = txtName.Text;
            copy.PropertyName = txtPropertyName.Text;
            // The form has no field for the file path, so it is kept from the passed project.
            copy.FilePath = project.FilePath;

            // The database type is always MSSQL, whatever the passed project had.
            copy.Connection.DbType = DatabaseTypes.MSSQL;
            copy.Connection.server = txtServer.Text;
            copy.Connection.port = (int)numPort.Value;
            copy.Connection.trustedConnection = chkTrusted.Checked;
            copy.Connection.userid = txtUser.Text;
            copy.Connection.password = txtPassword.Text;
            // Text rather than the selected item is used, so a name typed by hand is kept even if
            // it was never listed.
            copy.Connection.database = cboDatabase.Text;

            // A new object, so any preference without a control here gets the DocumentPreferences
            // default instead of the passed project's value.
            copy.DocumentPreferences = new DocumentPreferences();
            copy.DocumentPreferences.Title = txtTitle.Text;
            copy.DocumentPreferences.Author = txtAuthor.Text;
            copy.DocumentPreferences.Subject = txtSubject.Text;
            copy.DocumentPreferences.DocumentFilePath = txtFilePath.Text;
            copy.DocumentPreferences.IncludeTableOfContents = chkTableOfContents.Checked;
            copy.DocumentPreferences.IncludeTables = chkTables.Checked;
            copy.DocumentPreferences.IncludeTableColumns = chkTableColumns.Checked;
            copy.DocumentPreferences.IncludeViews = chkViews.Checked;
            copy.DocumentPreferences.IncludeStoredProcedures = chkStoredProcedures.Checked;
            copy.DocumentPreferences.IncludeScalarFunctions = chkScalarFunctions.Checked;
            copy.DocumentPreferences.IncludeTableFunctions = chkTableFunctions.Checked;
            copy.DocumentPreferences.IncludeAggregateFunctions = chkAggregateFunctions.Checked;
            project = copy;
        }
    }
}
