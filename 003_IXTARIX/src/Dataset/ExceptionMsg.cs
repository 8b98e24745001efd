namespace Tools
{
    /// <summary>
    /// Messages of the exceptions that the typed DataSet rows throw. StrongTyping is the text the
    /// row accessors of DSReports give a StrongTypingException when a column holds DBNull; it is
    /// the same text that the accessors in DSReports.Designer.cs write out in place.
    /// </summary>
    internal static class ExceptionMsg
    {
        internal const string StrongTyping = "Error in accessing a non NULL value. It is marked as non-NULL.";
    }
}
