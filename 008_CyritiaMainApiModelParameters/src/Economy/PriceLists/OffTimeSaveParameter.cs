/*
 * Combines integer ids with NodaTime LocalDate and LocalTime values, a decimal OTI_PriceFactor and
 * two bool repeat flags; all of these are value types, so none can be null.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeSaveParameter
    {
        public int OFF_Id { get; set; }
        public int OTI_Id { get; set; }
        public int OTI_OTG_Id { get; set; }
        public LocalDate OTI_Date { get; set; }
        public LocalTime OTI_StartTime { get; set; }
        /// <summary>
        /// Nothing here requires OTI_EndTime to come after OTI_StartTime.
        /// </summary>
        public LocalTime OTI_EndTime { get; set; }
        public decimal OTI_PriceFactor { get; set; }
        public bool OTI_RepeatWeekday { get; set; }
        public bool OTI_RepeatTime { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
