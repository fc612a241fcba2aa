using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Database Triggers Details
    /// </summary>
    public interface ITriggerAccess
    {
        /// <summary>
        /// Get Triggers from a Table.
        /// Filter the selection with the extendedPropertyName parameter or set the filter.
        /// </summary>
        List<Trigger> GetTriggers(Table table, string extendedPropertyname = null, string filter = null);

        /// <summary>
        /// Get single Trigger that has the input name from a given Table
        /// </summary>
        Trigger GetSingle(Table table, string extendedPropertyName, string triggerName);
    }
}
