/*
 * Maps one DataRow of hub data onto a cache item, filling both its own HUB_ properties and the
 * members it inherits from CacheItemModelBase (OFF_Id, Id, Order, Name, Code, IsActive). The
 * DataRow constructor calls Load, which passes straight to LoadAsSearchResult, so every entry
 * point reads the same full set of columns in one pass. The parameterless constructor leaves every
 * property at its default for callers that fill it by hand. A row that lacks any named column
 * makes the load throw, so the query feeding it must return all of them.
 */
namespace Cyritia.Main.Model.Cache
{
    using System;
    using System.Data;
    using Cyritia.Main.Utility;

    public class Hub : CacheItemModelBase
    {
        /// <summary>
        /// Of the integer properties, HUB_COU_Id, HUB_SharingPoints and HUB_HandlingTimeMinutes are
        /// unboxed directly, so their columns must hold non-null int values; the other keys go
        /// through Util.CheckForNullInteger rather than a plain cast.
        /// </summary>
        public int HUB_COU_Id { get; set; }
        public int HUB_TAX_Id { get; set; }
        public int HUB_HUB_Id_MainHub { get; set; }
        public int HUB_SCO_Id { get; set; }
        public int HUB_REP_Id_Label { get; set; }
        public int HUB_REP_Id_FreightBill { get; set; }
        public int HUB_REP_Id_SortLabel { get; set; }
        public int HUB_REG_Id_AutoDispatch { get; set; }
        public int HUB_SharingPoints { get; set; }
        public int HUB_HandlingTimeMinutes { get; set; }
        public int HUB_USR_Id { get; set; }
        public decimal HUB_ManualSplitSharingFactor { get; set; }


        /// <summary>
        /// Every string below is read with a (string) cast, which throws InvalidCastException on
        /// DBNull.Value, so each of these columns must be non-null for the load to finish.
        /// </summary>
        public string HUB_Owner { get; set; }
        public string HUB_OwnerCode { get; set; }
        public string HUB_ContactPerson { get; set; }
        public string HUB_Phone { get; set; }
        public string HUB_Fax { get; set; }
        public string HUB_EmailAddress { get; set; }
        public string HUB_ContactPerson2 { get; set; }
        public string HUB_Phone2 { get; set; }
        public string HUB_Fax2 { get; set; }
        public string HUB_EmailAddress2 { get; set; }
        public string HUB_AddrLine1 { get; set; }
        public string HUB_AddrLine2 { get; set; }
        public string HUB_AddrLine3 { get; set; }
        public string HUB_Info { get; set; }
        public string HUB_Company { get; set; }
        public string HUB_Street { get; set; }
        public string HUB_StreetNo { get; set; }
        public string HUB_ZipCode { get; set; }
        public string HUB_City { get; set; }
        public string HUB_State { get; set; }
        public string HUB_LabelPrinter { get; set; }
        public string HUB_FreightBillPrinter { get; set; }
        public string HUB_SortLabelPrinter { get; set; }
        public string HUB_AssignmentListPrinter { get; set; }
        public string HUB_NotificationEmailAddress { get; set; }
        public string HUB_NotificationPhone { get; set; }
        /// <summary>
        /// Kept as the raw string from the row; nothing in this class parses or checks the XML.
        /// </summary>
        public string HUB_TerminalSettingsXML { get; set; }
        public string HUB_Text { get; set; }

        /// <summary>
        /// Every flag is unboxed with (bool), so a null or non-bit column throws instead of
        /// defaulting to false.
        /// </summary>
        public bool HUB_UseCustomTerminalSettings { get; set; }
        public bool HUB_SendArrivalNotificationsEmail { get; set; }
        public bool HUB_SendArrivalNotificationsSMS { get; set; }
        public bool HUB_SendDepartureNotificationsEmail { get; set; }
        public bool HUB_SendDepartureNotificationsSMS { get; set; }
        public bool HUB_MainHub { get; set; }
        public bool HUB_AvailableInMobileDevice { get; set; }
        public bool HUB_AvailableInTerminalApp { get; set; }
        public bool HUB_ForcePODOnArrival { get; set; }
        public bool HUB_OptionalPODOnArrival { get; set; }
        public bool HUB_ResourcePricing { get; set; }
        public bool HUB_SameDriverAfterSplittingOrAssigning { get; set; }
        public bool HUB_SameVehicleAfterSplittingOrAssigning { get; set; }
        public bool HUB_SameTrailerAfterSplittingOrAssigning { get; set; }
        public bool HUB_SameSubcontractorAfterSplittingOrAssigning { get; set; }
        public bool HUB_UseManualSplitSharingFactor { get; set; }
        public bool HUB_SplitShipments { get; set; }

        /// <summary>
        /// Nullable types let a missing service time or coordinate be told apart from a real 0,
        /// such as a hub lying exactly at longitude 0.
        /// </summary>
        public int? HUB_ServiceTimeFirstStopSeconds { get; set; }
        public int? HUB_ServiceTimeAdditionalStopSeconds { get; set; }
        public decimal? HUB_Longitude { get; set; }
        public decimal? HUB_Latitude { get; set; }

        /// <summary>
        /// Read with a direct (DateTime) cast, so its column must be non-null.
        /// </summary>
        public DateTime HUB_Changed { get; set; }

        public Hub()
            : base()
        {
        }


        /// <summary>
        /// Loads at once, so a row with a missing column or an unexpected type makes construction
        /// throw and no half-built Hub reaches the caller.
        /// </summary>
        public Hub(DataRow dr)
            : base()
        {
            this.Load(dr);
        }

        /// <summary>
        /// Loads every mapped column, the same work Load does. Properties are set one after
        /// another, so an exception midway leaves an existing instance with the earlier properties
        /// already overwritten and the later ones unchanged.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            // OFF_Id comes from the row itself here, whereas Image takes it as a parameter.
            this.OFF_Id = (int)dr["OFF_Id"];
            // HUB_Id fills the inherited Id; likewise HUB_Order, HUB_Name, HUB_Code and HUB_Active
            // fill Order, Name, Code and IsActive, so code reading those base members sees the
            // hub's values.
            this.Id = (int)dr["HUB_Id"];
            this.HUB_COU_Id = (int)dr["HUB_COU_Id"];
            this.HUB_TAX_Id = Util.CheckForNullInteger(dr["HUB_TAX_Id"]);
            this.HUB_HUB_Id_MainHub = Util.CheckForNullInteger(dr["HUB_HUB_Id_MainHub"]);
            this.HUB_SCO_Id = Util.CheckForNullInteger(dr["HUB_SCO_Id"]);
            this.HUB_REP_Id_Label = Util.CheckForNullInteger(dr["HUB_REP_Id_Label"]);
            this.HUB_REP_Id_FreightBill = Util.CheckForNullInteger(dr["HUB_REP_Id_FreightBill"]);
            this.HUB_REP_Id_SortLabel = Util.CheckForNullInteger(dr["HUB_REP_Id_SortLabel"]);
            this.HUB_REG_Id_AutoDispatch = Util.CheckForNullInteger(dr["HUB_REG_Id_AutoDispatch"]);
            this.HUB_USR_Id = Util.CheckForNullInteger(dr["HUB_USR_Id"]);
            // Unboxed directly, so HUB_Order must be a non-null int column.
            this.Order = (int)dr["HUB_Order"];
            this.HUB_SharingPoints = (int)dr["HUB_SharingPoints"];
            this.HUB_HandlingTimeMinutes = (int)dr["HUB_HandlingTimeMinutes"];
            // Unboxing needs the boxed type to match exactly, so an int or double column throws
            // InvalidCastException here even when its value would fit in a decimal.
            this.HUB_ManualSplitSharingFactor = (decimal)dr["HUB_ManualSplitSharingFactor"];
            this.Name = (string)dr["HUB_Name"];
            this.Code = (string)dr["HUB_Code"];
            this.HUB_Owner = (string)dr["HUB_Owner"];
            this.HUB_OwnerCode = (string)dr["HUB_OwnerCode"];
            this.HUB_ContactPerson = (string)dr["HUB_ContactPerson"];
            this.HUB_Phone = (string)dr["HUB_Phone"];
            this.HUB_Fax = (string)dr["HUB_Fax"];
            this.HUB_EmailAddress = (string)dr["HUB_EmailAddress"];
            this.HUB_ContactPerson2 = (string)dr["HUB_ContactPerson2"];
            this.HUB_Phone2 = (string)dr["HUB_Phone2"];
            this.HUB_Fax2 = (string)dr["HUB_Fax2"];
            this.HUB_EmailAddress2 = (string)dr["HUB_EmailAddress2"];
            this.HUB_AddrLine1 = (string)dr["HUB_AddrLine1"];
            this.HUB_AddrLine2 = (string)dr["HUB_AddrLine2"];
            this.HUB_AddrLine3 = (string)dr["HUB_AddrLine3"];
            this.HUB_Info = (string)dr["HUB_Info"];
            this.HUB_Company = (string)dr["HUB_Company"];
            this.HUB_Street = (string)dr["HUB_Street"];
            this.HUB_StreetNo = (string)dr["HUB_StreetNo"];
            this.HUB_ZipCode = (string)dr["HUB_ZipCode"];
            this.HUB_City = (string)dr["HUB_City"];
            this.HUB_State = (string)dr["HUB_State"];
            this.HUB_LabelPrinter = (string)dr["HUB_LabelPrinter"];
            this.HUB_FreightBillPrinter = (string)dr["HUB_FreightBillPrinter"];
            this.HUB_SortLabelPrinter = (string)dr["HUB_SortLabelPrinter"];
            this.HUB_AssignmentListPrinter = (string)dr["HUB_AssignmentListPrinter"];
            this.HUB_NotificationEmailAddress = (string)dr["HUB_NotificationEmailAddress"];
            this.HUB_NotificationPhone = (string)dr["HUB_NotificationPhone"];
            this.HUB_TerminalSettingsXML = (string)dr["HUB_TerminalSettingsXML"];
            this.HUB_Text = (string)dr["HUB_Text"];
            this.HUB_UseCustomTerminalSettings = (bool)dr["HUB_UseCustomTerminalSettings"];
            this.HUB_SendArrivalNotificationsEmail = (bool)dr["HUB_SendArrivalNotificationsEmail"];
            this.HUB_SendArrivalNotificationsSMS = (bool)dr["HUB_SendArrivalNotificationsSMS"];
            this.HUB_SendDepartureNotificationsEmail = (bool)dr["HUB_SendDepartureNotificationsEmail"];
            this.HUB_SendDepartureNotificationsSMS = (bool)dr["HUB_SendDepartureNotificationsSMS"];
            this.HUB_MainHub = (bool)dr["HUB_MainHub"];
            this.HUB_AvailableInMobileDevice = (bool)dr["HUB_AvailableInMobileDevice"];
            this.HUB_AvailableInTerminalApp = (bool)dr["HUB_AvailableInTerminalApp"];
            this.HUB_ForcePODOnArrival = (bool)dr["HUB_ForcePODOnArrival"];
            this.HUB_OptionalPODOnArrival = (bool)dr["HUB_OptionalPODOnArrival"];
            this.HUB_ResourcePricing = (bool)dr["HUB_ResourcePricing"];
            this.HUB_SameDriverAfterSplittingOrAssigning = (bool)dr["HUB_SameDriverAfterSplittingOrAssigning"];
            this.HUB_SameVehicleAfterSplittingOrAssigning = (bool)dr["HUB_SameVehicleAfterSplittingOrAssigning"];
            this.HUB_SameTrailerAfterSplittingOrAssigning = (bool)dr["HUB_SameTrailerAfterSplittingOrAssigning"];
            this.HUB_SameSubcontractorAfterSplittingOrAssigning = (bool)dr["HUB_SameSubcontractorAfterSplittingOrAssigning"];
            this.HUB_UseManualSplitSharingFactor = (bool)dr["HUB_UseManualSplitSharingFactor"];
            this.HUB_SplitShipments = (bool)dr["HUB_SplitShipments"];
            // Filled through the nullable integer helper, so an empty column stays null.
            this.HUB_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["HUB_ServiceTimeFirstStopSeconds"]);
            this.HUB_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["HUB_ServiceTimeAdditionalStopSeconds"]);
            this.HUB_Longitude = Util.CheckForNullableDecimal(dr["HUB_Longitude"]);
            this.HUB_Latitude = Util.CheckForNullableDecimal(dr["HUB_Latitude"]);
            // The active flag lands on the inherited IsActive and, being cast directly, must not
            // be null.
            this.IsActive = (bool)dr["HUB_Active"];
            this.HUB_Changed = (DateTime)dr["HUB_Changed"];
        }

        /// <summary>
        /// Only forwards to LoadAsSearchResult, so a change to the column mapping belongs there and
        /// reaches both entry points.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
