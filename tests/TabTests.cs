/*
 * Drives frmMain inside GuiSession.Run on the sample database, opening each object tab and the
 * search tab through frmMain's own methods and handlers. Each test first loads a freshly saved
 * .squtil project, then finds controls by name in the active tab and reads their grids, text boxes
 * and reference trees. Save tests write descriptions, clear the GUI, reopen the project and read
 * the values back from the database. Message boxes reach the tests through GuiSession's answer
 * callback, which either records them or answers them itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DAL;
using SQutiLGUI;
using SQutiLGUI.UserControls;
using SQutiLib.XmlSerial;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;
using static SQutiL.Tests.GuiSession;

namespace SQutiL.Tests
{
    /// <summary>
    /// The object tabs and the search tab, opened through frmMain's own methods on the sample
    /// database (the ones behind the licence check past it, as the check always refuses).
    /// </summary>
    public class TabTests
    {
        /// <summary>Opens the sample project as a user does, from a saved .squtil file.</summary>
        static void Open(frmMain main)
        {
            // Saving to a file and loading it exercises LoadProject the way a user opens a
            // project. The file can be deleted once loading returns.
            string path = Path.Combine(Path.GetTempPath(), "sq-tabs-" + Guid.NewGuid().ToString("N") + ".squtil");
            XmlSerialization.SerializeToXml(SampleDatabase.NewProject(), path);
            main.LoadProject(path);
            File.Delete(path);
        }

        /// <summary>
        /// Searches all descendants, and Single throws unless exactly one control has that name.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true).Single(); }

        static RadDock Dock(frmMain main) { return Field<RadDock>(main, "radDock1"); }

        static string[] Column(Control tab, string grid, string column)
        {
            // Convert.ToString turns a null cell into "" and a bool into "True" or "False", which
            // is why the trigger test expects "False" strings.
            return Find<DataGridView>(tab, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        static string[] Level1(Control tab)
        {
            // Returns only second-level nodes, the children of each root node; the root nodes' own
            // texts are skipped.
            return Find<RadTreeView>(tab, "treeReferences").Nodes.SelectMany(n => n.Nodes).Select(n => n.Text).ToArray();
        }

        [Fact]
        public void TableTabShowsDescriptionColumnsAndReferences()
        {
            Run(main =>
            {
                Open(main);
                main.tableSelected("Orders");
                Control tab = Active(main);
                Assert.IsType<ctlTableDocument>(tab);
                Assert.Equal("Order headers, one row per order.", Find<TextBox>(tab, "txtDescription").Text);
                // The label shows the schema-qualified name, although the tab was opened by the
                // bare name "Orders".
                Assert.Contains("Sales.Orders", Find<Label>(tab, "lblName").Text);
                DataGridView grid = Find<DataGridView>(tab, "gvColumns");
                DataGridViewRow id = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Name"].Value == "OrderID");
                // The expected values are, in order, PrimaryKey and Identity true and Nullable
                // false.
                Assert.Equal(new object[] { true, true, false }, new[] { id.Cells["PrimaryKey"].Value, id.Cells["Identity"].Value, id.Cells["Nullable"].Value });
                Assert.Contains("FK_Orders_Customers", Column(tab, "gvColumns", "ForeignKey"));
                Assert.Contains("((0))", Column(tab, "gvColumns", "Default"));
                Assert.Contains("0 new, 1 shipped, 2 cancelled.", Column(tab, "gvColumns", "Description"));
                // Only the Description column may be edited; every other column must be read-only.
                Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.Equal(c.Name != "Description", c.ReadOnly));
                // Incoming and outgoing tables and the trigger.
                Assert.Contains("OrderLines", Level1(tab));
                Assert.Contains("Customers", Level1(tab));
                Assert.Contains("trg_Orders_Audit", Level1(tab));
                // A tab that has just opened reports no pending changes.
                Assert.False(((IDBUpdatable)tab).hasChanges);
            });
        }

        [Theory]
        [InlineData("SaveDB", "tableSelected", "PaymentMethods", "gvColumns")]
        [InlineData("SaveAll", "viewSelected", "vCustomerAddresses", "gvColumns")]
        [InlineData("CtrlS", "storedProcedureSelected", "usp_AddOrderLine", "gvParameters")]
        [InlineData("CtrlShiftS", "ScalarFunctionSelected", "fn_FullName", "gvParameters")]
        public void EditedDescriptionsAreWrittenAndShownOnSecondOpen(string how, string method, string name, string grid)
        {
            // Each run writes a unique text, so a value left by an earlier run can't pass the
            // check on the second open.
            string text = how + " " + Guid.NewGuid().ToString("N");
            List<string> shown = new List<string>();
            Run(main =>
            {
                Open(main);
                Call(main, method, name);
                Control tab = Active(main);
                Find<TextBox>(tab, "txtDescription").Text = text;
                // Edits the second row, so the object needs at least two columns or parameters.
                Find<DataGridView>(tab, grid).Rows[1].Cells["Description"].Value = "row " + text;
                Assert.True(((IDBUpdatable)tab).hasChanges);
                Assert.True(Field<RadButtonElement>(main, "btnSaveDB").Enabled);

                // SaveDB and SaveAll are called by name. The key cases raise frmMain_KeyDown with
                // Ctrl+S or Ctrl+Shift+S, and those cases expect the same messages as SaveDB and
                // SaveAll.
                if (how == "SaveDB" || how == "SaveAll")
                    Call(main, how);
                else
                    Call(main, "frmMain_KeyDown", main, new KeyEventArgs(Keys.Control | Keys.S | (how == "CtrlS" ? Keys.None : Keys.Shift)));
                // Saving clears the pending changes, so Save to DB turns off again.
                Assert.False(Field<RadButtonElement>(main, "btnSaveDB").Enabled);

                // A second open, of the project anew, reads what was written.
                Call(main, "ClearGUI");
                // The GUI is cleared before the reopen, so the values come from the database and
                // not from the tab still open.
                Open(main);
                Call(main, method, name);
                Assert.Equal(text, Find<TextBox>(Active(main), "txtDescription").Text);
                Assert.Equal("row " + text, Column(Active(main), grid, "Description")[1]);
            }, f => { if (Message(f) != null) shown.Add(Message(f)); return false; });
            // The answer callback records every message box and returns false, so GuiSession still
            // answers each one with OK or Yes.
            Assert.Contains(how == "SaveDB" || how == "CtrlS" ? name + " tab saved with success" : "All tabs saved with success.", shown);
        }

        [Theory]
        [InlineData(DialogResult.Cancel, 1)]
        [InlineData(DialogResult.No, 0)]
        public void ClosingAChangedTabAsksFirst(DialogResult answer, int left)
        {
            string text = Guid.NewGuid().ToString("N");
            string asked = null;
            Run(main =>
            {
                Open(main);
                main.viewSelected("vProductStock");
                Find<TextBox>(Active(main), "txtDescription").Text = text;
                // Closing the edited tab raises the save prompt, which the callback answers.
                // Cancel keeps the tab, so one document is left; No closes it, so none is left.
                Dock(main).DocumentManager.ActiveDocument.Close();
                // After either answer the view's stored description must still differ from the
                // edited text.
                Assert.Equal(left, Dock(main).DocumentManager.DocumentArray.Length);

                // Neither answer writes the description.
                Assert.NotEqual(text, ViewAccessFactory.GetInstance(SampleDatabase.NewProject()).GetSingle("MS_Description", "vProductStock").Description);
            }, f =>
            {
                // Any other form falls through to GuiSession's default handling.
                if (Message(f) == null || !Message(f).StartsWith("Save changes to")) return false;
                asked = Message(f);
                // Setting DialogResult closes the modal prompt with the answer the case chooses.
                f.DialogResult = answer;
                return true;
            });
            Assert.Equal("Save changes to vProductStock?", asked);
        }

        [Fact]
        public void ViewTabShowsColumnsAndReferences()
        {
            Run(main =>
            {
                Open(main);
                main.viewSelected("vOrderTotals");
                Control tab = Active(main);
                Assert.IsType<ctlViewDocument>(tab);
                Assert.Equal("Order totals from the order lines.", Find<TextBox>(tab, "txtDescription").Text);
                Assert.NotEmpty(Column(tab, "gvColumns", "Name"));
                // The view's references are the two tables, and in this order.
                Assert.Equal(new[] { "Orders", "OrderLines" }, Level1(tab));
            });
        }

        [Fact]
        public void ProcedureTabShowsParametersDefinitionAndReferences()
        {
            Run(main =>
            {
                Open(main);
                main.storedProcedureSelected("usp_AddOrder");
                Control tab = Active(main);
                Assert.IsType<ctlStoredProcedureDocument>(tab);
                Assert.Equal("Adds an order header and returns its id.", Find<TextBox>(tab, "txtDescription").Text);
                // Parameter names are checked in grid order, so the output parameter @OrderID must
                // come last.
                Assert.Equal(new[] { "@CustomerID", "@EmployeeID", "@OrderID" }, Column(tab, "gvParameters", "Name"));
                Assert.Equal("The ordering customer.", Column(tab, "gvParameters", "Description")[0]);
                Assert.Contains("CREATE PROCEDURE", Find<TextBox>(tab, "txtDefinition").Text);
                // The definition is shown read-only, while the description stays editable.
                Assert.True(Find<TextBox>(tab, "txtDefinition").ReadOnly);
                Assert.Contains("usp_WriteAudit", Level1(tab));
                Assert.Contains("usp_PlaceOrder", Level1(tab));
            });
        }

        [Theory]
        [InlineData("ScalarFunctionSelected", "fn_OrderTotal", "@OrderID", "SF", "CREATE FUNCTION dbo.fn_OrderTotal")]
        [InlineData("TableFunctionSelected", "fn_LowStock", "@Threshold", "TF", "CREATE FUNCTION Production.fn_LowStock")]
        [InlineData("AggregateFunctionSelected", "agg_Concat", "@value", "AF", "")]
        public void FunctionTabsShowParametersAndDefinition(string method, string name, string parameter, string tag, string definition)
        {
            Run(main =>
            {
                Open(main);
                Call(main, method, name);
                Control tab = Active(main);
                Assert.IsType<ctlFunctionDocument>(tab);
                // A document's Tag is a kind prefix plus the object name, for example "SF" with
                // "fn_OrderTotal" gives "SFfn_OrderTotal".
                Assert.Equal(tag + name, Dock(main).DocumentManager.ActiveDocument.Tag);
                Assert.Contains(parameter, Column(tab, "gvParameters", "Name"));
                // StartsWith with "" is always true, so the aggregate case makes no check of the
                // definition's text.
                Assert.StartsWith(definition, Find<TextBox>(tab, "txtDefinition").Text);

                // An edit reaches frmMain, so Save to DB turns on.
                Find<TextBox>(tab, "txtDescription").Text = "x";
                // Typing into the description must enable frmMain's Save to DB button.
                Assert.True(Field<RadButtonElement>(main, "btnSaveDB").Enabled);
            });
        }

        [Fact]
        public void TriggerTabFromTheTableReferencesShowsItsEvents()
        {
            Run(main =>
            {
                Open(main);
                main.tableSelected("Orders");
                ctlReferences references = Find<ctlReferences>(Active(main), "ctlReferences1");
                // The trigger's table is taken from the references control of the open Orders tab.
                main.TriggerSelected("trg_Orders_Audit", references.table);
                Control tab = Active(main);
                Assert.IsType<ctlTriggerDocument>(tab);
                Assert.Equal("Writes order inserts and updates to the audit log.", Find<TextBox>(tab, "txtDescription").Text);
                // One row per firing event, in order Insert then Update; neither of them is an
                // INSTEAD OF event.
                Assert.Equal(new[] { "Insert", "Update" }, Column(tab, "gvEvents", "Event"));
                Assert.Equal(new[] { "False", "False" }, Column(tab, "gvEvents", "InsteadOf"));
                Assert.False(Find<CheckBox>(tab, "chkDisabled").Checked);
                Assert.Contains("usp_WriteAudit", Find<TextBox>(tab, "txtDefinition").Text);
            });
        }

        [Fact]
        public void ReferencesNavigationIsRefusedUnlicensedAndOpensThroughFrmMain()
        {
            List<string> shown = new List<string>();
            Run(main =>
            {
                Open(main);
                main.tableSelected("Customers");
                RadTreeView tree = Find<RadTreeView>(Active(main), "treeReferences");
                // Picks the first second-level node tagged "V", which is a view that the Customers
                // references list.
                RadTreeNode view = tree.Nodes.SelectMany(n => n.Nodes).First(n => (string)n.Tag == "V");
                view.Selected = true;
                // Reflection looks the handler up on the tree's parent type, so it must be
                // declared on that control or on one of its base classes.
                Call(tree.Parent, "treeReferences_DoubleClick", tree, EventArgs.Empty);
                // The unlicensed refusal opens nothing, so the Customers tab is the only document.
                Assert.Single(Dock(main).DocumentManager.DocumentArray);

                // Past the check, the node's text opens its tab.
                main.viewSelected(view.Text);
                // Opening by the node's text gives a tab tagged "V" plus that name.
                Assert.Equal("V" + view.Text, Dock(main).DocumentManager.ActiveDocument.Tag);
            }, f => { if (Message(f) != null) shown.Add(Message(f)); return false; });
            // The refusal reaches the user as a message box, recorded by the callback.
            Assert.Contains("Navigation only available in licenced version", shown);
        }

        [Theory]
        [InlineData("Enter", "vCustomer", "vCustomerAddresses", "VvCustomerAddresses")]
        [InlineData("Button", "usp_Place", "usp_PlaceOrder", "SPusp_PlaceOrder")]
        [InlineData("Enter", "Discontinued", "Products", "TProducts")]
        public void SearchTabListsResultsAndOpensThem(string how, string text, string name, string tag)
        {
            Run(main =>
            {
                Open(main);
                // The search button's handler opens the search tab as the active document.
                Call(main, "btnSearchDB_Click", null, EventArgs.Empty);
                Control tab = Active(main);
                Find<TextBox>(tab, "txtSearch").Text = text;
                // Enter is passed to the text box's KeyDown handler; the other case clicks the
                // search button.
                if (how == "Enter")
                    Call(tab, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
                else
                    Find<Button>(tab, "btnSearch").PerformClick();
                // IndexOf returns -1 when the expected name is not listed, and the next assertion
                // then fails. Searching for "Discontinued" must list the Products table, although
                // its name doesn't contain that text.
                int row = Array.IndexOf(Column(tab, "gvResults", "Name"), name);
                Assert.True(row >= 0);
                // Double-clicking the result row opens the object, and the new tab's Tag prefix
                // shows its kind: "V", "SP" or "T".
                Call(tab, "gvResults_CellDoubleClick", null, new DataGridViewCellEventArgs(0, row));
                Assert.Equal(tag, Dock(main).DocumentManager.ActiveDocument.Tag);
            });
        }
    }
}
