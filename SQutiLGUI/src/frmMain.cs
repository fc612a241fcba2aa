/*
 * Main ribbon window: it holds the current DAL.Project, fills treeBrowser with the database
 * objects read through per-kind access factories, and opens each double-clicked object as a
 * document tab in radDock1. Each tree node and each tab carries a string Tag made of a type prefix
 * plus the object name. Double-click dispatch reads that prefix to pick the right opener, and each
 * opener compares tab Tags with it to find a tab that is already open. Document controls that
 * implement IDBUpdatable raise PropertyChanged when edited, which turns on the save-to-database
 * buttons, and SaveDB or SaveAll then write the changes through the controls' own save methods.
 * Licence status is read again from Settings at several points; an unlicensed copy lists at most
 * ten tables and leaves the other object kinds disabled. Publishing runs as a background task with
 * a frmProcess progress window.
 */
using SQutiLib;
using DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Timers;
using System.Diagnostics;
using System.IO;

using SQutiLGUI.UserControls;

// docking
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI;

using SQutiLGUI.Properties;

using SQutiLGUI.BackgroundTasks;
using SQutiLib.XmlSerial;
using Task = SQutiLGUI.BackgroundTasks.Task;

namespace SQutiLGUI 
{
    public partial class frmMain : Telerik.WinControls.UI.RadRibbonForm
    {
        /// <summary>
        /// Holds the about box last shown; a new instance is created each time, both from
        /// checkLicence and from the About button.
        /// </summary>
        private frmAboutBox fAbout;
        /// <summary>
        /// Written only by SaveDB, which clears it and copies it to btnSaveDB.Enabled to turn that
        /// button off after a successful save.
        /// </summary>
        private bool _hasChanges;
        /// <summary>
        /// Becomes true once any open document reports changes. SaveDB recomputes it over all tabs,
        /// SaveAll sets it to the inverse of its success flag, and ClearGUI resets it.
        /// </summary>
        private bool _hasDBChanges;
        /// <summary>
        /// Kept as a field because openDialog_FileOK reads FileName from it after the dialog
        /// confirms.
        /// </summary>
        private OpenFileDialog openDialog;
        /// <summary>
        /// Background tasks that have been started and not yet finished: ExecuteBackgroundProcess
        /// adds them, bw_RunWorkerCompleted removes them, and CancelTask looks them up by action.
        /// </summary>
        private List<Task> Tasks;
        /// <summary>
        /// Progress window of the most recently started task; each ExecuteBackgroundProcess call
        /// replaces the reference, and the progress and completion handlers use whatever it holds
        /// at that moment.
        /// </summary>
        private frmProcess formProcess;

        #region constructor / dispose
        /// <summary>
        /// Null until a project is created or loaded, and null again after ClearGUI. Most methods
        /// below dereference it without a check; the designer disables the ribbon buttons that
        /// reach them until SetupGUI enables them.
        /// </summary>
        private DAL.Project project { get; set; }

        public frmMain()
        {
            // Under a debugger the stored settings are reset to their defaults at every start, so
            // licence values saved by an earlier run are cleared.
            if (System.Diagnostics.Debugger.IsAttached)
                Settings.Default.Reset();

            // Upgrade pulls settings forward from the previous application version; clearing the
            // flag and saving it means later starts skip this step.
            if (Settings.Default.RequireUpgrade)
            {
                //upgrade the settings to the current version.
                Settings.Default.Upgrade();
                Settings.Default.RequireUpgrade = false;
                Settings.Default.Save();
            }

            // Must run before DoubleBuffer and checkLicence, because both touch designer-created
            // controls (radDock1, documentContainer1, btnRegister).
            InitializeComponent();
            Tasks = new List<Task>();

            DoubleBuffer();
            checkLicence();

            // Lets frmMain_KeyDown see Ctrl+S before the focused child control handles it.
            this.KeyPreview = true;
        }

        /// <summary>
        /// Builds AppSettings from the stored email, licence and activation code and asks Licensing
        /// for the state. When the result is not VALID, the title is marked unlicensed, Register is
        /// shown and enabled, the about box is shown modally and the method returns early, so the
        /// plain title is not applied.
        /// </summary>
        private void checkLicence()
        {
            // check licence
            LicenceState licence = Licensing.licenceStatus(new AppSettings(Settings.Default.Email, Settings.Default.Licence, Settings.Default.ActivationCode));
            if (licence.validationResult != LicenceValidationResult.VALID)
            {
                this.Text = " SQutiL v" + Application.ProductVersion + " ** UNLICENSED ** Register for free trial!";
                btnRegister.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                btnRegister.Enabled = true;
                fAbout = new frmAboutBox();
                fAbout.ShowDialog();
                return;
            }
            // A valid licence with 14 or fewer days left still shows the about box as a reminder;
            // for example 14 days left shows it and 15 does not.
            if (licence.daysRemaining <= 14)
            {
                fAbout = new frmAboutBox();
                fAbout.ShowDialog();
            }
            this.Text = " SQutiL v" + Application.ProductVersion;
            btnRegister.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        }

        #endregion

        /// <summary>
        /// Public view of _hasDBChanges; SaveIfUnsaved reads it to decide whether to prompt.
        /// </summary>
        public bool hasDBChanges
        {
            get { return _hasDBChanges; }
            set { _hasDBChanges = value; }
        }

        /// <summary>
        /// Control.DoubleBuffered is protected, so reflection with NonPublic | Instance is used to
        /// switch it on for the dock and the document container.
        /// </summary>
        private void DoubleBuffer()
        {
            Type t = this.radDock1.GetType();
            var propertyInfo = t.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            propertyInfo.SetValue(this.radDock1, true, null);

            Type t2 = this.documentContainer1.GetType();
            var propertyInfo2 = t2.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            propertyInfo2.SetValue(this.documentContainer1, true, null);
        }

        /// <summary>
        /// Shared handler for every document's PropertyChanged. It only ever sets the dirty flag
        /// and enables both save buttons; clearing them is left to SaveDB, SaveAll and ClearGUI. A
        /// sender that fails either cast throws an exception that the empty catch discards, so such
        /// events change nothing.
        /// </summary>
        private void ctlDoc_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (((IDBUpdatable)(UserControl)sender).hasChanges)
                {
                    this._hasDBChanges = true;
                    btnSaveDB.Enabled = true;
                    btnSaveDBAll.Enabled = true;
                }
            }
            catch (Exception) { }
        }

        private void radLabelElement1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// About shows a modal about box, the same one checkLicence uses.
        /// </summary>
        private void radButtonElement1_Click(object sender, EventArgs e)
        {
            fAbout = new frmAboutBox();
            fAbout.ShowDialog();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        /// <summary>
        /// Opens frmProject on a fresh, empty Project. Only on OK is the current GUI cleared and
        /// the dialog's project adopted; on Cancel the loaded project and its tabs stay as they
        /// were.
        /// </summary>
        public void NewProject()
        {
            frmProject f = new frmProject(new DAL.Project());
            DialogResult dr = f.ShowDialog();
            if (dr == DialogResult.OK)
            {  
                // Must come before the assignment, because ClearGUI sets project to null.
                ClearGUI();
               
                project = f.project;
                SetupGUI();
                btnSaveProject.Enabled = true;
            }
            // The dialog's project has already been read, so the dialog can be disposed on both
            // the OK and the cancel path.
            f.Dispose();
        }

        /// <summary>
        /// Does nothing when no project is set. Otherwise it fills the browser, enables the
        /// project-level controls and shows "Name  server\database" in the status bar.
        /// </summary>
        private void SetupGUI()
        {
            if (project != null)
            {
                LoadBrowser();
                btnSaveProject.Enabled = true;
                treeBrowser.Enabled = true;
                radCommandBar1.Enabled = true;
                this.commandBarStripElement1.Enabled = true;
                radLabelElement1.Text = project.Name + "  " + project.Connection.server + "\\" + project.Connection.database;
                btnPublish.Enabled = true;
                btnProperties.Enabled = true;
                btnTableUse.Enabled = true;
                btnIndexes.Enabled = true;
                btnSearchDB.Enabled = true;

                // Licence is checked again here; when unlicensed, Search DB is turned back off and
                // the user is told the table list is capped.
                LicenceState licence = Licensing.licenceStatus(new AppSettings(Settings.Default.Email, Settings.Default.Licence, Settings.Default.ActivationCode));
                if (licence.validationResult != LicenceValidationResult.VALID)
                {
                    btnSearchDB.Enabled = false;
                    MessageBox.Show("View limited to 10 tables for unregistered product. Please register for 14 day free trial!", "Please register", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Tables are always reloaded. The other categories are reloaded and enabled only with a
        /// VALID licence; otherwise their category nodes are disabled.
        /// </summary>
        public void LoadBrowser()
        {
            LoadTables();
            LicenceState licence = Licensing.licenceStatus(new AppSettings(Settings.Default.Email, Settings.Default.Licence, Settings.Default.ActivationCode));
            if (licence.validationResult == LicenceValidationResult.VALID)
            {
                LoadViews();
                LoadStoredProcedures();
                LoadTableFunctions();
                LoadScalarFunctions();
                LoadAggregateFunctions();
                // Re-enabled here because an earlier unlicensed load may have disabled them.
                treeBrowser.Nodes["ndViews"].Enabled = true;
                treeBrowser.Nodes["ndStoredProcedures"].Enabled = true;
                treeBrowser.Nodes["ndFunctions"].Enabled = true;
            }
            else
            {
                treeBrowser.Nodes["ndViews"].Enabled = false;
                treeBrowser.Nodes["ndStoredProcedures"].Enabled = false;
                treeBrowser.Nodes["ndFunctions"].Enabled = false;
                treeBrowser.Nodes["ndFunctions"].Nodes["ndTableFunctions"].Enabled = false;
                treeBrowser.Nodes["ndFunctions"].Nodes["ndScalarFunctions"].Enabled = false;
                treeBrowser.Nodes["ndFunctions"].Nodes["ndAggregateFunctions"].Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the children of the Tables node with the tables returned for the project,
        /// passing the search box text as the filter, or null when the box is empty.
        /// </summary>
        public void LoadTables()
        {
            ITableAccess tableAccess = TableAccessFactory.GetInstance(project);
            List<Table> tables = tableAccess.GetTables(project.PropertyName, txtSearch.Text == "" ? null : txtSearch.Text);
            
            // Layout is suspended while the child list is cleared and refilled, so the tree is not
            // redrawn once for each added node.
            treeBrowser.SuspendLayout();
            treeBrowser.Nodes["ndTables"].Nodes.Clear();

            int count = 0;
            foreach (var table in tables)
            {
                count++;
                // Licence state is evaluated once per table. When it is not VALID, count reaches
                // 11 on the eleventh table and the loop breaks, so tables 1 to 10 are listed.
                LicenceState licence = Licensing.licenceStatus(new AppSettings(Settings.Default.Email, Settings.Default.Licence, Settings.Default.ActivationCode));
                if (licence.validationResult != LicenceValidationResult.VALID && count > 10)
                    break;

                RadTreeNode node = new RadTreeNode(table.name);
                // The "T" prefix lets treeBrowser_DoubleClick route the node to tableSelected
                // after removing the first character.
                node.Tag = "T" + table.name;
                // Image index 0 is the table icon in imageList1; views use 1, procedures 2 and
                // every kind of function 3.
                node.ImageIndex = 0;
                treeBrowser.Nodes["ndTables"].Nodes.Add(node);
            }
            treeBrowser.ResumeLayout();
        }

        /// <summary>
        /// Same pattern as LoadTables, for views: "V" tag, image 1, and no count limit, because
        /// LoadBrowser only calls it with a valid licence.
        /// </summary>
        public void LoadViews()
        {
            IViewAccess viewAccess = ViewAccessFactory.GetInstance(project);
            List<DAL.View> views = viewAccess.GetViews(project.PropertyName, txtSearch.Text == "" ? null : txtSearch.Text);

            treeBrowser.SuspendLayout();
            treeBrowser.Nodes["ndViews"].Nodes.Clear();

            foreach (var view in views)
            {
                RadTreeNode node = new RadTreeNode(view.name);
                node.Tag = "V" + view.name;
                node.ImageIndex = 1;
                treeBrowser.Nodes["ndViews"].Nodes.Add(node);
            }
            treeBrowser.ResumeLayout();
        }

        /// <summary>
        /// Stored procedures are tagged "P" in the tree; the tab opened for them uses the prefix
        /// "SP" instead.
        /// </summary>
        public void LoadStoredProcedures()
        {
            IStoredProcedureAccess storedProcedureAccess = StoredProcedureAccessFactory.GetInstance(project);
            List<StoredProcedure> storedProcedures = storedProcedureAccess.GetStoredProcedures(project.PropertyName, txtSearch.Text == "" ? null : txtSearch.Text);

            treeBrowser.SuspendLayout();
            treeBrowser.Nodes["ndStoredProcedures"].Nodes.Clear();

            foreach (var storedProcedure in storedProcedures)
            {
                RadTreeNode node = new RadTreeNode(storedProcedure.name);
                node.Tag = "P" + storedProcedure.name;
                node.ImageIndex = 2;
                treeBrowser.Nodes["ndStoredProcedures"].Nodes.Add(node);
            }
            treeBrowser.ResumeLayout();
        }

        /// <summary>
        /// Table functions sit two levels down, under Functions &gt; Table Functions, so their
        /// nodes are at level 2 and carry the two-letter prefix "TF".
        /// </summary>
        public void LoadTableFunctions()
        {
            IFunctionAccess tableFunctionAccess = TableFunctionAccessFactory.GetInstance(project);
            List<Function> tableFunctions = tableFunctionAccess.GetFunctions(project.PropertyName, txtSearch.Text == "" ? null : txtSearch.Text);

            treeBrowser.SuspendLayout();
            treeBrowser.Nodes["ndFunctions"].Nodes["ndTableFunctions"].Nodes.Clear();

            foreach (var function in tableFunctions)
            {
                RadTreeNode node = new RadTreeNode(function.name);
                node.Tag = "TF" + function.name;
                node.ImageIndex = 3;
                treeBrowser.Nodes["ndFunctions"].Nodes["ndTableFunctions"].Nodes.Add(node);
            }
            treeBrowser.ResumeLayout();
        }

        /// <summary>
        /// Scalar functions follow the same pattern with the prefix "SF" under the Scalar Functions
        /// node.
        /// </summary>
        public void LoadScalarFunctions()
        {
            IFunctionAccess scalarFunctionAccess = ScalarFunctionAccessFactory.GetInstance(project);
            List<Function> scalarFunctions = scalarFunctionAccess.GetFunctions(project.PropertyName, txtSearch.Text == "" ? null : txtSearch.Text);

            treeBrowser.SuspendLayout();
            treeBrowser.Nodes["ndFunctions"].Nodes["ndScalarFunctions"].Nodes.Clear();

            foreach (var function in scalarFunctions)
            {
                RadTreeNode node = new RadTreeNode(function.name);
                node.Tag = "SF" + function.name;
                node.ImageIndex = 3;
                treeBrowser.Nodes["ndFunctions"].Nodes["ndScalarFunctions"].Nodes.Add(node);
            }
            treeBrowser.ResumeLayout();
        }

        /// <summary>
        /// Aggregate functions are loaded and tagged "AF" even though the designer makes their
        /// category node invisible.
        /// </summary>
        public void LoadAggregateFunctions()
        {
            IFunctionAccess aggregateFunctionAccess = AggregateFunctionAccessFactory.GetInstance(project);
            List<Function> aggregateFunctions = aggregateFunctionAccess.GetFunctions(project.PropertyName, txtSearch.Text == "" ? null : txtSearch.Text);

            treeBrowser.SuspendLayout();
            treeBrowser.Nodes["ndFunctions"].Nodes["ndAggregateFunctions"].Nodes.Clear();

            foreach (var function in aggregateFunctions)
            {
                RadTreeNode node = new RadTreeNode(function.name);
                node.Tag = "AF" + function.name;
                node.ImageIndex = 3;
                treeBrowser.Nodes["ndFunctions"].Nodes["ndAggregateFunctions"].Nodes.Add(node);
            }
            treeBrowser.ResumeLayout();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        /// <summary>
        /// A new dialog is created on every call. Loading happens in the FileOk handler, so the
        /// result of ShowDialog is not used here.
        /// </summary>
        public void OpenProject()
        {
            openDialog = new OpenFileDialog();
            openDialog.FileOk += openDialog_FileOK;

            openDialog.Filter = "SQutiL Documents (*.squtil)|*.squtil|All files (*.*)|*.*";

            openDialog.ShowDialog();
        }

        public void openDialog_FileOK(object sender, EventArgs e)
        {
            // CheckFileExists is the dialog's option flag (true by default), so the dialog has
            // already verified the file before FileOk fires; an empty file name skips loading.
            if (openDialog.FileName != string.Empty && openDialog.CheckFileExists)
            {
                ClearGUI();
                LoadProject(openDialog.FileName);
            }
        }

        /// <summary>
        /// Reads the whole file as text and deserializes it as an XML project. FilePath is set
        /// afterwards so that SaveProject writes back to the same file without asking for a path.
        /// </summary>
        public void LoadProject(string filePath)
        {
            project = XmlSerialization.DeserializeFromXml<DAL.Project>(System.IO.File.ReadAllText(filePath));
            project.FilePath = filePath;
            
            SetupGUI();
        }

        /// <summary>
        /// Level 0 nodes are the category roots and are ignored. Level 1 holds tables, views and
        /// procedures, along with the function category nodes, which have no Tag and are skipped.
        /// Level 2 holds functions. The prefix is removed before dispatch, one character for T/V/P
        /// and two for SF/AF/TF; for example "SFGetTotal" opens "GetTotal".
        /// </summary>
        private void treeBrowser_DoubleClick(object sender, EventArgs e)
        {
            if (treeBrowser.SelectedNode == null)
                return;

            if (treeBrowser.SelectedNode.Level == 1 & treeBrowser.SelectedNode.Tag != null)
            {
                if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("T"))
                { tableSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(1)); }
                else if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("V"))
                { viewSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(1)); }
                else if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("P"))
                { storedProcedureSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(1)); }
                else if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("SF"))
                { ScalarFunctionSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(2)); }
                else if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("AF"))
                { AggregateFunctionSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(2)); }
                else if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("TF"))
                { TableFunctionSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(2)); }

            }

            // Function nodes reach this block; any other tag found at level 2 returns without
            // opening anything.
            if (treeBrowser.SelectedNode.Level == 2 & treeBrowser.SelectedNode.Tag != null)
            {
                if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("SF"))
                { ScalarFunctionSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(2)); }
                else if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("AF"))
                { AggregateFunctionSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(2)); }
                else if (treeBrowser.SelectedNode.Tag.ToString().StartsWith("TF"))
                { TableFunctionSelected(treeBrowser.SelectedNode.Tag.ToString().Substring(2)); }
                else { return; }
            }
        }

        private void radDock1_DockWindowClosing(object sender, DockWindowCancelEventArgs e)
        {
            // check changes and save
            HostWindow win = e.NewWindow as HostWindow;
            // Only documents implementing IDBUpdatable with pending changes ask first. Yes saves
            // and closes, or keeps the tab open when the save fails; No closes without saving, and
            // Cancel or any other result keeps the tab open.
            if (win != null && win.Content is IDBUpdatable && ((IDBUpdatable)win.Content).hasChanges)
            {
                DialogResult msg = MessageBox.Show("Save changes to " + win.Text +"?", "Current item has changes", MessageBoxButtons.YesNoCancel);
                switch (msg)
                {
                    case System.Windows.Forms.DialogResult.Yes: e.Cancel = !((IDBUpdatable)win.Content).save();
                        break;
                    case System.Windows.Forms.DialogResult.Cancel: e.Cancel = true;
                        break;
                    case System.Windows.Forms.DialogResult.No:
                        break;
                    default:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The table is read from the database before the open-tab check, so selecting a table that
        /// is already open still runs the query.
        /// </summary>
        public void tableSelected(string tableName)
        {
            ITableAccess tableAccess = TableAccessFactory.GetInstance(project);
            DAL.Table table = tableAccess.GetSingle(project.PropertyName,tableName);

            // is table open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                // Tabs are matched by Tag, "T" plus the table name; a match brings that tab
                // forward instead of creating a second one.
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "T" + table.name)
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlTableDocument doc = new ctlTableDocument(table, project);
            doc.Dock = DockStyle.Fill;
            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = table.name;
            host.Tag = "T" + table.name;
            host.Image = this.imageList1.Images[0];

            // Layout is suspended while the tab is added and selected, and resumed after the
            // change listener is attached.
            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host , DockPosition.Fill);
            // Selecting the new host makes it the active document, so the line below attaches the
            // listener to the control that was just created.
            host.Select();

            // listen to changes in the this control
            ((IDBUpdatable)this.radDock1.DocumentManager.ActiveDocument.Controls[0]).PropertyChanged += new EventHandler(ctlDoc_PropertyChanged);

            this.radDock1.ResumeLayout();
        }

        /// <summary>
        /// Mirrors tableSelected for views: "V" tag, ctlViewDocument content and image 1.
        /// </summary>
        public void viewSelected(string viewName)
        {
            IViewAccess viewAccess = ViewAccessFactory.GetInstance(project);
            DAL.View view = viewAccess.GetSingle(project.PropertyName, viewName);

            // is view open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "V" + view.name)
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlViewDocument doc = new ctlViewDocument(view, project);
            doc.Dock = DockStyle.Fill;
            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = view.name;
            host.Tag = "V" + view.name;
            host.Image = this.imageList1.Images[1];

            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            host.Select();

            // listen to changes in the this control
            ((IDBUpdatable)this.radDock1.DocumentManager.ActiveDocument.Controls[0]).PropertyChanged += new EventHandler(ctlDoc_PropertyChanged);
            this.radDock1.ResumeLayout();
        }

        public void storedProcedureSelected(string storedProcedureName)
        {
            IStoredProcedureAccess storedProcedureAccess = StoredProcedureAccessFactory.GetInstance(project);
            StoredProcedure storedProcedure = storedProcedureAccess.GetSingle(project.PropertyName, storedProcedureName);

            // is stored procedure open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                // Open tabs are tagged "SP" plus the name, unlike the "P" tree tag. The lookup
                // uses the name as passed in, while the new tab's Tag uses the name returned by
                // GetSingle.
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "SP" + storedProcedureName)
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlStoredProcedureDocument doc = new ctlStoredProcedureDocument(storedProcedure, project);
            doc.Dock = DockStyle.Fill;
            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = storedProcedure.name;
            host.Tag = "SP" + storedProcedure.name;
            host.Image = this.imageList1.Images[2];

            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            host.Select();

            // listen to changes in the this control
            ((IDBUpdatable)this.radDock1.DocumentManager.ActiveDocument.Controls[0]).PropertyChanged += new EventHandler(ctlDoc_PropertyChanged);

            this.radDock1.ResumeLayout();
        }

        /// <summary>
        /// Opens or brings forward a scalar function tab tagged "SF". The same ctlFunctionDocument
        /// class is used for all three kinds of function; only the access factory and the prefix
        /// differ.
        /// </summary>
        public void ScalarFunctionSelected(string functionName)
        {
            IFunctionAccess functionAccess = ScalarFunctionAccessFactory.GetInstance(project);
            DAL.Function function = functionAccess.GetSingle(project.PropertyName, functionName);

            // is function open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "SF" + functionName)
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlFunctionDocument doc = new ctlFunctionDocument(function, project);
            doc.Dock = DockStyle.Fill;
            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = function.name;
            host.Tag = "SF" + function.name;
            host.Image = this.imageList1.Images[3];
            // The host window's own PropertyChanged is also routed to ctlDoc_PropertyChanged,
            // which acts on it only when the sender casts to an IDBUpdatable UserControl.
            host.PropertyChanged +=ctlDoc_PropertyChanged;
            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            host.Select();

            // listen to changes in the this control
            ((IDBUpdatable)this.radDock1.DocumentManager.ActiveDocument.Controls[0]).PropertyChanged += new EventHandler(ctlDoc_PropertyChanged);

            this.radDock1.ResumeLayout();
        }

        /// <summary>
        /// Aggregate counterpart of ScalarFunctionSelected, with the "AF" prefix and
        /// AggregateFunctionAccessFactory.
        /// </summary>
        public void AggregateFunctionSelected(string functionName)
        {
            IFunctionAccess functionAccess = AggregateFunctionAccessFactory.GetInstance(project);
            DAL.Function function = functionAccess.GetSingle(project.PropertyName, functionName);

            // is function open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "AF" + functionName)
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlFunctionDocument doc = new ctlFunctionDocument(function, project);
            doc.Dock = DockStyle.Fill;
            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = function.name;
            host.Tag = "AF" + function.name;
            host.Image = this.imageList1.Images[3];
            host.PropertyChanged += ctlDoc_PropertyChanged;
            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            host.Select();

            // listen to changes in the this control
            ((IDBUpdatable)this.radDock1.DocumentManager.ActiveDocument.Controls[0]).PropertyChanged += new EventHandler(ctlDoc_PropertyChanged);

            this.radDock1.ResumeLayout();
        }

        /// <summary>
        /// Table-function counterpart of ScalarFunctionSelected, with the "TF" prefix and
        /// TableFunctionAccessFactory.
        /// </summary>
        public void TableFunctionSelected(string functionName)
        {
            IFunctionAccess functionAccess = TableFunctionAccessFactory.GetInstance(project);
            DAL.Function function = functionAccess.GetSingle(project.PropertyName, functionName);

            // is function open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "TF" + functionName)
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlFunctionDocument doc = new ctlFunctionDocument(function, project);
            doc.Dock = DockStyle.Fill;
            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = function.name;
            host.Tag = "TF" + function.name;
            host.Image = this.imageList1.Images[3];
            host.PropertyChanged += ctlDoc_PropertyChanged;

            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            host.Select();

            // listen to changes in the this control
            ((IDBUpdatable)this.radDock1.DocumentManager.ActiveDocument.Controls[0]).PropertyChanged += new EventHandler(ctlDoc_PropertyChanged);

            this.radDock1.ResumeLayout();
        }

        /// <summary>
        /// Trigger lookup goes through the owning table, so the caller passes it together with the
        /// name. The tab is tagged "TR" and reuses the table icon at image index 0.
        /// </summary>
        public void TriggerSelected(string triggerName, DAL.Table table)
        {
            ITriggerAccess triggerAccess = TriggerAccessFactory.GetInstance(project);
            DAL.Trigger trigger = triggerAccess.GetSingle(table, project.PropertyName, triggerName);

            // is trigger open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "TR" + trigger.name)
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlTriggerDocument doc = new ctlTriggerDocument(trigger, project);
            doc.Dock = DockStyle.Fill;
            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = trigger.name;
            host.Tag = "TR" + trigger.name;
            host.Image = this.imageList1.Images[0];

            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            host.Select();

            // listen to changes in the this control
            ((IDBUpdatable)this.radDock1.DocumentManager.ActiveDocument.Controls[0]).PropertyChanged += new EventHandler(ctlDoc_PropertyChanged);

            this.radDock1.ResumeLayout();
        }

        /// <summary>
        /// Writes only the project file. The notice is shown even when the path dialog inside
        /// SaveProject was cancelled and nothing was written.
        /// </summary>
        private void btnSaveProject_Click(object sender, EventArgs e)
        {
            SaveProject();
            MessageBox.Show("Only the project was saved. To save description changes hit \"Write\" or \"Write all\"", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Always asks for a new path, and saves only when the dialog is confirmed.
        /// </summary>
        public void SaveAs()
        {
            if (GetSavePath())
            {
                SaveProject();
            }
        }

        /// <summary>
        /// With no path yet it prompts first; if the prompt is cancelled FilePath stays empty and
        /// the check below skips writing.
        /// </summary>
        public void SaveProject()
        {
            if (project.FilePath == null || project.FilePath == "")
                GetSavePath();

            if (!string.IsNullOrEmpty(project.FilePath))
                XmlSerialization.SerializeToXml(project, project.FilePath);
        }

        /// <summary>
        /// Returns true and stores the chosen path on OK. AddExtension with DefaultExt appends
        /// ".squtil" when the typed name has no extension.
        /// </summary>
        public bool GetSavePath()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.AddExtension = true;
            dlg.DefaultExt = "squtil";
            dlg.Filter = "SQutiL Documents (*.squtil)|*.squtil";

            DialogResult dr = dlg.ShowDialog();
            if (dr == DialogResult.OK)
            {
                project.FilePath = dlg.FileName;
                return true;
            }
            else
                return false;
        }

        private void btnSaveDB_Click(object sender, EventArgs e)
        {
            SaveDB();
        }

        /// <summary>
        /// Works on the active tab only; its content is cast to IDBUpdatable, and its ToString
        /// result names the tab in the messages.
        /// </summary>
        private void SaveDB()
        {
            var name = ((IDBUpdatable)((HostWindow)this.radDock1.DocumentManager.ActiveDocument).Content).ToString();

            if (((IDBUpdatable)((HostWindow)this.radDock1.DocumentManager.ActiveDocument).Content).save())
            {
                // disable button
                this._hasChanges = false;
                btnSaveDB.Enabled = _hasChanges;
                // Other tabs may still be dirty, so the dirty flag is recomputed across all tabs,
                // and Save all is turned off only when none remain.
                _hasDBChanges = PendingNonSavedTabs();
                if (!_hasDBChanges)
                    btnSaveDBAll.Enabled = false;

                MessageBox.Show(name + " tab saved with success", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(name + " tab could not be saved.", "Save failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns true at the first tab whose content reports changes, and false when no tab does
        /// or no tabs are open.
        /// </summary>
        private bool PendingNonSavedTabs()
        {
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if (((IDBUpdatable)((HostWindow)this.radDock1.DocumentManager.DocumentArray[i]).Content).hasChanges)
                    return true;
            }
            return false;
        }

        private void btnSaveDBAll_Click(object sender, EventArgs e)
        {
            SaveAll();
        }

        /// <summary>
        /// Saves every dirty tab and carries on after a failure, so one failed save does not stop
        /// the rest. For example, with three tabs, two dirty and one of those failing to save,
        /// success ends false and both save buttons stay enabled.
        /// </summary>
        private void SaveAll()
        {
            bool success = true;
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if (((IDBUpdatable)((HostWindow)this.radDock1.DocumentManager.DocumentArray[i]).Content).hasChanges)
                {
                    if (!((IDBUpdatable)((HostWindow)this.radDock1.DocumentManager.DocumentArray[i]).Content).save())
                        success = false;
                }
            }

            // Both buttons and the flag follow overall success rather than the state of the active
            // tab.
            _hasDBChanges = !success;
            btnSaveDB.Enabled = !success;
            btnSaveDBAll.Enabled = !success;

            if (success)
                MessageBox.Show("All tabs saved with success.", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("One or more documents did not save correctly.", "Save erors", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Cancel keeps everything open; Yes, No and None (nothing to save) all go on to clear the
        /// GUI.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult dr = SaveIfUnsaved();
            if (dr != DialogResult.Cancel)
            {
                ClearGUI();
            }
        }

        /// <summary>
        /// Prompts only when some tab or the project has pending changes. Yes saves all tabs and
        /// then the project file; None means nothing was pending.
        /// </summary>
        private DialogResult SaveIfUnsaved()
        {
            if (hasDBChanges || project.HasChanges)
            {
                DialogResult dr = MessageBox.Show("You have unsved changes, do you want to save your changes before closing?", "Confirm close", MessageBoxButtons.YesNoCancel);
                switch (dr)
                {
                    case System.Windows.Forms.DialogResult.Yes: SaveAll(); SaveProject();
                        return DialogResult.Yes;
                    case System.Windows.Forms.DialogResult.Cancel: return DialogResult.Cancel;
                    case System.Windows.Forms.DialogResult.No: return DialogResult.No;
                }
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Resets the window to its "no project" state: project dropped, object lists emptied, all
        /// documents closed and the project-level buttons disabled.
        /// </summary>
        private void ClearGUI()
        {
            this.project = null;

            // clear all tabs
            treeBrowser.Nodes["ndTables"].Nodes.Clear();
            treeBrowser.Nodes["ndViews"].Nodes.Clear();
            treeBrowser.Nodes["ndStoredProcedures"].Nodes.Clear();
            treeBrowser.Nodes["ndFunctions"].Nodes["ndTableFunctions"].Nodes.Clear();
            treeBrowser.Nodes["ndFunctions"].Nodes["ndScalarFunctions"].Nodes.Clear();
            treeBrowser.Nodes["ndFunctions"].Nodes["ndAggregateFunctions"].Nodes.Clear();

            // clear all documents
            int docCount = this.radDock1.DocumentManager.DocumentArray.Length;
            // The count is taken before the loop and index 0 is closed each time, because
            // DocumentArray is read afresh after each Close and its first entry is then the next
            // open document.
            for (int i=0; i < docCount; i++)
                this.radDock1.DocumentManager.DocumentArray[0].Close();

            radLabelElement1.Text = "No Project Loaded";
            btnSaveProject.Enabled = false;
            btnSaveDB.Enabled = false;
            btnSaveDBAll.Enabled = false;
            btnPublish.Enabled = false;
            btnIndexes.Enabled = false;
            btnTableUse.Enabled = false;
            btnProperties.Enabled = false;

            this.project = null;
            this._hasDBChanges = false;
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads every category using the current search text.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadBrowser();
        }

        /// <summary>
        /// Saves the project file only; tab contents are not written to the database.
        /// </summary>
        private void mnuSave_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Save to DB follows the dirty state of whichever document becomes active. With no active
        /// document, or one that is not IDBUpdatable, the button keeps its previous state.
        /// </summary>
        private void radDock1_ActiveWindowChanged(object sender, DockWindowEventArgs e)
        {
            if (radDock1.DocumentManager.ActiveDocument != null && ((Telerik.WinControls.UI.Docking.HostWindow)radDock1.DocumentManager.ActiveDocument).Content is IDBUpdatable)
                btnSaveDB.Enabled = ((IDBUpdatable)((Telerik.WinControls.UI.Docking.HostWindow)radDock1.DocumentManager.ActiveDocument).Content).hasChanges;
        }

        /// <summary>
        /// Edits the current project in frmProject and keeps the returned project on OK. The
        /// browser and the status label are not refreshed here.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            frmProject f = new frmProject(project);
            if (f.ShowDialog() == DialogResult.OK)
            {
                project = f.project;
            }
        }

        /// <summary>
        /// Only one Indexes Fragmentation tab exists, identified by its Tag. After a new one is
        /// added, the second loop finds it again by Tag to select it.
        /// </summary>
        private void btnIndexes_Click(object sender, EventArgs e)
        {
            // is already open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "Indexes Fragmentation")
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlIndexesFragmentation doc = new ctlIndexesFragmentation(project);
            doc.Dock = DockStyle.Fill;

            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = "Indexes Fragmentation";
            host.Tag = "Indexes Fragmentation";
                        
            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            this.radDock1.ResumeLayout();

            host.Image = this.imageList1.Images[8];

            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "Indexes Fragmentation")
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }
        }

        /// <summary>
        /// The save dialog starts at the project's stored PDF path. On OK the new path is written
        /// back to the project's document preferences before PDF generation is started in the
        /// background.
        /// </summary>
        private void btnPublish_Click(object sender, EventArgs e)
        {
            // define path
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.FileName = project.DocumentPreferences.DocumentFilePath;
            saveDialog.Filter = "PDF Documents (*.pdf)|*.pdf|All files (*.*)|*.*";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                project.DocumentPreferences.DocumentFilePath = saveDialog.FileName;

                ExecuteBackgroundProcess(new BackgroundTasks.Task(new GeneratePDF(project), TaskActions.GeneratePDF));
            }
        }

        /// <summary>
        /// Same single-tab pattern as btnIndexes_Click, using the "Space Used" tag and image 7.
        /// </summary>
        private void btnTableUse_Click(object sender, EventArgs e)
        {
            // is already open?
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "Space Used")
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlTableSpaceUsage doc = new ctlTableSpaceUsage(project);
            doc.Dock = DockStyle.Fill;

            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = "Space Used";
            host.Tag = "Space Used";

            host.Image = this.imageList1.Images[7];

            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            this.radDock1.ResumeLayout();

            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "Space Used")
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }
        }

        /// <summary>
        /// checkLicence is rerun after the serial dialog closes, which updates the title and the
        /// Register button. The browser is not reloaded, so the table limit stays until the next
        /// LoadBrowser.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // enter licence keys
            frmSerial f = new frmSerial();
            f.ShowDialog();

            checkLicence();
        }

        /// <summary>
        /// Runs on the worker thread. The sender is the task itself, and the event args are passed
        /// through so the task can report cancellation or a result.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Task task = sender as Task;

            // kick of worker thread
            task.Execute(e);
        }

        /// <summary>
        /// Runs once the work ends. It closes the progress window first, then reports the outcome
        /// by action name, checking Cancelled before Error, and finally drops the task from Tasks.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Let us just close the window 
            formProcess.Close();



            Task task = sender as Task;

            // check errors
            if (e.Cancelled)
            {
                MessageBox.Show(Enum.GetName(typeof(TaskActions), task.Action) + " was Cancelled", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (e.Error != null)
            {
                MessageBox.Show("Error executing: " + Enum.GetName(typeof(TaskActions), task.Action), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(Enum.GetName(typeof(TaskActions), task.Action) + " executed with success", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            Tasks.Remove(task);
        }

        /// <summary>
        /// Forwards the worker's percentage to the current progress window.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            formProcess.SetProgressBar(e.ProgressPercentage);
        }

        /// <summary>
        /// Registers the task, shows a modeless progress window owned by this form, attaches the
        /// handlers and starts the worker. The handlers are attached before RunWorkerAsync so no
        /// progress or completion event is missed.
        /// </summary>
        public void ExecuteBackgroundProcess(Task task)
        {
            Tasks.Add(task);

            // display loading screen
            formProcess = new frmProcess(task.Action, this);
            formProcess.StartPosition = FormStartPosition.Manual;  //forced
            formProcess.Show(this);         //forced

            // setup task
            task.WorkerReportsProgress = true;
            task.WorkerSupportsCancellation = true;
            task.DoWork += bw_DoWork;
            task.ProgressChanged += bw_ProgressChanged;
            task.RunWorkerCompleted += bw_RunWorkerCompleted;

            // A task that is already running is not started again; its handlers have still been
            // attached once more above.
            if (!task.IsBusy)
            {
                task.RunWorkerAsync();
                lbProgressBar.Text = Enum.GetName(typeof(TaskActions), task.Action) + " -> Started!";
            }
        }

        /// <summary>
        /// Looks up the first tracked task with this action. First throws when no such task is in
        /// Tasks, for example after it has completed and been removed.
        /// </summary>
        public void CancelTask(TaskActions action)
        {
            // get task

            Task task = Tasks.Where(x => x.Action == action).First();

            if (task.WorkerSupportsCancellation)
            {
                // CancelAsync only requests cancellation; the task's own work has to observe it
                // before Cancelled is reported on completion.
                task.CancelAsync();
            }
        }
        #region Tree Browser

        /// <summary>
        /// The split button's main part reloads the browser with the current search text.
        /// </summary>
        private void commandBarSplitButton1_Click(object sender, EventArgs e)
        {
            LoadBrowser();
        }

        /// <summary>
        /// Clear Filter empties the search box, so the reload lists every object the licence
        /// allows.
        /// </summary>
        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            LoadBrowser();
        }
        #endregion

        /// <summary>
        /// Only one Search tab exists, identified by its Tag; ctlSearch receives this form as well
        /// as the project.
        /// </summary>
        private void btnSearchDB_Click(object sender, EventArgs e)
        {
            // opentab
            for (int i = 0; i < radDock1.DocumentManager.DocumentArray.Length; i++)
            {
                if ((string)radDock1.DocumentManager.DocumentArray[i].Tag == "Search")
                {
                    radDock1.DocumentManager.DocumentArray[i].Select();
                    return;
                }
            }

            // create tab
            UserControls.ctlSearch doc = new ctlSearch(project, this);
            doc.Dock = DockStyle.Fill;

            HostWindow host = new HostWindow(doc, DockType.Document);
            host.Text = "Search";
            host.Tag = "Search";

            host.Image = this.imageList1.Images[6];

            this.radDock1.SuspendLayout();
            this.radDock1.AddDocument(host, DockPosition.Fill);
            host.Select();
            this.radDock1.ResumeLayout();
        }

        private void btnClearProcCache_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter applies the search text by reloading the browser; all other keys are ignored.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            LoadBrowser();
        }

        private void radRibbonBar1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Ctrl+S saves the active tab and Ctrl+Shift+S saves all tabs, each only while the
        /// matching button is enabled. The key press is suppressed for any Ctrl+S, even when
        /// nothing is saved.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                if (e.Shift)
                {
                    if (btnSaveDBAll.Enabled)
                        SaveAll();
                }
                else
                {
                    if (btnSaveDB.Enabled)
                        SaveDB();
                }
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Letter type-ahead: A to Z (key values 65 to 90) jumps to the next node whose text starts
        /// with that letter; Enum.GetName turns, for example, Keys.K into "K".
        /// </summary>
        private void treeBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            int ltr = e.KeyValue;

            if (ltr < (int)Keys.A || ltr > (int)Keys.Z)
                return;

            string str = Enum.GetName(typeof(global::System.Windows.Forms.Keys), e.KeyCode);

            RadTreeNode node = treeBrowser.SelectedNode;
            RadTreeNode foundNode = new RadTreeNode();
            if (node == null)
                return;

            // The search starts just after the selected node in display order: its first child,
            // else its next sibling, else its parent's next sibling, else the first root, wrapping
            // round.
            if (node.Nodes.Count > 0)
            {
                foundNode = GetNextNode(node, node.Nodes[0], str);
            }
            else
            {
                if (node.NextNode != null)
                    foundNode = GetNextNode(node, node.NextNode, str);
                else
                {
                    if (node.Parent.NextNode != null)
                        foundNode = GetNextNode(node, node.Parent.NextNode, str);
                    else
                        foundNode = GetNextNode(node, GetFirstNode(node), str);
                }
            }
            // A null result means the walk came back to the starting node without a match, so the
            // selection stays where it was.
            if (foundNode != null)
                foundNode.Selected = true;
        }

        /// <summary>
        /// Recursive walk in display order that wraps round through GetFirstNode. It returns the
        /// first node whose text starts with str, ignoring case, or null on reaching initialnode
        /// again. Category nodes such as "Stored Procedures" are tested too, so pressing S can land
        /// on a category. Each node visited adds one level of recursion.
        /// </summary>
        private RadTreeNode GetNextNode(RadTreeNode initialnode, RadTreeNode node, string str)
        {
            if (node == initialnode)
                return null;

            if (node.Text.ToLower().StartsWith(str.ToLower()))
            {
                return node;
            }
            else
            {
                if (node.Nodes.Count > 0)
                {
                    return GetNextNode(initialnode, node.Nodes[0], str);
                }
                else
                {
                    if (node.NextNode != null)
                        return GetNextNode(initialnode, node.NextNode, str);
                    else
                    {
                        if (node.Parent.NextNode != null)
                            return GetNextNode(initialnode, node.Parent.NextNode, str);
                        else
                            return GetNextNode(initialnode, GetFirstNode(node), str);
                    }
                }
            }
        }

        /// <summary>
        /// Climbs to the root through the parents, then steps back through the previous siblings,
        /// returning the first top-level node of the tree.
        /// </summary>
        private RadTreeNode GetFirstNode(RadTreeNode node)
        {
            if (node.Parent != null)
                return GetFirstNode(node.Parent);
            else if (node.PrevNode != null)
                return GetFirstNode(node.PrevNode);
            else
                return node;
        }
    }
}
