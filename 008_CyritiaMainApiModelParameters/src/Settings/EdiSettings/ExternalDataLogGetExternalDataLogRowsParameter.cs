/*
 * Carries the filters for one query of external data log rows: ids, a date range, direction flags,
 * tri-state flags and a free-text search pair. It has no logic of its own.
 */
using NodaTime;
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings
{
    public class ExternalDataLogGetExternalDataLogRowsParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        public int CUS_Id { get; set; }
        /// <summary>
        /// A DateTime rather than a NodaTime type. Left unset, it holds DateTime.MinValue.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public bool Import { get; set; }
        public bool Export { get; set; }
        /// <summary>
        /// Nullable flags allow a third state: null is distinct from an explicit false.
        /// </summary>
        public bool? Errors { get; set; }
        public bool? Warnings { get; set; }
        public bool? Handled { get; set; }
        public bool? Retries { get; set; }
        public bool OnlyShowLatestExports { get; set; }
        public string searchMode { get; set; }
        public string searchKey { get; set; }
    }
}
