using SQutiLObjects;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Database Items
    /// </summary>
    public interface ISearchAccess
    {
        /// <summary>
        /// Search and retrieve Database Items
        /// </summary>
        List<DBItem> Search(string searchString);
    }
}
