/*
 * Lists the fields compared when matching a price service time: from and to PZO and COU ids,
 * pickup and delivery windows with mandatory flags, and delivery driving-time factors. It also
 * holds Like, Start and Stop text patterns for each side, a cut-off time, weekend working-day
 * flags and a remark.
 */
using NodaTime;

namespace Cyritia.Main.Model
{
    public partial interface IPriceServiceTimeCompareFields
    {
        int OFF_Id { get; }
        int PSM_PZO_Id_From { get; }
        int PSM_PZO_Id_To { get; }
        int PSM_COU_Id_From { get; }
        int PSM_COU_Id_To { get; }
        /// <summary>
        /// Each window bound exists twice, once as nullable minutes and once as a nullable fixed
        /// LocalTime, so either form, both or neither can be set.
        /// </summary>
        int? PSM_PickupEarliestMinutes { get; }
        int? PSM_PickupLatestMinutes { get; }
        int? PSM_DeliveryEarliestMinutes { get; }
        int? PSM_DeliveryLatestMinutes { get; }
        LocalTime? PSM_PickupEarliestFixedTime { get; }
        LocalTime? PSM_PickupLatestFixedTime { get; }
        LocalTime? PSM_DeliveryEarliestFixedTime { get; }
        LocalTime? PSM_DeliveryLatestFixedTime { get; }
        decimal? PSM_DeliveryEarliestDrivingTimeFactor { get; }
        decimal? PSM_DeliveryLatestDrivingTimeFactor { get; }
        bool PSM_PickupEarliestMandatory { get; }
        bool PSM_PickupLatestMandatory { get; }
        bool PSM_DeliveryEarliestMandatory { get; }
        bool PSM_DeliveryLatestMandatory { get; }
        string PSM_LikeFrom { get; }
        string PSM_StartFrom { get; }
        string PSM_StopFrom { get; }
        string PSM_LikeTo { get; }
        string PSM_StartTo { get; }
        string PSM_StopTo { get; }
        LocalTime? PSM_CutOffTime { get; }
        bool PSM_IsSaturdayWorkingDay { get; }
        bool PSM_IsSundayWorkingDay { get; }
        string PSM_Remark { get; }
    }
}
