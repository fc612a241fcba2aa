/*
 * Runs the Indexes tab's reorganise job on PK_Customers synchronously. The job is built from an
 * AnalyseAccess and an index-to-table map, then wrapped in a Task for the OrganiseIndexes action.
 * Execute is called directly with a DoWorkEventArgs while the ProgressChanged reports are
 * collected.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DAL.Classes.SQLServer;
using SQutiLGUI.BackgroundTasks;
using Xunit;

namespace SQutiL.Tests
{
    /// <summary>
    /// The Indexes tab's reorganise job against the stand-in, run as the main window runs a task.
    /// </summary>
    public class DalIndexTaskTests
    {
        [Fact]
        public void ReorganisedIndexIsLessFragmented()
        {
            AnalyseAccess access = new AnalyseAccess(SampleDatabase.NewProject().Connection.connectionString());
            double before = access.GetIndexesFragmentation().Where(i => i.Name == "PK_Customers").Sum(i => i.AvgFragmentationInPercentage);
            Task task = new Task(new ReOrganiseIndexes(access, new Dictionary<string, string> { { "PK_Customers", "Customers" } }), TaskActions.OrganiseIndexes);
            List<int> progress = new List<int>();
            task.WorkerReportsProgress = true;
            task.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            task.Execute(new DoWorkEventArgs(null));

            // One index yields a single progress report of 100; afterwards the index must read
            // lower than its starting figure or be gone from the list.
            Assert.Equal(new[] { 100 }, progress);
            Assert.DoesNotContain(access.GetIndexesFragmentation(), i => i.Name == "PK_Customers" && i.AvgFragmentationInPercentage >= before);
        }
    }
}
