/*
 * Holds search input: four integer keys, an optional date window, a search mode string and an
 * optional id.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ConsignmentPickerSearchConsignmentsParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public int SCO_Id { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
        /// <summary>
        /// Nullable, so an unset bound is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? fromDate { get; set; }
        public DateTime? untilDate { get; set; }
        public string searchMode { get; set; }
        public int? id { get; set; }
    }
}
