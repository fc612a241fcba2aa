/*
 * Shows index fragmentation for the project's database in a read-only, multi-select grid and lets
 * the user send reorganise or rebuild work for the selected indexes to the main form. The
 * constructor builds one analyse-access object from the project's connection string; that object
 * fills the grid, is handed to each background task, and is used again by refresh. Selection
 * changes turn the two action buttons on or off, and each action button goes through
 * actionButtonClick, which gathers the selected index/table pairs, hands off the task, then
 * reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DAL;
using SQutiLGUI.BackgroundTasks;
using SQLServer = DAL.Classes.SQLServer;

namespace SQutiLGUI.UserControls
{
    public partial class ctlIndexesFragmentation : UserControl, IDBUpdatable
    {


        #region Attributes
        /// <summary>
        /// Created once in the constructor and shared by every grid load and every task this
        /// control starts.
        /// </summary>
        IAnalyseAccess analyseAccess;
            

        #endregion

        /// <summary>
        /// Queries the database during construction, so the grid is filled before the control is
        /// shown; the header and formatting steps after it need the result to have columns named
        /// AvgFragmentationInPercentage and PageCount.
        /// </summary>
        public ctlIndexesFragmentation(Project project)
        {
            InitializeComponent();
            commandBarStripElement1.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            analyseAccess = new SQLServer.AnalyseAccess(project.Connection.connectionString());
            gvIndexesFragmentation.DataSource = analyseAccess.GetIndexesFragmentation();
            this.gvIndexesFragmentation.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            // Cells with fragmentation above 0 get khaki and those above 30 a light red; a value
            // of 12 meets only the first rule, while 45 meets both.
            ConditionalFormattingObject obj1 = new ConditionalFormattingObject("AdviceToReorder", ConditionTypes.Greater, "0", "", false);
            obj1.CellBackColor = Color.Khaki;
            gvIndexesFragmentation.Columns["AvgFragmentationInPercentage"].ConditionalFormattingObjectList.Add(obj1);
            ConditionalFormattingObject obj2 = new ConditionalFormattingObject("AdviceToRebuild", ConditionTypes.Greater, "30", "", false);
            obj2.CellBackColor = Color.FromArgb(255, 128, 128);
            gvIndexesFragmentation.Columns["AvgFragmentationInPercentage"].ConditionalFormattingObjectList.Add(obj2);
            gvIndexesFragmentation.Columns["AvgFragmentationInPercentage"].HeaderText = "fragmentation %";
            gvIndexesFragmentation.Columns["PageCount"].HeaderText = "Pages";

            // Runs after the captions are set, so every column, renamed or not, gets a centred
            // header.
            foreach(GridViewDataColumn column in gvIndexesFragmentation.Columns)
            {
                column.HeaderTextAlignment = ContentAlignment.MiddleCenter;
            }
        }

        #region Formulari
        private void btnReorganise_Click(object sender, EventArgs e)
        {
            
        }

        private void btnRebuild_Click(object sender, EventArgs e)
        {

        }

        private void btnReorganiseAll_Click(object sender, EventArgs e)
        {

        }

        private void btnRebuilAll_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Needs the parent form to be a frmMain, since the cast fails otherwise. Buttons values
        /// with no case here skip the switch and only reload the grid.
        /// </summary>
        private void actionButtonClick(Buttons button)
        {

            switch(button)
            {
                case Buttons.Rebuild:
                    
                    ((frmMain)ParentForm).ExecuteBackgroundProcess(new SQutiLGUI.BackgroundTasks.Task(new ReBuildIndexes(analyseAccess, GetSelectedTableIndexes()), TaskActions.RebuildIndexes));
                    break;
                case Buttons.Reorganise:
                    ((frmMain)ParentForm).ExecuteBackgroundProcess(new SQutiLGUI.BackgroundTasks.Task(new ReOrganiseIndexes(analyseAccess, GetSelectedTableIndexes()), TaskActions.OrganiseIndexes));
                    break;
            }
            gvIndexesFragmentation.DataSource = analyseAccess.GetIndexesFragmentation();
        }

        /// <summary>
        /// Pairs index name with schema-qualified table name for every selected row, so two
        /// tables may have an index of the same name.
        /// </summary>
        private List<KeyValuePair<String,String>> GetSelectedTableIndexes()
        {
            List<KeyValuePair<String, String>> selectedTablesIndexes = new List<KeyValuePair<String, String>>();
            foreach (GridViewRowInfo row in gvIndexesFragmentation.Rows)
            {
                if (row.IsSelected)
                {
                    // Example: index IX_Orders_Date on table Orders in schema dbo becomes the pair
                    // (IX_Orders_Date, dbo.Orders).
                    selectedTablesIndexes.Add(new KeyValuePair<String, String>(row.Cells["Name"].Value.ToString(),row.Cells["Schema"].Value.ToString() + "." + row.Cells["Table"].Value.ToString()));
                }
            }
            return selectedTablesIndexes;

        }
        /// <summary>
        /// Walks every row, not only selected ones, and keeps each table name once, in order of
        /// first appearance. Matching is exact and case-sensitive, so Orders and orders are both
        /// kept, and the schema is ignored, so dbo.Orders and sales.Orders give one entry.
        /// </summary>
        private List<String> GetSelectedTableNames()
        {
            List<String> tableNames = new List<String>();
            foreach (GridViewRowInfo row in gvIndexesFragmentation.Rows)
            {
                if (!tableNames.Contains(row.Cells["Table"].Value.ToString()))
                {
                    tableNames.Add(row.Cells["Table"].Value.ToString());
                }
            }
            return tableNames;

        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            gvIndexesFragmentation.DataSource = analyseAccess.GetIndexesFragmentation();
        }

        private void commandBarButton1_Click(object sender, EventArgs e)
        {
            actionButtonClick(Buttons.Reorganise);
        }

        private void commandBarButton2_Click(object sender, EventArgs e)
        {
            actionButtonClick(Buttons.ReorganiseAll);
        }

        private void commandBarButton3_Click(object sender, EventArgs e)
        {
            actionButtonClick(Buttons.Rebuild);
        }

        private void commandBarButton4_Click(object sender, EventArgs e)
        {
            actionButtonClick(Buttons.RebuildAll);
        }
        #endregion

        private enum Buttons
        {
            Rebuild,
            RebuildAll,
            Reorganise,
            ReorganiseAll
        }

        private void gvIndexesFragmentation_SelectionChanged(object sender, EventArgs e)
        {
            SetButtons();
    }
        /// <summary>
        /// Refresh is not touched here and stays usable with nothing selected, while Reorganise and
        /// Rebuild start disabled and need at least one selected row.
        /// </summary>
        private void SetButtons()
        {
            if (gvIndexesFragmentation.SelectedRows.Count>0)
            {
                btnDefrag.Enabled = true;
                btnRebuild.Enabled = true;
            }
            else
            {
                btnDefrag.Enabled = false;
                btnRebuild.Enabled = false;
            }
        }



        #region IDBUpdatable Members
        public event EventHandler PropertyChanged;
        /// <summary>
        /// Always false, and save always succeeds, so a host checking for unsaved work never finds
        /// any in this view.
        /// </summary>
        public bool hasChanges
        {
            get { return false; }
        }

        public bool save()
        {
            return true;
        }
        #endregion

    }
}
