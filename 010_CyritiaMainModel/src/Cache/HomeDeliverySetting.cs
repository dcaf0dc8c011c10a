/*
 * Holds one cached set of home delivery options: date-change windows and deadline, allowed weekend
 * dates, estimated-time rounding and margins, rating switches and per-stop service times. All are
 * copied from a data row. Unlike the types here that read OFF_Id from the row, this one takes it
 * from the caller. The constructor and Load both forward it to LoadAsSearchResult.
 */
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class HomeDeliverySetting : CacheItemModelBase
{
    public int HSE_ROG_Id { get; set; }
    /// <summary>
    /// Nullable ints can hold null as well as 0, so an unset value and an explicit zero can stay
    /// distinct.
    /// </summary>
    public int? HSE_EstimatedTimesRoundingMinutes { get; set; }
    public int? HSE_EstimatedTimesMinutesBefore { get; set; }
    public int? HSE_EstimatedTimesMinutesAfter { get; set; }
    public int? HSE_DaysAvailableForChange { get; set; }
    public int? HSE_MinusDaysAvailableForChange { get; set; }
    public string HSE_Name { get; set; }
    public LocalTime? HSE_DeadlineForDateChange { get; set; }
    public bool HSE_ActivateRating { get; set; }
    public bool HSE_ActivateRatingComment { get; set; }
    public bool HSE_MustChangeDate { get; set; }
    public bool HSE_CanChangeDate { get; set; }
    public bool HSE_AcceptDate { get; set; }
    public bool HSE_SundayIsAllowedDate { get; set; }
    public bool HSE_DateTimeSelectionFromRouteSuggestions { get; set; }
    public bool HSE_DateTimeSelectionShowTimes { get; set; }
    public bool HSE_SaturdayIsAllowedDate { get; set; }
    public bool HSE_CanChangeEntryCode { get; set; }
    public bool HSE_CanChangeSenderInstruction { get; set; }
    public bool HSE_AllowDeliveryNotHome { get; set; }
    public bool HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest { get; set; }
    public int? HSE_ServiceTimeFirstStopSeconds { get; set; }
    public int? HSE_ServiceTimeAdditionalStopSeconds { get; set; }


    public HomeDeliverySetting() { }

    /// <summary>
    /// The OFF_Id parameter has the same name as the inherited property and is passed on unchanged.
    /// </summary>
    public HomeDeliverySetting(System.Data.DataRow dr, int OFF_Id) { Load(dr, OFF_Id); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr, int OFF_Id)
    {
        // The this. prefix is required because the parameter OFF_Id hides the inherited member.
        // Without it, the assignment would set the parameter to itself and leave the property
        // unchanged.
        this.OFF_Id = OFF_Id;
        Id = (int)dr["HSE_Id"];

        HSE_ROG_Id = Util.CheckForNullInteger(dr["HSE_ROG_Id"]);
        Name = (string)dr["HSE_Name"];
        // This is a nullable time of day only, with no date attached.
        HSE_DeadlineForDateChange = Util.CheckForNullableLocalTime(dr["HSE_DeadlineForDateChange"]);
        HSE_EstimatedTimesRoundingMinutes = Util.CheckForNullableInteger(dr["HSE_EstimatedTimesRoundingMinutes"]);
        HSE_EstimatedTimesMinutesBefore = Util.CheckForNullableInteger(dr["HSE_EstimatedTimesMinutesBefore"]);
        HSE_EstimatedTimesMinutesAfter = Util.CheckForNullableInteger(dr["HSE_EstimatedTimesMinutesAfter"]);
        HSE_DaysAvailableForChange = Util.CheckForNullableInteger(dr["HSE_DaysAvailableForChange"]);
        HSE_MinusDaysAvailableForChange = Util.CheckForNullableInteger(dr["HSE_MinusDaysAvailableForChange"]);
        // Each flag below is a direct bool cast, so a DBNull in any of these columns throws
        // InvalidCastException. The load then stops partway, with the earlier fields already set.
        HSE_ActivateRating = (bool)dr["HSE_ActivateRating"];
        HSE_ActivateRatingComment = (bool)dr["HSE_ActivateRatingComment"];
        HSE_MustChangeDate = (bool)dr["HSE_MustChangeDate"];
        HSE_CanChangeDate = (bool)dr["HSE_CanChangeDate"];
        HSE_AcceptDate = (bool)dr["HSE_AcceptDate"];
        HSE_SaturdayIsAllowedDate = (bool)dr["HSE_SaturdayIsAllowedDate"];
        HSE_DateTimeSelectionFromRouteSuggestions = (bool)dr["HSE_DateTimeSelectionFromRouteSuggestions"];
        HSE_DateTimeSelectionShowTimes = (bool)dr["HSE_DateTimeSelectionShowTimes"];
        HSE_SundayIsAllowedDate = (bool)dr["HSE_SundayIsAllowedDate"];
        HSE_CanChangeEntryCode = (bool)dr["HSE_CanChangeEntryCode"];
        HSE_CanChangeSenderInstruction = (bool)dr["HSE_CanChangeSenderInstruction"];
        HSE_AllowDeliveryNotHome = (bool)dr["HSE_AllowDeliveryNotHome"];
        HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest = (bool)dr["HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest"];
        // The stop service times are nullable ints read through the same helper as the
        // estimated-time values above.
        HSE_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["HSE_ServiceTimeFirstStopSeconds"]);
        HSE_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["HSE_ServiceTimeAdditionalStopSeconds"]);
        IsActive = (bool)dr["HSE_Active"];
    }

    public void Load(System.Data.DataRow dr, int OFF_Id) { LoadAsSearchResult(dr, OFF_Id); }

    #endregion

}
