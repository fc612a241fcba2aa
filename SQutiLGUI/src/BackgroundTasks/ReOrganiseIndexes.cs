/*
 * Reorganizes each table/index pair in collection order through the analysis data access. It
 * updates Progress to the percent done after each pair, with no pause between pairs. Once
 * cancellation is pending, the remaining pairs are skipped and Cancelled is set on each leftover
 * iteration.
 */
using DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SQutiLGUI.BackgroundTasks
{
    public class ReOrganiseIndexes : GenericProcess
    {
        private IAnalyseAccess _analyseAccess;
        private ICollection<KeyValuePair<string, string>> _tableIndexPair;
        public ReOrganiseIndexes(IAnalyseAccess analyseAccess, ICollection<KeyValuePair<string, string>> tableIndexPair)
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
                    _analyseAccess.IndexAction(_tableIndexPair.ElementAt(i), "REORGANIZE");
                    // With 3 pairs this gives 33, 67 and 100. An empty collection leaves Progress
                    // unchanged.
                    Progress = Convert.ToInt32(((float)(i + 1) / _tableIndexPair.Count) * 100);
                }
            }
        }
    }
}
