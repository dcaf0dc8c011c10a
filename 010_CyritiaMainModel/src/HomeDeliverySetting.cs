/*
 * Maps a home-delivery settings row onto an object in two stages. LoadAsSearchResult reads the id,
 * name and active flag, and Load calls it first before reading the rest, so the row given to Load
 * needs every column. The numeric settings are int? values filled through
 * Util.CheckForNullableInteger, so an unset value can stay null rather than become 0. Every
 * boolean flag is cast directly and throws InvalidCastException on DBNull.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class HomeDeliverySetting : ModelBase
{
    public int HSE_Id { get; set; }
    public int HSE_ROG_Id { get; set; }
    /// <summary>
    /// The nullable ints keep "not configured" separate from a configured 0, so code that reads
    /// .Value must check HasValue first or it throws.
    /// </summary>
    public int? HSE_EstimatedTimesRoundingMinutes { get; set; }
    public int? HSE_EstimatedTimesMinutesBefore { get; set; }
    public int? HSE_EstimatedTimesMinutesAfter { get; set; }
    public int? HSE_DaysAvailableForChange { get; set; }
    public int? HSE_MinusDaysAvailableForChange { get; set; }
    public string HSE_Name { get; set; }
    /// <summary>
    /// Read through Util.CheckForNullableLocalTime, a different helper from the
    /// CheckForNullLocalTime used for the ferry times.
    /// </summary>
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

    /// <summary>
    /// Maps onto the inherited IsActive, so the constructor's IsActive = true also makes HSE_Active
    /// true.
    /// </summary>
    public bool HSE_Active
    {
        get => IsActive;
        set => IsActive = value;
    }
    public HomeDeliverySetting()
    {
        IsActive = true;
        HSE_Name = string.Empty;
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        HSE_Id = (int)dr["HSE_Id"];
        // ToString returns an empty string for DBNull, so a missing name does not throw.
        HSE_Name = dr["HSE_Name"].ToString();
        HSE_Active = (bool)dr["HSE_Active"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // HSE_ROG_Id is non-nullable and filled through Util.CheckForNullInteger, unlike the int?
        // settings after it.
        HSE_ROG_Id = Util.CheckForNullInteger(dr["HSE_ROG_Id"]);
        HSE_EstimatedTimesRoundingMinutes = Util.CheckForNullableInteger(dr["HSE_EstimatedTimesRoundingMinutes"]);
        HSE_EstimatedTimesMinutesBefore = Util.CheckForNullableInteger(dr["HSE_EstimatedTimesMinutesBefore"]);
        HSE_EstimatedTimesMinutesAfter = Util.CheckForNullableInteger(dr["HSE_EstimatedTimesMinutesAfter"]);
        HSE_DaysAvailableForChange = Util.CheckForNullableInteger(dr["HSE_DaysAvailableForChange"]);
        HSE_MinusDaysAvailableForChange = Util.CheckForNullableInteger(dr["HSE_MinusDaysAvailableForChange"]);
        HSE_DeadlineForDateChange = Util.CheckForNullableLocalTime(dr["HSE_DeadlineForDateChange"]);
        // The flags are read in a different order from their declarations, but each assignment is
        // independent, so the order here does not matter.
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
        HSE_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["HSE_ServiceTimeFirstStopSeconds"]);
        HSE_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["HSE_ServiceTimeAdditionalStopSeconds"]);
    }
}
