using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Database Functions details
    /// </summary>
    public interface IFunctionAccess
    {
        /// <summary>
        /// Get Functions with the same schema as the connection.
        /// Filter the selection with the extendedPropertyName parameter or set the filter.
        /// </summary>
        List<Function> GetFunctions(string extendedPropertyName = null, string filter = null);

        /// <summary>
        /// Get a single function based on its name and extendedPropertyName
        /// </summary>
        Function GetSingle(string extendedPropertyName, string functionName);
    }
}
