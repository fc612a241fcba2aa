/*
 * Drives the program's main window, frmMain, through its own handlers and public methods, and
 * answers each dialog as a user would. Each test gives Run a body that works on the window and a
 * function that receives each form as it is shown. That function fills and clicks the forms it
 * knows and returns true, returns false for the rest, and records message texts where asked.
 * NewSample supplies the usual answer to New, so most tests start from the sample database with
 * ten tables in the browser. Controls, handlers and the project are reached by their member names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DAL;
using SQutiLGUI;
using SQutiLGUI.UserControls;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;
using static SQutiL.Tests.GuiSession;

namespace SQutiL.Tests
{
    /// <summary>
    /// The start of the program and its dialogs, through frmMain's own methods under Xvfb, with
    /// the dialogs answered as a user would.
    /// </summary>
    public class GuiForms
    {
        /// <summary>
        /// Passed as the EventArgs of each click handler called directly.
        /// </summary>
        static readonly EventArgs None = EventArgs.Empty;

        /// <summary>Fills frmProject as a user does for the sample database, choosing it from the server's list.</summary>
        static void FillProject(Form f, string password)
        {
            Field<TextBox>(f, "txtName").Text = "Sample";
            Field<TextBox>(f, "txtServer").Text = "127.0.0.1";
            Field<NumericUpDown>(f, "numPort").Value = SampleDatabase.Port;
            Field<TextBox>(f, "txtUser").Text = SampleDatabase.User;
            Field<TextBox>(f, "txtPassword").Text = password;
            Field<TextBox>(f, "txtPropertyName").Text = "MS_Description";
            Field<TextBox>(f, "txtTitle").Text = "Sample book";
            Field<CheckBox>(f, "chkViews").Checked = false;
            Field<Button>(f, "btnDatabases").PerformClick();
        }

        /// <summary>Answers New with the sample database; message boxes are collected in shown.</summary>
        static Func<Form, bool> NewSample(List<string> shown)
        {
            return f =>
            {
                if (f is frmProject)
                {
                    FillProject(f, SampleDatabase.Password);
                    ComboBox databases = Field<ComboBox>(f, "cboDatabase");
                    // Sample must be in the list the server returned before it can be chosen.
                    Assert.Contains("Sample", databases.Items.Cast<string>());
                    databases.SelectedItem = "Sample";
                    Field<Button>(f, "btnOK").PerformClick();
                    return true;
                }
                if (Message(f) != null)
                    shown.Add(Message(f));
                return false;
            };
        }

        static Project ProjectOf(frmMain main)
        {
            // Calls the getter of frmMain's project property by its accessor name.
            return Call<Project>(main, "get_project");
        }

        static RadTreeNode Tables(frmMain main)
        {
            // The tables branch is found by node Name through the collection's string indexer.
            return Field<RadTreeView>(main, "treeBrowser").Nodes["ndTables"];
        }

        [Fact]
        public void Start_OpensUnlicensedWithAboutBox()
        {
            int about = 0;
            Run(main =>
            {
                // Without licence keys the title is marked unlicensed, Register is visible and the
                // About box has already opened once at start.
                Assert.Contains("** UNLICENSED **", main.Text);
                Assert.Equal(ElementVisibility.Visible, Field<RadButtonElement>(main, "btnRegister").Visibility);
                Assert.Equal(1, about);
                // The About button shows it again.
                Call(main, "radButtonElement1_Click", null, None);
            }, f => { if (f is frmAboutBox) about++; return false; });
            Assert.Equal(2, about);
        }

        [Fact]
        public void Register_StoresKeysAndStaysUnlicensed()
        {
            // A new GUID makes the stored address unique to this run, so the match below cannot
            // come from an earlier one.
            string email = Guid.NewGuid() + "@example.com";
            int about = 0;
            Run(main =>
            {
                Call(main, "btnRegister_Click", null, None);
                Assert.Contains("** UNLICENSED **", main.Text);
            }, f =>
            {
                if (f is frmAboutBox)
                    about++;
                if (!(f is frmSerial))
                    return false;
                Field<TextBox>(f, "txtEmail").Text = email;
                Field<TextBox>(f, "txtLicence").Text = "LIC-1234";
                Field<TextBox>(f, "txtActivationCode").Text = "ACT-5678";
                Field<Button>(f, "btnOK").PerformClick();
                return true;
            });
            // The check that follows refuses again: the About box shows a second time.
            Assert.Equal(2, about);
            // Settings.Default is read through reflection to see what Register stored.
            object settings = typeof(frmMain).Assembly.GetType("SQutiLGUI.Properties.Settings").GetProperty("Default").GetValue(null);
            Func<string, object> setting = name => settings.GetType().GetProperty(name).GetValue(settings);
            Assert.Equal(email, setting("Email"));
            Assert.Equal("LIC-1234", setting("Licence"));
            Assert.Equal("ACT-5678", setting("ActivationCode"));
        }

        [Fact]
        public void NewProject_ListsTheFirstTenTablesOfTheChosenDatabase()
        {
            List<string> shown = new List<string>();
            Run(main =>
            {
                main.NewProject();
                Project project = ProjectOf(main);
                // The project must hold what FillProject typed: port, MSSQL type and title, with
                // views excluded and tables still included.
                Assert.Equal("Sample", project.Connection.database);
                Assert.Equal(SampleDatabase.Port, project.Connection.port);
                Assert.Equal(DAL.enums.DatabaseTypes.MSSQL, project.Connection.DbType);
                Assert.Equal("Sample book", project.DocumentPreferences.Title);
                Assert.False(project.DocumentPreferences.IncludeViews);
                Assert.True(project.DocumentPreferences.IncludeTables);

                // The browser must show the first ten tables in the order the DAL lists them; the
                // cut is announced by the "View limited to 10 tables" message checked below.
                List<string> first10 = TableAccessFactory.GetInstance(project).GetTables("MS_Description", null).Select(t => t.name).Take(10).ToList();
                Assert.Equal(10, first10.Count);
                Assert.Equal(first10, Tables(main).Nodes.Select(n => n.Text));
                // Unchecking views in the project dialog disables the Views node.
                Assert.False(Field<RadTreeView>(main, "treeBrowser").Nodes["ndViews"].Enabled);
            }, NewSample(shown));
            Assert.Contains(shown, m => m.StartsWith("View limited to 10 tables"));
        }

        [Fact]
        public void Browser_FilterOnEnterClearFilterAndLetterKeys()
        {
            List<string> shown = new List<string>();
            Run(main =>
            {
                main.NewProject();
                Field<CommandBarTextBox>(main, "txtSearch").Text = "Or";
                // A letter key only edits the search text, so the tables branch keeps its 10
                // nodes; Return applies the filter.
                Call(main, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.A));
                Assert.Equal(10, Tables(main).Nodes.Count);
                Call(main, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
                // The filter ignores case and matches inside names: "Or" finds the "or" in
                // Categories as well as OrderLines and Orders.
                Assert.Equal(new[] { "Categories", "OrderLines", "Orders" }, Tables(main).Nodes.Select(n => n.Text));

                // This menu item clears the filter and brings the first ten tables back.
                Call(main, "radMenuItem1_Click", null, None);
                Assert.Equal(10, Tables(main).Nodes.Count);

                // Each letter moves to the next node starting with it, from the selected one.
                RadTreeView tree = Field<RadTreeView>(main, "treeBrowser");
                ((TreeView)tree).SelectedNode = null;
                // With nothing selected, a letter key selects nothing.
                Call(main, "treeBrowser_KeyDown", null, new KeyEventArgs(Keys.C));
                Assert.Null(tree.SelectedNode);
                Tables(main).Nodes.First(n => n.Text == "Addresses").Selected = true;
                List<string> visited = new List<string>();
                // From Addresses the three C presses step through Categories, Countries and
                // Customers; O then moves from Customers to OrderLines, the next name starting
                // with O.
                foreach (Keys key in new[] { Keys.C, Keys.C, Keys.C, Keys.O })
                {
                    Call(main, "treeBrowser_KeyDown", null, new KeyEventArgs(key));
                    visited.Add(tree.SelectedNode.Text);
                }
                Assert.Equal(new[] { "Categories", "Countries", "Customers", "OrderLines" }, visited);
            }, NewSample(shown));
        }

        [Fact]
        public void NewProject_WrongPasswordShowsTheLoginErrorAndCancelLoadsNothing()
        {
            List<string> shown = new List<string>();
            Run(main =>
            {
                main.NewProject();
                // Cancel leaves frmMain with no project and an empty tables branch.
                Assert.Null(ProjectOf(main));
                Assert.Equal(0, Tables(main).Nodes.Count);
            }, f =>
            {
                if (Message(f) != null)
                    shown.Add(Message(f));
                if (!(f is frmProject))
                    return false;
                FillProject(f, "wrong");
                // The wrong password leaves the database list empty before Cancel.
                Assert.Equal(0, Field<ComboBox>(f, "cboDatabase").Items.Count);
                Field<Button>(f, "btnCancel").PerformClick();
                return true;
            });
            // The server's refusal reaches the user as a message containing "Login failed".
            Assert.Contains(shown, m => m.Contains("Login failed"));
        }

        [Fact]
        public void SaveSaveAsAndOpen_KeepTheConnection()
        {
            // A unique folder under the temp path keeps runs apart; it is deleted at the end.
            string dir = Path.Combine(Path.GetTempPath(), "sq-gui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string first = Path.Combine(dir, "first.squtil"), second = Path.Combine(dir, "second.squtil");
            List<string> shown = new List<string>();
            Func<Form, bool> newSample = NewSample(shown);
            Run(main =>
            {
                main.NewProject();
                // Start menu Save with the path set writes the file, asking nothing.
                ProjectOf(main).FilePath = first;
                Call(main, "mnuSave_Click", null, None);
                Assert.True(File.Exists(first));
                // Start menu Save As asks for the path (answered below) and writes there.
                Call(main, "mnuSaveAs_Click", null, None);
                Assert.Equal(second, ProjectOf(main).FilePath);
                Assert.True(File.Exists(second));
                // The written file must not contain the password as plain text, yet loading a
                // saved file below gives the password back.
                Assert.DoesNotContain(SampleDatabase.Password, File.ReadAllText(second));

                // ClearGUI empties the window first, so the ten tables counted afterwards come
                // from loading the first file.
                Call(main, "ClearGUI");
                main.LoadProject(first);
                Project project = ProjectOf(main);
                Assert.Equal(first, project.FilePath);
                Assert.Equal(SampleDatabase.Password, project.Connection.password);
                Assert.Equal("Sample", project.Connection.database);
                Assert.Equal(10, Tables(main).Nodes.Count);
            }, f =>
            {
                // The save dialog's form is recognised by its type name; the second path is typed
                // into its file-name box and confirmed, and every other form goes to the New
                // answer.
                if (f.GetType().Name != "DialogForm")
                    return newSample(f);
                FileDialog dialog = Field<FileDialog>(f, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = second;
                Field<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            });
            Directory.Delete(dir, true);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Properties_OkTakesTheEditsAndCancelKeepsTheProject(bool ok)
        {
            List<string> shown = new List<string>();
            Func<Form, bool> newSample = NewSample(shown);
            // opened is set just before Properties, so the frmProject shown by New gets the sample
            // answer and only the second one is edited.
            bool opened = false;
            Run(main =>
            {
                main.NewProject();
                Project before = ProjectOf(main);
                opened = true;
                Call(main, "btnProperties_Click", null, None);
                Project after = ProjectOf(main);
                Assert.Equal(ok ? "Renamed" : "Sample", after.Name);
                Assert.Equal(ok ? "Other author" : "", after.DocumentPreferences.Author);
                Assert.Equal("Sample", before.Name);
                // OK replaces the Project with a new object carrying the edits, while Cancel keeps
                // the very instance New made; the database survives either way.
                Assert.Equal(ok, !ReferenceEquals(before, after));
                Assert.Equal("Sample", after.Connection.database);
            }, f =>
            {
                if (!opened || !(f is frmProject))
                    return newSample(f);
                // The properties dialog opens on the current database.
                Assert.Equal("Sample", Field<ComboBox>(f, "cboDatabase").Text);
                Field<TextBox>(f, "txtName").Text = "Renamed";
                Field<TextBox>(f, "txtAuthor").Text = "Other author";
                Field<Button>(f, ok ? "btnOK" : "btnCancel").PerformClick();
                return true;
            });
        }

        [Theory]
        [InlineData("commandBarButton1_Click", "OrganiseIndexes")]
        [InlineData("commandBarButton3_Click", "RebuildIndexes")]
        public void Indexes_ActOnSelectedIndexesAndRefreshShowsNewFigures(string button, string action)
        {
            List<string> shown = new List<string>();
            Run(main =>
            {
                main.NewProject();
                Call(main, "btnIndexes_Click", null, None);
                ctlIndexesFragmentation indexes = (ctlIndexesFragmentation)Active(main);
                RadGridView grid = Field<RadGridView>(indexes, "gvIndexesFragmentation");
                // Reads the grid as index name to fragmentation percentage; it is called again
                // after Refresh to compare the two.
                Func<Dictionary<string, double>> figures = () => grid.Rows.ToDictionary(r => r.Cells["Name"].Value.ToString(), r => Convert.ToDouble(r.Cells["AvgFragmentationInPercentage"].Value));
                Dictionary<string, double> before = figures();
                // Up to two indexes with some fragmentation are chosen, and only their rows are
                // selected.
                List<string> selected = before.Where(p => p.Value > 0).Select(p => p.Key).Take(2).ToList();
                Assert.NotEmpty(selected);
                foreach (DataGridViewRow row in ((DataGridView)grid).Rows)
                    row.Selected = selected.Contains(row.Cells["Name"].Value.ToString());

                Call(indexes, button, null, None);
                // The action runs while the progress window frmProcess is open; once the success
                // message arrives the window must be gone.
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmProcess);
                Wait(() => shown.Contains(action + " executed with success"));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmProcess);

                // Refresh is clicked through the ToolStripItem behind the command bar button.
                Field<ToolStripItem>(Field<CommandBarButton>(indexes, "btnRefresh"), "Item").PerformClick();
                Dictionary<string, double> after = figures();
                foreach (string name in before.Keys)
                {
                    // A rebuilt index drops out of the list (fragmentation 0.5% or less).
                    if (selected.Contains(name))
                        Assert.True(!after.ContainsKey(name) || after[name] < before[name], name);
                    else
                        Assert.Equal(before[name], after[name]);
                }
            }, NewSample(shown));
        }

        /// <summary>Rebuild of all rows: cancelled in the progress window, or of one index name on two tables.</summary>
        [Theory]
        [InlineData(false, "RebuildIndexes was Cancelled")]
        [InlineData(true, "RebuildIndexes executed with success")]
        public void Indexes_RebuildCancelsInTheProgressWindowAndTakesOneIndexNameOnTwoTables(bool sameName, string expected)
        {
            List<string> shown = new List<string>();
            Run(main =>
            {
                main.NewProject();
                Call(main, "btnIndexes_Click", null, None);
                ctlIndexesFragmentation indexes = (ctlIndexesFragmentation)Active(main);
                RadGridView grid = Field<RadGridView>(indexes, "gvIndexesFragmentation");
                // Two rows share the index name IX_Status on different tables; rebuilding all rows
                // is expected to report success.
                if (sameName)
                    grid.DataSource = new List<SQutiLObjects.DatabaseIndexDetails> {
                        new SQutiLObjects.DatabaseIndexDetails { Schema = "dbo", Table = "Customers", Name = "IX_Status" },
                        new SQutiLObjects.DatabaseIndexDetails { Schema = "Sales", Table = "Orders", Name = "IX_Status" } };
                grid.SelectAll();
                Call(indexes, "commandBarButton3_Click", null, None);
                // Without the shared name, the rebuild of all rows is cancelled from the progress
                // window and must report that it was cancelled.
                if (!sameName)
                    Field<Button>(Application.OpenForms.OfType<frmProcess>().Single(), "btnCancel").PerformClick();
                // Waits for the first RebuildIndexes message, whichever outcome it reports.
                Wait(() => shown.Any(m => m.StartsWith("RebuildIndexes")));
                Assert.Contains(expected, shown);
            }, NewSample(shown));
        }

        [Fact]
        public void SpaceUsed_DrawsTheChartOfTheTables()
        {
            List<string> shown = new List<string>();
            Run(main =>
            {
                main.NewProject();
                Call(main, "btnTableUse_Click", null, None);
                ctlTableSpaceUsage space = (ctlTableSpaceUsage)Active(main);
                RadChartView chart = Field<RadChartView>(space, "cvSpaceUsed");
                // Four series, matching the four legend entries checked below.
                Assert.Equal(4, chart.Series.Count);
                // Points in the first series at the starting minimum size; there must be at least
                // one.
                int above10MB = ((BarSeries)chart.Series[0]).DataPoints.Count;
                Assert.NotEqual(0, above10MB);
                // A lower minimum size and Refresh chart more tables.
                Field<RadSpinEditor>(space, "radSpinTableSize").Value = 0;
                Call(space, "radButton1_Click", null, None);
                Assert.Equal(4, chart.Series.Count);
                Assert.True(((BarSeries)chart.Series[0]).DataPoints.Count > above10MB);
                Assert.Equal(new[] { "Data", "Index", "Unused", "Reserved" }, chart.ChartElement.LegendElement.Provider.LegendInfos.Select(l => l.Title));
                // Drawing the chart to a bitmap checks that it renders without throwing.
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(chart.Width, chart.Height))
                    chart.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, chart.Width, chart.Height));
            }, NewSample(shown));
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            Run(main =>
            {
                // Exit must dispose the main window.
                Call(main, "mnuExit_Click", null, None);
                Assert.True(main.IsDisposed);
            });
        }
    }
}
