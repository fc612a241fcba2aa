using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Database Function parameters' details
    /// </summary>
    public interface IFunctionParameterAccess
    {
        /// <summary>
        /// functionType and isAggregate select how the parameters are looked up.
        /// </summary>
        List<FunctionParameter> GetParameters(Function function, IDBUpdatable parent, string functionType, bool isAggregate);
    }
}
