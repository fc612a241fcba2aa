using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Stored Procedure Parameters Details
    /// </summary>
    public interface IParameterAccess
    {
        /// <summary>
        /// The parent receives the parameters' change events.
        /// </summary>
        List<Parameter> GetParameters(StoredProcedure procedure, IDBUpdatable parent);
    }
}
