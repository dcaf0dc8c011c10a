/*
 * Describes a hub held in the cache as a read-only view over Model.Cache.Hub, built on the generic
 * ICacheItem<T> base. Its HUB_ properties cover address, contact, printer, report, splitting and
 * notification settings, and every one has only a getter. Three methods answer opening-hours
 * questions. GetOpeningHours and IsOpen both take a DateTime and an offTime flag, while
 * UsingOpeningHours takes no arguments.
 */
using System;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface ISelectableHub : ICacheItem<Model.Cache.Hub>
{
    public bool HUB_Active { get; }
    public string HUB_AddrLine1 { get; }
    public string HUB_AddrLine2 { get; }
    public string HUB_AddrLine3 { get; }
    public string HUB_AssignmentListPrinter { get; }
    public bool HUB_AvailableInMobileDevice { get; }
    public bool HUB_AvailableInTerminalApp { get; }
    public DateTime HUB_Changed { get; }
    public string HUB_City { get; }
    public string HUB_Code { get; }
    public string HUB_Company { get; }
    public string HUB_ContactPerson { get; }
    public string HUB_ContactPerson2 { get; }
    public int HUB_COU_Id { get; }
    public string HUB_EmailAddress { get; }
    public string HUB_EmailAddress2 { get; }
    public string HUB_Fax { get; }
    public string HUB_Fax2 { get; }
    public bool HUB_ForcePODOnArrival { get; }
    public string HUB_FreightBillPrinter { get; }
    public int HUB_HandlingTimeMinutes { get; }
    /// <summary>
    /// HUB_HUB_Id_MainHub is a plain int and HUB_MainHub is a separate bool. The interface does not
    /// relate the two, so a caller should not assume they agree.
    /// </summary>
    public int HUB_HUB_Id_MainHub { get; }
    public int HUB_Id { get; }
    public string HUB_Info { get; }
    public string HUB_LabelPrinter { get; }
    /// <summary>
    /// Latitude and longitude are each decimal? and can be null independently, so both need a
    /// HasValue check before a position is built from them.
    /// </summary>
    public decimal? HUB_Latitude { get; }
    public decimal? HUB_Longitude { get; }
    public bool HUB_MainHub { get; }
    public decimal HUB_ManualSplitSharingFactor { get; }
    public string HUB_Name { get; }
    public string HUB_NotificationEmailAddress { get; }
    public string HUB_NotificationPhone { get; }
    public bool HUB_OptionalPODOnArrival { get; }
    public int HUB_Order { get; }
    public string HUB_Owner { get; }
    public string HUB_OwnerCode { get; }
    public string HUB_Phone { get; }
    public string HUB_Phone2 { get; }
    public int HUB_REG_Id_AutoDispatch { get; }
    public int HUB_REP_Id_FreightBill { get; }
    public int HUB_REP_Id_Label { get; }
    public int HUB_REP_Id_SortLabel { get; }
    public bool HUB_ResourcePricing { get; }
    public bool HUB_SameDriverAfterSplittingOrAssigning { get; }
    public bool HUB_SameSubcontractorAfterSplittingOrAssigning { get; }
    public bool HUB_SameTrailerAfterSplittingOrAssigning { get; }
    public bool HUB_SameVehicleAfterSplittingOrAssigning { get; }
    public int HUB_SCO_Id { get; }
    public bool HUB_SendArrivalNotificationsEmail { get; }
    public bool HUB_SendArrivalNotificationsSMS { get; }
    public bool HUB_SendDepartureNotificationsEmail { get; }
    public bool HUB_SendDepartureNotificationsSMS { get; }
    /// <summary>
    /// These are nullable seconds, like OFF_ServiceTimeFirstStopSeconds and
    /// OFF_ServiceTimeAdditionalStopSeconds on IOffice. Null stays distinct from 0.
    /// </summary>
    public int? HUB_ServiceTimeAdditionalStopSeconds { get; }
    public int? HUB_ServiceTimeFirstStopSeconds { get; }
    public int HUB_SharingPoints { get; }
    public string HUB_SortLabelPrinter { get; }
    public bool HUB_SplitShipments { get; }
    public string HUB_State { get; }
    public string HUB_Street { get; }
    public string HUB_StreetNo { get; }
    public int HUB_TAX_Id { get; }
    public string HUB_TerminalSettingsXML { get; }
    public string HUB_Text { get; }
    public bool HUB_UseCustomTerminalSettings { get; }
    public bool HUB_UseManualSplitSharingFactor { get; }
    public int HUB_USR_Id { get; }
    public string HUB_ZipCode { get; }

    /// <summary>
    /// Uses System.DateTime rather than the NodaTime types IOffice uses for times, so a caller
    /// holding a LocalTime must convert it first.
    /// </summary>
    public HubOpeningHours GetOpeningHours(DateTime d, bool offTime);
    
    /// <summary>
    /// Takes no arguments, so a caller can ask it before calling GetOpeningHours or IsOpen.
    /// </summary>
    public bool UsingOpeningHours();

    public bool IsOpen(DateTime d, bool offTime);
}
