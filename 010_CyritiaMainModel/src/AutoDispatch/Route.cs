/*
 * Value types for auto-dispatch routes: Route carries a dated route with its from and to hubs,
 * their time windows, and OFF, EMP, VHC and SCO ids for the pickup, line-haul and delivery legs.
 * RouteCapacity pairs a route id and a shipment date with a current capacity count.
 */
using System;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.AutoDispatch
{
    /// <summary>
    /// As a struct, an element read from a List&lt;Route&gt; is a copy, so changing its properties
    /// has no effect until the copy is stored back.
    /// </summary>
    public struct Route
    {
        public int OFF_Id { get; set; }
        public int ROU_Id { get; set; }
        public int ROU_REG_Id { get; set; }
        public int ROU_ROT_Id { get; set; }
        public LocalDate ROU_Date { get; set; }
        public string ROU_Name { get; set; }
        public int HUB_Id_From { get; set; }
        /// <summary>
        /// The LocalTime? fields default to null, unlike the int fields, which default to 0.
        /// </summary>
        public LocalTime? AUD_EarliestTime_From { get; set; }
        public LocalTime? AUD_LatestTime_From { get; set; }
        public LocalTime? AUD_DeadlineTime_From { get; set; }
        public int AUD_DayDifference_From { get; set; }
        public int HUB_Id_To { get; set; }
        public LocalTime? AUD_EarliestTime_To { get; set; }
        public LocalTime? AUD_LatestTime_To { get; set; }
        public int AUD_PlusDays_To { get; set; }
        public int ROU_OFF_Id_Pickup { get; set; }
        public int ROU_EMP_Id_Pickup { get; set; }
        public int ROU_VHC_Id_Pickup { get; set; }
        public int ROU_SCO_Id_Pickup { get; set; }
        public int ROU_OFF_Id_LineHaul { get; set; }
        public int ROU_EMP_Id_LineHaul { get; set; }
        public int ROU_VHC_Id_LineHaul { get; set; }
        public int ROU_SCO_Id_LineHaul { get; set; }
        public int ROU_OFF_Id_Delivery { get; set; }
        public int ROU_EMP_Id_Delivery { get; set; }
        public int ROU_VHC_Id_Delivery { get; set; }
        public int ROU_SCO_Id_Delivery { get; set; }
        public int ROU_SharingPoints { get; set; }
        public bool ROU_SpecificDeliveryOptionsOnly { get; set; }
        public bool ROU_ScheduledTemplate { get; set; }
        public int ROU_OSC_Id { get; set; }
    }

    public class RouteCapacity
    {
        public DateTime SHI_ShipmentDate { get; set; }
        public int SHI_ROU_Id { get; set; }
        public int CurrentCapacity { get; set; }

        /// <summary>
        /// The constructor is empty, so a new instance has DateTime.MinValue and zero ids.
        /// </summary>
        public RouteCapacity() { }
    }
}
