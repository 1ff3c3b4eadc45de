namespace LanleTro.Log
{
    /// <summary>
    /// chooses the log-level
    /// </summary>
    public enum LogState
    {
        /// <summary>
        /// Ordered from the most detailed level to the most severe.
        /// </summary>
        Trace,
        Info,
        Debug,
        Warn,
        Error,
        ValidationError
    }
}
