/*
 * Holds the shared message text for an unknown database type.
 */
namespace SQutiLResources
{
    public static class ErrorMessages
    {
        public const string UnknownDbType = "Unknown database type";
    }
}
