namespace DAL
{
    /// <summary>
    /// Database Trigger Event Types
    /// </summary>
    public enum EventTypes
    {
        /// <summary>
        /// The values start at 1, so the default value 0 is not a named event type.
        /// </summary>
        Insert = 1,
        Update = 2,
        Delete = 3
    }
}
