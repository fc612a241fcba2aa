/*
 * Tests the publish path against the sample database and a fixed XML sample. Database XML is built
 * from a project, checked against squtil.xsd, and filtered by the DocumentPreferences flags that
 * Exclude turns off. SQutiLFormPDF builds its document from that XML, and the test inspects the
 * headings and tables of that document. GeneratePDF and ReBuildIndexes run through the Run helper,
 * which wraps each job in a background Task. The helper waits for completion and returns the
 * completion arguments, so the tests can check the error, the cancel flag and the progress
 * reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DAL;
using MigraDocCore.DocumentObjectModel;
using PDF;
using SQutiLGUI.BackgroundTasks;
using SQutiLib;
using SQutiLib.XmlValidator;
using Xunit;
using Task = SQutiLGUI.BackgroundTasks.Task;

namespace SQutiL.Tests
{
    /// <summary>
    /// Publish: the database XML and its schema, the PDF document, and the background task that
    /// runs them.
    /// </summary>
    public class PdfTests
    {
        /// <summary>
        /// The schema file is looked up in the test output folder, not in the working directory.
        /// </summary>
        private static readonly string Xsd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "squtil.xsd");

        /// <summary>
        /// Holds one element of each object kind. Customer has a column and a description, Order is
        /// empty, and the scalar function's only parameter has an empty name.
        /// </summary>
        private const string DocumentXml = @"<Database name='Sample'>
  <Table name='Customer' schema='dbo' description='People who buy things'>
    <Column name='CustomerID' type='int' length='4' nullable='false' primaryKey='true' />
  </Table>
  <Table name='Order' schema='sales' />
  <View name='vCustomers' schema='dbo'><Column name='Name' type='nvarchar' length='200' nullable='true' primaryKey='false' /></View>
  <StoredProcedure name='uspGetCustomer' schema='dbo'><Parameter name='@id' type='int' mode='IN' /></StoredProcedure>
  <ScalarFunction name='fnTotal' schema='dbo'><Parameter name='' type='money' mode='OUT' /></ScalarFunction>
  <TableFunction name='fnOrders' schema='dbo' />
  <AggregateFunction name='aggConcat' schema='dbo' />
</Database>";

        /// <summary>
        /// Runs the job in a Task wired as frmMain.ExecuteBackgroundProcess wires it; with cancel,
        /// the task is cancelled as the job starts.
        /// </summary>
        private static RunWorkerCompletedEventArgs Run(IBackgroundExecuter executer, TaskActions action, List<int> progress, bool cancel = false)
        {
            Task task = new Task(executer, action);
            RunWorkerCompletedEventArgs result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            task.WorkerReportsProgress = true;
            task.WorkerSupportsCancellation = true;
            // Cancelling before Execute means the job sees the cancel request at its first check,
            // so a cancelled run reports no progress.
            task.DoWork += (s, e) => { if (cancel) task.CancelAsync(); task.Execute(e); };
            // Without a UI synchronization context, BackgroundWorker raises its events on pool
            // threads, so adds to the shared list are locked.
            task.ProgressChanged += (s, e) => { lock (progress) progress.Add(e.ProgressPercentage); };
            task.RunWorkerCompleted += (s, e) => { result = e; done.Set(); };
            task.RunWorkerAsync();
            // A job that doesn't finish within two minutes fails the test here instead of hanging.
            Assert.True(done.WaitOne(120000));
            // Gives ProgressChanged callbacks that were posted before completion time to land in
            // the list, since on pool threads they can run after RunWorkerCompleted.
            Thread.Sleep(200);
            return result;
        }

        private static void Exclude(DocumentPreferences preferences, string excluded)
        {
            // Splitting on spaces and dropping empty entries means "" excludes nothing. A name
            // that isn't a property makes GetProperty return null, and the call then throws.
            foreach (string name in excluded.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                typeof(DocumentPreferences).GetProperty(name).SetValue(preferences, false);
        }

        [Fact]
        public void Publish_GeneratePdfTask_WritesThePdfOfTheSampleDatabase()
        {
            Project project = SampleDatabase.NewProject();
            project.DocumentPreferences.Title = "Sample";
            project.DocumentPreferences.DocumentFilePath = Path.Combine(Path.GetTempPath(), "pdftests-" + Guid.NewGuid() + ".pdf");
            // Paths relative to the working directory then resolve to the test output folder
            // during generation.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            RunWorkerCompletedEventArgs result = Run(new GeneratePDF(project), TaskActions.GeneratePDF, new List<int>());

            Assert.Null(result.Error);
            Assert.False(result.Cancelled);
            byte[] pdf = File.ReadAllBytes(project.DocumentPreferences.DocumentFilePath);
            // The first four bytes, read as ASCII, must be the PDF file signature.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            File.Delete(project.DocumentPreferences.DocumentFilePath);

            // a PDF that can't be written ends the task with its error
            project.DocumentPreferences.DocumentFilePath = Path.Combine(Path.GetTempPath(), "pdftests-" + Guid.NewGuid(), "sample.pdf");
            result = Run(new GeneratePDF(project), TaskActions.GeneratePDF, new List<int>());
            // The path's directory, named by a new GUID, doesn't exist. The task reports the
            // failure wrapped, so the write error is the inner exception of result.Error.
            Assert.IsType<DirectoryNotFoundException>(result.Error.InnerException);
        }

        [Theory]
        [InlineData("IncludeTableColumns IncludeStoredProcedures IncludeTableFunctions")]
        [InlineData("IncludeViews IncludeScalarFunctions IncludeAggregateFunctions")]
        [InlineData("IncludeTables")]
        public void DatabaseXml_OfTheSampleDatabase_ValidatesAndHoldsOnlyWhatIsIncluded(string excluded)
        {
            Project project = SampleDatabase.NewProject();
            DocumentPreferences preferences = project.DocumentPreferences;
            Exclude(preferences, excluded);

            // Reads the object lists from the live sample database, filtered by the preferences
            // just changed.
            string xml = DatabaseXmlController.GetDataBaseObjects(project).Xml;

            Assert.True(new XmlValidator().Validate(xml, Xsd));
            XElement database = XElement.Parse(xml);
            Assert.Equal(preferences.IncludeTables, database.Elements("Table").Any());
            // Columns under tables appear only when both flags are on, so excluding IncludeTables
            // (the third case) makes both checks expect none.
            Assert.Equal(preferences.IncludeTables && preferences.IncludeTableColumns, database.Elements("Table").Elements("Column").Any());
            // These checks look only at Column and Parameter children, so they don't settle
            // whether an empty View or routine element is still written.
            Assert.Equal(preferences.IncludeViews, database.Elements("View").Elements("Column").Any());
            Assert.Equal(preferences.IncludeStoredProcedures, database.Elements("StoredProcedure").Elements("Parameter").Any());
            Assert.Equal(preferences.IncludeScalarFunctions, database.Elements("ScalarFunction").Elements("Parameter").Any());
            Assert.Equal(preferences.IncludeTableFunctions, database.Elements("TableFunction").Elements("Parameter").Any());
            Assert.Equal(preferences.IncludeAggregateFunctions, database.Elements("AggregateFunction").Elements("Parameter").Any());
        }

        [Fact]
        public void XmlValidator_RejectsXmlOutsideTheSchema()
        {
            // Unlike the sample XML, this Table has no schema attribute. Validate must return
            // false here rather than throw.
            Assert.False(new XmlValidator().Validate("<Database name='x'><Table name='t' /></Database>", Xsd));
        }

        [Theory]
        [InlineData("", "Table of Contents|Tables|Views|Stored Procedures|Scalar Functions|Table Functions|Aggregate Functions",
            "Customer|Order|vCustomers|uspGetCustomer|fnTotal|fnOrders|aggConcat", 4)]
        [InlineData("IncludeTableOfContents IncludeTableColumns IncludeViews IncludeScalarFunctions", "Tables|Stored Procedures|Table Functions|Aggregate Functions",
            "Customer|Order|uspGetCustomer|fnOrders|aggConcat", 1)]
        public void SQutiLFormPDF_Document_HoldsTheIncludedSectionsOnly(string excluded, string headings, string names, int tables)
        {
            DocumentPreferences preferences = new DocumentPreferences { Title = "Doc", Author = "Ann", Subject = "Sub" };
            Exclude(preferences, excluded);

            Document document = new SQutiLFormPDF(DocumentXml, preferences).CreateDocument();

            // Only top-level section elements are collected, so paragraphs inside table cells are
            // not counted.
            var elements = document.Sections.Cast<Section>().SelectMany(s => s.Elements.Cast<DocumentObject>()).ToList();
            // A paragraph's text is joined from its Text elements only; any other inline content
            // is left out.
            var paragraphs = elements.OfType<Paragraph>().Select(p => new { p.Style, Text = string.Concat(p.Elements.OfType<Text>().Select(t => t.Content)) }).ToList();
            Assert.Equal("Doc|Ann|Sub", document.Info.Title + "|" + document.Info.Author + "|" + document.Info.Subject);
            // Heading1 paragraphs must match in order. In the second case, leaving out the table
            // of contents, views and scalar functions removes exactly those three headings.
            Assert.Equal(headings, string.Join("|", paragraphs.Where(p => p.Style == "Heading1").Select(p => p.Text)));
            Assert.Equal(names, string.Join("|", paragraphs.Where(p => p.Style == "Heading2").Select(p => p.Text)));
            Assert.Contains(paragraphs, p => p.Text == "People who buy things");
            // With everything included, the document holds four top-level tables; the second
            // case's exclusions leave one.
            Assert.Equal(tables, elements.OfType<MigraDocCore.DocumentObjectModel.Tables.Table>().Count());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BackgroundTask_ReportsProgress_AndEndsCancelledWhenCancelled(bool cancel)
        {
            Project project = SampleDatabase.NewProject();
            // Runs against the live sample database, so the test needs at least two indexes in the
            // fragmentation list.
            IAnalyseAccess analyseAccess = new DAL.Classes.SQLServer.AnalyseAccess(project.Connection.connectionString());
            // ToDictionary keys by index name, so two listed indexes with the same name would
            // throw here.
            Dictionary<string, string> pairs = analyseAccess.GetIndexesFragmentation().Take(2).ToDictionary(i => i.Name, i => i.Table);
            List<int> progress = new List<int>();

            RunWorkerCompletedEventArgs result = Run(new ReBuildIndexes(analyseAccess, pairs), TaskActions.RebuildIndexes, progress, cancel);

            Assert.Equal(2, pairs.Count);
            Assert.Equal(cancel, result.Cancelled);
            // With two indexes the job reports 50 and then 100 percent; a run cancelled at the
            // start reports nothing.
            Assert.Equal(cancel ? "" : "50|100", string.Join("|", progress));
        }
    }
}
