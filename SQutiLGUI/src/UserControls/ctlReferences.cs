/*
 * Fills a tree view with the database objects linked to one table, view or stored procedure, and
 * lets a double-click open the chosen object in the main form. Each public Load method stores the
 * project, clears the tree and then calls a fixed sequence of Get helpers. Each helper asks the
 * references access object that the factory builds from the project for one list, and adds one
 * top-level group node with a child per returned name. Procedure and function results are instead
 * sorted by their type code into shared groups through the New helpers, which find or create each
 * group node by its Name. Every child carries a short tag string that the double-click handler
 * maps to a navigation call on the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SQutiLib;
using System.Linq;

namespace SQutiLGUI.UserControls
{
    public partial class ctlReferences : UserControl
    {

        /// <summary>
        /// Read by every Get helper when it asks the factory for an access object, so each Load
        /// method assigns it before any helper runs.
        /// </summary>
        public DAL.Project project { get; set; }
        /// <summary>
        /// Assigned only by LoadTableReferences. The double-click handler passes it along with a
        /// trigger name, and trigger nodes are built only by that same loader.
        /// </summary>
        public DAL.Table table { get; set; }

        public ctlReferences()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Top-level groups appear in the order of the calls below: dependent tables, depended-on
        /// tables, views, procedure and function groups, then triggers. A helper whose query
        /// returns nothing adds no group, so the tree can end up empty.
        /// </summary>
        public void LoadTableReferences(DAL.Table table, DAL.Project project)
        {
            this.project = project;
            this.table = table;

            // Clearing is needed because the New helpers reuse any existing group with a matching
            // Name. Without it, a second load would append into the previous object's groups.
            treeReferences.Nodes.Clear();

            GetTablesIn(table.name);

            GetTablesOut(table.name);
            
            GetViews(table.name);

            GetProcs(table.name);

            GetTriggers(table.name);

            // Nodes[0] is whichever group was added first. For example, if a table has no table
            // dependencies, the first group is the views group. The guard avoids indexing into an
            // empty collection.
            if (treeReferences.Nodes.Count > 0)
            {
                treeReferences.Nodes[0].ExpandAll();
            }
            
        }

        /// <summary>
        /// Unlike the table loader, this leaves the table property unchanged, and an empty result
        /// leaves the tree blank.
        /// </summary>
        public void LoadViewReferences(string Viewname, DAL.Project project)
        {
            this.project = project;
            
            treeReferences.Nodes.Clear();

            GetTablesInView(Viewname);

            GetViewsInView(Viewname);

            // GetProcs is given the view name here, so the same procedure query serves both tables
            // and views.
            GetProcs(Viewname);

            if (treeReferences.Nodes.Count > 0)
            {
                treeReferences.Nodes[0].ExpandAll();
            }
        }

        /// <summary>
        /// This is the only loader that shows a placeholder when nothing is found. Callees and
        /// callers feed the same shared groups, so names from both directions are mixed under one
        /// Stored Procedures or function heading.
        /// </summary>
        public void LoadProcedureReferences(string ProcedureName, DAL.Project project)
        {
            this.project = project;

            treeReferences.Nodes.Clear();

            GetTablesInProcedure(ProcedureName);

            GetViewsInProcedure(ProcedureName);

            GetProcsInProcedure(ProcedureName);

            GetProcsThatUseProcedure(ProcedureName);

            if (treeReferences.Nodes.Count > 0)
            {
                treeReferences.Nodes[0].ExpandAll();
                // Returning here keeps the placeholder from being added beside real results.
                return;
            }

            // The placeholder has no Tag and sits at the top level, so the double-click handler
            // ignores it.
            treeReferences.Nodes.Add(new RadTreeNode("No references found"));
        }

        private void GetTablesOut(string TableName)
        {
            RadTreeNode ndTables = null;
            // The access object comes from the project, so this would fail if project were still
            // unset.
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            List<string> tables = selectedAccess.GetTablesOut(TableName);
            if (tables.Count > 0)
            {
                ndTables = new RadTreeNode("Tables on which " + TableName + " depends", false);
                treeReferences.Nodes.Add(ndTables);

                RadTreeNode ndChild;
                foreach (string tablename in tables)
                {
                    ndChild = new RadTreeNode(tablename);
                    ndChild.Tag = "T";
                    // Index 5 is the foreign_key image in the designer's list, while GetTablesIn
                    // uses 4 (primary_key). The icon therefore shows which direction of dependency
                    // a table belongs to.
                    ndChild.ImageIndex = 5;
                    ndTables.Nodes.Add(ndChild);
                }
                ndTables.ExpandAll();
            }
        }

        private void GetTablesIn(string TableName)
        {
            RadTreeNode ndTables = null;
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            // Both this and GetTablesOut tag their children "T", so double-clicking either kind
            // opens the table in the main form.
            List<string> tables = selectedAccess.GetTablesIn(TableName);
            if (tables.Count > 0)
            {
                ndTables = new RadTreeNode("Tables that depend on " + TableName, false);
                treeReferences.Nodes.Add(ndTables);

                RadTreeNode ndChild;
                foreach (string tablename in tables)
                {
                    ndChild = new RadTreeNode(tablename);
                    ndChild.Tag = "T";
                    ndChild.ImageIndex = 4;
                    ndTables.Nodes.Add(ndChild);
                }
                ndTables.ExpandAll();
            }
        }

        /// <summary>
        /// The parameter may hold a table or a view name. The dictionary maps each object name to
        /// its type code, and the code decides which group the name joins.
        /// </summary>
        private void GetProcs(string TableName)
        {
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            Dictionary<string, string> procs = selectedAccess.GetProcedures(TableName);
            
            RadTreeNode ndItem;
            // Example: for {fnA: scalar code, uspB: procedure code, uspC: extended procedure
            // code}, the tree gets a Scalar Functions group with fnA tagged SF and one Stored
            // Procedures group with uspB and uspC tagged P. Groups appear in the order their first
            // member is met.
            foreach (KeyValuePair<string,string> dict in procs)
            {
                ndItem = new RadTreeNode(dict.Key);

                // Type codes are compared as plain strings. A code that matches none of the
                // branches is skipped without any node.
                if (dict.Value == DAL.SQLServer.SysObjectTypes.INLINED_TABLE_FUNCTION)
                {
                    NewInlineTableFunction(dict.Key);
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.SCALAR_FUNCTION)
                {
                    NewScalarFunction(dict.Key); 
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.SQL_STORED_PROCEDURE)
                {
                    NewStoredProcedure(dict.Key); 
                }
                else if (dict.Value == "TF")
                {
                    NewTableFunction(dict.Key); 
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.EXTENDED_STORED_PROCEDURE)
                {
                    NewStoredProcedure(dict.Key); 
                }
            }
        }

        /// <summary>
        /// This is the find-or-create pattern shared by the four New helpers, which differ only in
        /// group Name, heading and child tag.
        /// </summary>
        private void NewInlineTableFunction(string name)
        {
            RadTreeNode ndItem, ndChild;
            string NodeName = "ndInlinedTableFunctions";
            // The group is identified by its Name, not its heading text. The First call in the
            // else branch relies on this check having found that Name among the top-level nodes.
            if (!treeReferences.Nodes.Contains(NodeName))
            {
                ndItem = new RadTreeNode("Inline Table Functions", false);
                ndItem.Name = NodeName;
                treeReferences.Nodes.Add(ndItem);
            }
            else
            {
                ndItem = treeReferences.Nodes.Where(x => x.Name == NodeName).First();
            }
            ndChild = new RadTreeNode(name);
            // Inline and multi-statement table functions both get tag TF, so a double-click routes
            // both through TableFunctionSelected.
            ndChild.Tag = "TF";
            ndChild.ImageIndex = 2;
            ndItem.Nodes.Add(ndChild);
            // The group is expanded again after every added child, so a group that was collapsed
            // earlier reopens.
            ndItem.ExpandAll();
        }

        private void NewTableFunction(string name)
        {
            RadTreeNode ndItem, ndChild;
            string NodeName = "ndTableFunctions";
            if (!treeReferences.Nodes.Contains(NodeName))
            {
                ndItem = new RadTreeNode("Table Functions", false);
                ndItem.Name = NodeName;
                treeReferences.Nodes.Add(ndItem);
            }
            else
            {
                ndItem = treeReferences.Nodes.Where(x => x.Name == NodeName).First();
            }
            ndChild = new RadTreeNode(name);
            ndChild.Tag = "TF";
            ndChild.ImageIndex = 2;
            ndItem.Nodes.Add(ndChild);
            ndItem.ExpandAll();
        }

        private void NewScalarFunction(string name)
        {
            RadTreeNode ndItem, ndChild;
            string NodeName = "ndScalarFunctions";
            if (!treeReferences.Nodes.Contains(NodeName))
            {
                ndItem = new RadTreeNode("Scalar Functions", false);
                ndItem.Name = NodeName;
                treeReferences.Nodes.Add(ndItem);
            }
            else
            {
                ndItem = treeReferences.Nodes.Where(x => x.Name == NodeName).First();
            }
            ndChild = new RadTreeNode(name);
            // SF is the tag the double-click handler maps to ScalarFunctionSelected.
            ndChild.Tag = "SF";
            ndChild.ImageIndex = 2;
            ndItem.Nodes.Add(ndChild);
            ndItem.ExpandAll();
        }

        private void NewStoredProcedure(string name)
        {
            RadTreeNode ndItem, ndChild;
            string NodeName = "ndStoredProcs";
            if (!treeReferences.Nodes.Contains(NodeName))
            {
                ndItem = new RadTreeNode("Stored Procedures", false);
                ndItem.Name = NodeName;
                treeReferences.Nodes.Add(ndItem);
            }
            else
            {
                ndItem = treeReferences.Nodes.Where(x => x.Name == NodeName).First();
            }
            ndChild = new RadTreeNode(name);
            // P routes a double-click to storedProcedureSelected, for extended procedures as well.
            ndChild.Tag = "P";
            ndChild.ImageIndex = 2;
            ndItem.Nodes.Add(ndChild);
            ndItem.ExpandAll();
        }

        private void GetViews(string TableName)
        {
            
            RadTreeNode ndViews = null;
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            // The heading below embeds the table name, unlike the view and procedure loaders,
            // whose headings are fixed text.
            List<string> views = selectedAccess.GetViewsThatUseTable(TableName);
            if (views.Count > 0)
            {
                ndViews = new RadTreeNode("Views that reference " + TableName, false);
                treeReferences.Nodes.Add(ndViews);

                RadTreeNode ndChild;
                foreach (string viewname in views)
                {
                    ndChild = new RadTreeNode(viewname);
                    ndChild.Tag = "V";
                    ndChild.ImageIndex = 1;
                    ndViews.Nodes.Add(ndChild);
                }
                ndViews.ExpandAll();
            }
        }

        private void GetTablesInView(string ViewName)
        {
            RadTreeNode ndTables = null;
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            List<string> tables = selectedAccess.GetTablesInView(ViewName);
            if (tables.Count > 0)
            {
                ndTables = new RadTreeNode("Tables referenced in view", false);
                treeReferences.Nodes.Add(ndTables);

                RadTreeNode ndChild;
                foreach (string tablename in tables)
                {
                    ndChild = new RadTreeNode(tablename);
                    ndChild.Tag = "T";
                    // Image 0 is the table_24 image. Tables found in views and procedures show
                    // this image instead of the key icons used by the table loader.
                    ndChild.ImageIndex = 0;
                    ndTables.Nodes.Add(ndChild);
                }
                ndTables.ExpandAll();
            }
        }

        private void GetViewsInView(string ViewName)
        {

            RadTreeNode ndViews = null;
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            // This query lists views used by the view; nothing in this loader lists views that use
            // it.
            List<string> views = selectedAccess.GetViewsInView(ViewName);
            if (views.Count > 0)
            {
                ndViews = new RadTreeNode("Views referenced in view", false);
                treeReferences.Nodes.Add(ndViews);

                RadTreeNode ndChild;
                foreach (string viewname in views)
                {
                    ndChild = new RadTreeNode(viewname);
                    ndChild.Tag = "V";
                    ndChild.ImageIndex = 1;
                    ndViews.Nodes.Add(ndChild);
                }
                ndViews.ExpandAll();
            }
        }

        private void GetTablesInProcedure(string ProcName)
        {

            RadTreeNode ndTables = null;
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            // Children are tagged T, so a table found in a procedure can be opened the same way as
            // one found from a table.
            List<string> tables = selectedAccess.GetTablesInProc(ProcName);
            if (tables.Count > 0)
            {
                ndTables = new RadTreeNode("Tables referenced in proc", false);
                treeReferences.Nodes.Add(ndTables);

                RadTreeNode ndChild;
                foreach (string tablename in tables)
                {
                    ndChild = new RadTreeNode(tablename);
                    ndChild.Tag = "T";
                    ndChild.ImageIndex = 0;
                    ndTables.Nodes.Add(ndChild);
                }
                ndTables.ExpandAll();
            }
        }

        private void GetViewsInProcedure(string ProcName)
        {

            RadTreeNode ndViews = null;
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            List<string> views = selectedAccess.GetViewsInProcedure(ProcName);
            if (views.Count > 0)
            {
                ndViews = new RadTreeNode("Views referenced in proc", false);
                treeReferences.Nodes.Add(ndViews);

                RadTreeNode ndChild;
                foreach (string viewname in views)
                {
                    ndChild = new RadTreeNode(viewname);
                    ndChild.Tag = "V";
                    ndChild.ImageIndex = 1;
                    ndViews.Nodes.Add(ndChild);
                }
                ndViews.ExpandAll();
            }
        }

        private void GetProcsInProcedure(string ProcName)
        {
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            // This gives the objects the procedure calls; GetProcsThatUseProcedure runs next and
            // adds its callers into the same groups.
            Dictionary<string, string> procs = selectedAccess.GetProcsInProcedure(ProcName);

            RadTreeNode ndItem;
            foreach (KeyValuePair<string, string> dict in procs)
            {
                ndItem = new RadTreeNode(dict.Key);

                if (dict.Value == DAL.SQLServer.SysObjectTypes.INLINED_TABLE_FUNCTION)
                {
                    NewInlineTableFunction(dict.Key);
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.SCALAR_FUNCTION)
                {
                    NewScalarFunction(dict.Key);
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.SQL_STORED_PROCEDURE)
                {
                    NewStoredProcedure(dict.Key);
                }
                else if (dict.Value == "TF")
                {
                    NewTableFunction(dict.Key);
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.EXTENDED_STORED_PROCEDURE)
                {
                    NewStoredProcedure(dict.Key);
                }
                
            }
        }

        private void GetProcsThatUseProcedure(string ProcName)
        {
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            // These are the callers. Because names are keyed per group node, a procedure that both
            // calls and is called by this one appears twice in its group.
            Dictionary<string, string> procs = selectedAccess.GetProcsThatUseProcedure(ProcName);

            RadTreeNode ndItem;
            foreach (KeyValuePair<string, string> dict in procs)
            {
                ndItem = new RadTreeNode(dict.Key);
                ndItem.ImageIndex = 2;
                if (dict.Value == DAL.SQLServer.SysObjectTypes.INLINED_TABLE_FUNCTION)
                {
                    NewInlineTableFunction(dict.Key);
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.SCALAR_FUNCTION)
                {
                    NewScalarFunction(dict.Key);
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.SQL_STORED_PROCEDURE)
                {
                    NewStoredProcedure(dict.Key);
                }
                else if (dict.Value == "TF")
                {
                    NewTableFunction(dict.Key);
                }
                else if (dict.Value == DAL.SQLServer.SysObjectTypes.EXTENDED_STORED_PROCEDURE)
                {
                    NewStoredProcedure(dict.Key);
                }

            }
        }

        /// <summary>
        /// Navigation runs only after a licence check passes, and only for tagged child nodes.
        /// </summary>
        private void treeReferences_DoubleClick(object sender, EventArgs e)
        {
            // The licence state is rebuilt from the saved settings on every double-click, so a
            // change to those settings takes effect on the next click.
            LicenceState ls = Licensing.licenceStatus(new AppSettings(Properties.Settings.Default.Email, Properties.Settings.Default.Licence, Properties.Settings.Default.ActivationCode));

            // Any result other than VALID shows a message and stops before the selected node is
            // read.
            if (ls.validationResult != LicenceValidationResult.VALID)
            {
                MessageBox.Show("Navigation only available in licenced version", "Unlicenced", MessageBoxButtons.OK);
                return;
            }
                        
            if (treeReferences.SelectedNode != null)
            {
                // Level 1 limits navigation to children of top-level groups. Group headings and
                // the placeholder are top-level nodes with no Tag, so they fall through without
                // action.
                if ((treeReferences.SelectedNode.Level == 1) && (treeReferences.SelectedNode.Tag !=null))
                {
                    // The tag chooses the main-form method, and the node text is passed as the
                    // object name.
                    switch (treeReferences.SelectedNode.Tag.ToString())
                    {
                        case "T":
                            Program.fMain.tableSelected(treeReferences.SelectedNode.Text);
                            break;
                        case "V":
                            Program.fMain.viewSelected(treeReferences.SelectedNode.Text);
                            break;
                        case "P":
                            Program.fMain.storedProcedureSelected(treeReferences.SelectedNode.Text);
                            break;
                        case "SF":
                            Program.fMain.ScalarFunctionSelected(treeReferences.SelectedNode.Text);
                            break;
                        case "AF":
                            Program.fMain.AggregateFunctionSelected(treeReferences.SelectedNode.Text);
                            break;
                        case "TF":
                            Program.fMain.TableFunctionSelected(treeReferences.SelectedNode.Text);
                            break;
                        // Trigger navigation also needs the owning table, taken from the table
                        // property set by LoadTableReferences.
                        case "TR":
                            Program.fMain.TriggerSelected(treeReferences.SelectedNode.Text, table);
                            break;
                        // Unknown tags are ignored, so a tagged node with a new code does nothing
                        // until a case is added here.
                        default:
                            break;
                    }
                }
            }

            
        }

        /// <summary>
        /// Only table loads call this, which is why trigger nodes always come with a table property
        /// from the same load.
        /// </summary>
        private void GetTriggers(string TableName)
        {

            RadTreeNode ndTriggers = null;
            DAL.IReferencesAccess selectedAccess = DAL.ReferencesAccessFactory.GetInstance(this.project);
            List<string> triggers = selectedAccess.GetTriggers(TableName);
            if (triggers.Count > 0)
            {
                ndTriggers = new RadTreeNode("Triggers", false);
                treeReferences.Nodes.Add(ndTriggers);

                RadTreeNode ndChild;
                foreach (string triggername in triggers)
                {
                    ndChild = new RadTreeNode(triggername);
                    ndChild.Tag = "TR";
                    // Index 6 is the trigger image, and the TR tag makes a double-click pass the
                    // current table with the trigger name.
                    ndChild.ImageIndex = 6;
                    ndTriggers.Nodes.Add(ndChild);
                }
                ndTriggers.ExpandAll();
            }
        }

        private void lblLicenced_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

    }
}
