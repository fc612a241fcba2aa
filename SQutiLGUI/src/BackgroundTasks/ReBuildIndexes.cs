/*
 * Rebuilds each table/index pair in collection order through the analysis data access. It reports
 * the percent done after each pair and pauses 100 ms between pairs. Once cancellation is pending,
 * Cancelled is set and later pairs are not rebuilt, though the loop still runs to the end.
 */
using DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SQutiLGUI.BackgroundTasks
{
    public class ReBuildIndexes : GenericProcess
    {
        private IAnalyseAccess _analyseAccess;
        private ICollection<KeyValuePair<string, string>> _tableIndexPair;
        public ReBuildIndexes(IAnalyseAccess analyseAccess, ICollection<KeyValuePair<string, string>> tableIndexPair)
        {
            _analyseAccess = analyseAccess;
            _tableIndexPair = tableIndexPair;
        }

        public override void Execute(ref TaskCancellingPending cancellationPending)
        {
            for (int i = 0; i < _tableIndexPair.Count; i++)
            {
                if (cancellationPending.Value)
                {
                    Cancelled = true;
                }
                else
                {
                    // Each pair is passed whole, together with the REBUILD action word.
                    _analyseAccess.IndexAction(_tableIndexPair.ElementAt(i), "REBUILD");
                    // Percent done: with 4 pairs this gives 25, 50, 75, 100. An empty collection
                    // never sets Progress.
                    Progress = Convert.ToInt32(((float)(i+1) / _tableIndexPair.Count) * 100);
                    Thread.Sleep(100);
                }
            }
        }
    }
}
