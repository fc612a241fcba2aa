using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Database Views Details
    /// </summary>
    public interface IViewAccess
    {
        /// <summary>
        /// Get Views with the same schema as the connection.
        /// Filter the selection with the extendedPropertyName parameter or set the filter.
        /// </summary>
        List<View> GetViews(string extendedPropertyName = null, string filter = null);

        /// <summary>
        /// Get a single View with the same name as the input
        /// </summary>
        View GetSingle(string extendedPropertyName, string viewName);
    }
}
