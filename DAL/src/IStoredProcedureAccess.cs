using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Database Stored Procedures details
    /// </summary>
    public interface IStoredProcedureAccess
    {
        /// <summary>
        /// Get Stored Procedures with the same schema as the connection.
        /// Filter the selection with the extendedPropertyName parameter or set the filter.
        /// </summary>
        List<StoredProcedure> GetStoredProcedures(string extendedPropertyName = null, string filter = null);

        /// <summary>
        /// Get single Stored Procedure that has the input name
        /// </summary>
        StoredProcedure GetSingle(string extendedPropertyName, string procedureName);
    }
}
