/*
 * Holds flat PBA values: OFF_Id, PBA_Id and nine more PBA_-prefixed int ids, a nullable
 * PBA_ScheduleDate, a PBA_Name string, a decimal PBA_Value and a PBA_ScheduledTemplate flag.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionSaveParameter
    {
        public int OFF_Id { get; set; }
        public int PBA_Id { get; set; }
        public int PBA_SCO_Id { get; set; }
        public int PBA_SUP_Id { get; set; }
        public int PBA_EMP_Id { get; set; }
        public int PBA_VHC_Id { get; set; }
        public int PBA_BAT_Id { get; set; }
        public int PBA_REG_Id { get; set; }
        public int PBA_CUR_Id { get; set; }
        public int PBA_OSC_Id { get; set; }
        public int PBA_SLT_Id { get; set; }
        /// <summary>
        /// Nullable, unlike the export LocalDate members, so an unset schedule date reads as null
        /// rather than default(LocalDate).
        /// </summary>
        public LocalDate? PBA_ScheduleDate { get; set; }
        public string PBA_Name { get; set; }
        public decimal PBA_Value { get; set; }
        public bool PBA_ScheduledTemplate { get; set; }
    }
}
