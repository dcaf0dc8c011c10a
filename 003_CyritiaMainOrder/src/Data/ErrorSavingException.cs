using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Signals a failed save or delete. Save and PerformDelete catch it and log it.
    /// </summary>
    class ErrorSavingException : Exception, IExceptionDescription
    {
        public bool SuppressLogging { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// suppressLogging is stored for whoever handles logging; every throw shown passes true.
        /// </summary>
        public ErrorSavingException(bool suppressLogging, string description)
        {
            SuppressLogging = suppressLogging;
            Description = description;
        }

        /// <summary>
        /// A save error that is logged, described by the step that failed.
        /// </summary>
        public static ErrorSavingException NewError(string description) => new(false, description);
    }
}
