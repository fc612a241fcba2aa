using System;
using System.Collections.Generic;
using SQutiLObjects;

namespace DAL
{
    /// <summary>
    /// Access Database Indexes Details and Database Tables Space Information
    /// </summary>
    public interface IAnalyseAccess
    {
        /// <summary>
        /// Get Indexes fragmentation
        /// </summary>
        /// <returns>List of DatabaseIndexDetails</returns>
        IList<DatabaseIndexDetails> GetIndexesFragmentation();

        /// <summary>
        /// Get Tables Names and their Indexes
        /// </summary>
        /// <returns>List of DatabaseTableDetails</returns>
        IList<DatabaseTableDetails> GetTablesAndIndexesDetails();

        /// <summary>
        /// Rebuild or reorganize a Table Index.
        /// </summary>
        /// <param name="TableIndexPair">
        /// Key = Index name
        /// Value = Table name
        /// </param>
        bool IndexAction(KeyValuePair<string, string> TableIndexPair, string action);

        /// <summary>
        /// Get Tables Space Information
        /// </summary>
        IList<DatabaseTableSpaceDetails> GetTablesSpaceDetails(int MinTableSize);
    }
}
