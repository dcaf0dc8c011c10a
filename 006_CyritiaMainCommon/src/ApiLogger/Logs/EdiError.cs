namespace Cyritia.Main.Common.ApiLogger.Logs
{
    /// <summary>
    /// Model that represents an exception occurred while processing an EDI feed that should be
    /// recorded in the API log table.
    /// </summary>
    public class EdiError
    {
        public string Category { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Set to true indicates importing feed, otherwise exporting feed.
        /// </summary>
        public bool? Importing { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Base64 encoded content of the feed in question.
        /// </summary>
        public string FileData { get; set; }
    }
}
