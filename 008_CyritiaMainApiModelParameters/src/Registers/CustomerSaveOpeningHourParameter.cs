/*
 * Holds one COH record with OFF_Id, COH_Id and COH_CUS_Id, a WDY_WeekDay value rather than an int,
 * and four nullable NodaTime LocalTime values; each of the four times can be null independently of
 * the others.
 */
using NodaTime;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerSaveOpeningHourParameter
    {
        public int OFF_Id { get; set; }
        public int COH_Id { get; set; }
        public int COH_CUS_Id { get; set; }
        public WDY_WeekDay COH_WDY_Id { get; set; }
        public LocalTime? COH_Open { get; set; }
        public LocalTime? COH_Close { get; set; }
        public LocalTime? COH_LunchStart { get; set; }
        public LocalTime? COH_LunchEnd { get; set; }
    }
}
