/*
 * Holds one hub record from the cache as an observable item whose values can be changed only
 * through Load. Load copies each column of a cache model into this item. Most values go into the
 * wrapped _model, while the hub id, order, name, code and active flag go into the base item's own
 * members. Every change goes through a private setter that raises a change notification only when
 * the stored value really differs. GetData fetches hub results for an office and a list of ids
 * from the source the caller passes in. The opening-hours methods read this hub's rows from the
 * injected cache by OFF_Id and HUB_Id, and match those rows to a date through its weekday. Rows
 * marked for all days, or with no weekday, apply to every date.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Hub keeps the constructor's cache only for opening-hours lookups. Its column values arrive
/// through Load, not through the constructor, so a freshly built instance holds whatever defaults
/// the base item and _model start with.
/// </summary>
public class Hub(ICache cache) : ImplementationV2.CacheItem<Model.Cache.Hub>, ISelectableHub
{
    /// <summary>
    /// Read by UsingOpeningHours, IsOpen and GetOpeningHours to fetch this hub's opening-hour rows.
    /// GetData does not use this field; it queries the source handed to it instead.
    /// </summary>
    protected readonly ICache _cache = cache;

    #region Properties

    /// <summary>
    /// Unlike most properties here, HUB_Id, HUB_Order, HUB_Name, HUB_Code and HUB_Active are backed
    /// by the base item's Id, Order, Name, Code and Active members rather than by _model. Base code
    /// that reads those members therefore sees the same values, while each property still notifies
    /// under its own HUB_ name.
    /// </summary>
    public int HUB_Id 
    { 
        get { return Id; }
        // Every setter in this class has this shape. It is private, so outside code cannot change
        // values directly, and it raises OnPropertyChanged only when the new value differs.
        // Reloading an identical model therefore raises no notifications at all.
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("HUB_Id");
            }
        }   
    }
    /// <summary>
    /// The integer columns from here through HUB_USR_Id are stored straight in _model. A value of 0
    /// is an ordinary value to the equality check, so changing 5 to 0 is notified like any other
    /// change.
    /// </summary>
    public int HUB_COU_Id
    {
        get
        {
            return _model.HUB_COU_Id;
        }
        private set
        {
            if (_model.HUB_COU_Id != value)
            {
                _model.HUB_COU_Id = value;
                OnPropertyChanged("HUB_COU_Id");
            }
        }
    }
    public int HUB_TAX_Id
    {
        get
        {
            return _model.HUB_TAX_Id;
        }
        private set
        {
            if (_model.HUB_TAX_Id != value)
            {
                _model.HUB_TAX_Id = value;
                OnPropertyChanged("HUB_TAX_Id");
            }
        }
    }    
    /// <summary>
    /// HUB_HUB_Id_MainHub and the boolean HUB_MainHub are separate columns. Load fills each from
    /// its own model field, and nothing in this class keeps them in step.
    /// </summary>
    public int HUB_HUB_Id_MainHub
    {
        get
        {
            return _model.HUB_HUB_Id_MainHub;
        }
        private set
        {
            if (_model.HUB_HUB_Id_MainHub != value)
            {
                _model.HUB_HUB_Id_MainHub = value;
                OnPropertyChanged("HUB_HUB_Id_MainHub");
            }
        }
    }
    public int HUB_SCO_Id
    {
        get
        {
            return _model.HUB_SCO_Id;
        }
        private set
        {
            if (_model.HUB_SCO_Id != value)
            {
                _model.HUB_SCO_Id = value;
                OnPropertyChanged("HUB_SCO_Id");
            }
        }
    }
    public int HUB_REP_Id_Label
    {
        get
        {
            return _model.HUB_REP_Id_Label;
        }
        private set
        {
            if (_model.HUB_REP_Id_Label != value)
            {
                _model.HUB_REP_Id_Label = value;
                OnPropertyChanged("HUB_REP_Id_Label");
            }
        }
    }    
    public int HUB_REP_Id_FreightBill
    {
        get
        {
            return _model.HUB_REP_Id_FreightBill;
        }
        private set
        {
            if (_model.HUB_REP_Id_FreightBill != value)
            {
                _model.HUB_REP_Id_FreightBill = value;
                OnPropertyChanged("HUB_REP_Id_FreightBill");
            }
        }
    }    
    public int HUB_REP_Id_SortLabel
    {
        get
        {
            return _model.HUB_REP_Id_SortLabel;
        }
        private set
        {
            if (_model.HUB_REP_Id_SortLabel != value)
            {
                _model.HUB_REP_Id_SortLabel = value;
                OnPropertyChanged("HUB_REP_Id_SortLabel");
            }
        }
    }    
    public int HUB_REG_Id_AutoDispatch
    {
        get
        {
            return _model.HUB_REG_Id_AutoDispatch;
        }
        private set
        {
            if (_model.HUB_REG_Id_AutoDispatch != value)
            {
                _model.HUB_REG_Id_AutoDispatch = value;
                OnPropertyChanged("HUB_REG_Id_AutoDispatch");
            }
        }
    }    
    public int HUB_USR_Id
    {
        get
        {
            return _model.HUB_USR_Id;
        }
        private set
        {
            if (_model.HUB_USR_Id != value)
            {
                _model.HUB_USR_Id = value;
                OnPropertyChanged("HUB_USR_Id");
            }
        }
    }
    /// <summary>
    /// Order lives on the base item, not in _model, so it is the value base-class code works with,
    /// for example when items are ordered by the base.
    /// </summary>
    public int HUB_Order 
    { 
        get { return Order; }
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("HUB_Order");
            }
        }   
    }
    public int HUB_SharingPoints
    {
        get
        {
            return _model.HUB_SharingPoints;
        }
        private set
        {
            if (_model.HUB_SharingPoints != value)
            {
                _model.HUB_SharingPoints = value;
                OnPropertyChanged("HUB_SharingPoints");
            }
        }
    }
    public int HUB_HandlingTimeMinutes
    {
        get
        {
            return _model.HUB_HandlingTimeMinutes;
        }
        private set
        {
            if (_model.HUB_HandlingTimeMinutes != value)
            {
                _model.HUB_HandlingTimeMinutes = value;
                OnPropertyChanged("HUB_HandlingTimeMinutes");
            }
        }
    }
    /// <summary>
    /// Decimal equality is numeric and ignores scale, so replacing 1.0 with 1.00 counts as no
    /// change. No notification fires, and the stored value keeps its old scale.
    /// </summary>
    public decimal HUB_ManualSplitSharingFactor 
    { 
        get { return _model.HUB_ManualSplitSharingFactor; }
        private set
        {
            if (_model.HUB_ManualSplitSharingFactor != value)
            {
                _model.HUB_ManualSplitSharingFactor = value;
                OnPropertyChanged("HUB_ManualSplitSharingFactor");
            }
        }   
    }
    /// <summary>
    /// Strings are compared with ==, which is ordinal and case-sensitive. Changing "Hub" to "hub"
    /// therefore notifies, and so does changing null to an empty string, even though both may
    /// display the same.
    /// </summary>
    public string HUB_Name 
    { 
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("HUB_Name");
            }
        }   
    }
    public string HUB_Code 
    { 
        get { return Code; }
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged("HUB_Code");
            }
        }   
    }
    public string HUB_Owner
    {
        get
        {
            return _model.HUB_Owner;
        }
        private set
        {
            if (_model.HUB_Owner != value)
            {
                _model.HUB_Owner = value;
                OnPropertyChanged("HUB_Owner");
            }
        }
    }    
    public string HUB_OwnerCode
    {
        get
        {
            return _model.HUB_OwnerCode;
        }
        private set
        {
            if (_model.HUB_OwnerCode != value)
            {
                _model.HUB_OwnerCode = value;
                OnPropertyChanged("HUB_OwnerCode");
            }
        }
    }    
    public string HUB_ContactPerson
    {
        get
        {
            return _model.HUB_ContactPerson;
        }
        private set
        {
            if (_model.HUB_ContactPerson != value)
            {
                _model.HUB_ContactPerson = value;
                OnPropertyChanged("HUB_ContactPerson");
            }
        }
    }    
    public string HUB_Phone
    {
        get
        {
            return _model.HUB_Phone;
        }
        private set
        {
            if (_model.HUB_Phone != value)
            {
                _model.HUB_Phone = value;
                OnPropertyChanged("HUB_Phone");
            }
        }
    }    
    public string HUB_Fax
    {
        get
        {
            return _model.HUB_Fax;
        }
        private set
        {
            if (_model.HUB_Fax != value)
            {
                _model.HUB_Fax = value;
                OnPropertyChanged("HUB_Fax");
            }
        }
    }
    public string HUB_EmailAddress
    {
        get
        {
            return _model.HUB_EmailAddress;
        }
        private set
        {
            if (_model.HUB_EmailAddress != value)
            {
                _model.HUB_EmailAddress = value;
                OnPropertyChanged("HUB_EmailAddress");
            }
        }
    }    
    public string HUB_ContactPerson2
    {
        get
        {
            return _model.HUB_ContactPerson2;
        }
        private set
        {
            if (_model.HUB_ContactPerson2 != value)
            {
                _model.HUB_ContactPerson2 = value;
                OnPropertyChanged("HUB_ContactPerson2");
            }
        }
    }    
    public string HUB_Phone2
    {
        get
        {
            return _model.HUB_Phone2;
        }
        private set
        {
            if (_model.HUB_Phone2 != value)
            {
                _model.HUB_Phone2 = value;
                OnPropertyChanged("HUB_Phone2");
            }
        }
    }    
    public string HUB_Fax2
    {
        get
        {
            return _model.HUB_Fax2;
        }
        private set
        {
            if (_model.HUB_Fax2 != value)
            {
                _model.HUB_Fax2 = value;
                OnPropertyChanged("HUB_Fax2");
            }
        }
    }
    public string HUB_EmailAddress2
    {
        get
        {
            return _model.HUB_EmailAddress2;
        }
        private set
        {
            if (_model.HUB_EmailAddress2 != value)
            {
                _model.HUB_EmailAddress2 = value;
                OnPropertyChanged("HUB_EmailAddress2");
            }
        }
    }    
    public string HUB_AddrLine1
    {
        get
        {
            return _model.HUB_AddrLine1;
        }
        private set
        {
            if (_model.HUB_AddrLine1 != value)
            {
                _model.HUB_AddrLine1 = value;
                OnPropertyChanged("HUB_AddrLine1");
            }
        }
    }    
    public string HUB_AddrLine2
    {
        get
        {
            return _model.HUB_AddrLine2;
        }
        private set
        {
            if (_model.HUB_AddrLine2 != value)
            {
                _model.HUB_AddrLine2 = value;
                OnPropertyChanged("HUB_AddrLine2");
            }
        }
    }    
    public string HUB_AddrLine3
    {
        get
        {
            return _model.HUB_AddrLine3;
        }
        private set
        {
            if (_model.HUB_AddrLine3 != value)
            {
                _model.HUB_AddrLine3 = value;
                OnPropertyChanged("HUB_AddrLine3");
            }
        }
    }
    public string HUB_Info
    {
        get
        {
            return _model.HUB_Info;
        }
        private set
        {
            if (_model.HUB_Info != value)
            {
                _model.HUB_Info = value;
                OnPropertyChanged("HUB_Info");
            }
        }
    }
    public string HUB_Company
    {
        get
        {
            return _model.HUB_Company;
        }
        private set
        {
            if (_model.HUB_Company != value)
            {
                _model.HUB_Company = value;
                OnPropertyChanged("HUB_Company");
            }
        }
    }    
    public string HUB_Street
    {
        get
        {
            return _model.HUB_Street;
        }
        private set
        {
            if (_model.HUB_Street != value)
            {
                _model.HUB_Street = value;
                OnPropertyChanged("HUB_Street");
            }
        }
    }    
    public string HUB_StreetNo
    {
        get
        {
            return _model.HUB_StreetNo;
        }
        private set
        {
            if (_model.HUB_StreetNo != value)
            {
                _model.HUB_StreetNo = value;
                OnPropertyChanged("HUB_StreetNo");
            }
        }
    }    
    public string HUB_ZipCode
    {
        get
        {
            return _model.HUB_ZipCode;
        }
        private set
        {
            if (_model.HUB_ZipCode != value)
            {
                _model.HUB_ZipCode = value;
                OnPropertyChanged("HUB_ZipCode");
            }
        }
    }    
    public string HUB_City
    {
        get
        {
            return _model.HUB_City;
        }
        private set
        {
            if (_model.HUB_City != value)
            {
                _model.HUB_City = value;
                OnPropertyChanged("HUB_City");
            }
        }
    }    
    public string HUB_State
    {
        get
        {
            return _model.HUB_State;
        }
        private set
        {
            if (_model.HUB_State != value)
            {
                _model.HUB_State = value;
                OnPropertyChanged("HUB_State");
            }
        }
    }    
    public string HUB_LabelPrinter
    {
        get
        {
            return _model.HUB_LabelPrinter;
        }
        private set
        {
            if (_model.HUB_LabelPrinter != value)
            {
                _model.HUB_LabelPrinter = value;
                OnPropertyChanged("HUB_LabelPrinter");
            }
        }
    }    
    public string HUB_FreightBillPrinter
    {
        get
        {
            return _model.HUB_FreightBillPrinter;
        }
        private set
        {
            if (_model.HUB_FreightBillPrinter != value)
            {
                _model.HUB_FreightBillPrinter = value;
                OnPropertyChanged("HUB_FreightBillPrinter");
            }
        }
    }    
    public string HUB_SortLabelPrinter
    {
        get
        {
            return _model.HUB_SortLabelPrinter;
        }
        private set
        {
            if (_model.HUB_SortLabelPrinter != value)
            {
                _model.HUB_SortLabelPrinter = value;
                OnPropertyChanged("HUB_SortLabelPrinter");
            }
        }
    }    
    public string HUB_AssignmentListPrinter
    {
        get
        {
            return _model.HUB_AssignmentListPrinter;
        }
        private set
        {
            if (_model.HUB_AssignmentListPrinter != value)
            {
                _model.HUB_AssignmentListPrinter = value;
                OnPropertyChanged("HUB_AssignmentListPrinter");
            }
        }
    }
    public string HUB_NotificationEmailAddress
    {
        get
        {
            return _model.HUB_NotificationEmailAddress;
        }
        private set
        {
            if (_model.HUB_NotificationEmailAddress != value)
            {
                _model.HUB_NotificationEmailAddress = value;
                OnPropertyChanged("HUB_NotificationEmailAddress");
            }
        }
    }    
    public string HUB_NotificationPhone
    {
        get
        {
            return _model.HUB_NotificationPhone;
        }
        private set
        {
            if (_model.HUB_NotificationPhone != value)
            {
                _model.HUB_NotificationPhone = value;
                OnPropertyChanged("HUB_NotificationPhone");
            }
        }
    }
    public string HUB_Text
    {
        get
        {
            return _model.HUB_Text;
        }
        private set
        {
            if (_model.HUB_Text != value)
            {
                _model.HUB_Text = value;
                OnPropertyChanged("HUB_Text");
            }
        }
    }    
    /// <summary>
    /// The settings XML is held as plain text and compared as a whole string. Any whitespace or
    /// attribute-order difference counts as a change, even when the parsed XML would be the same.
    /// </summary>
    public string HUB_TerminalSettingsXML
    {
        get
        {
            return _model.HUB_TerminalSettingsXML;
        }
        private set
        {
            if (_model.HUB_TerminalSettingsXML != value)
            {
                _model.HUB_TerminalSettingsXML = value;
                OnPropertyChanged("HUB_TerminalSettingsXML");
            }
        }
    }
    public bool HUB_UseCustomTerminalSettings 
    { 
        get { return _model.HUB_UseCustomTerminalSettings; }
        private set
        {
            if (_model.HUB_UseCustomTerminalSettings != value)
            {
                _model.HUB_UseCustomTerminalSettings = value;
                OnPropertyChanged("HUB_UseCustomTerminalSettings");
            }
        }   
    }
    public bool HUB_SendArrivalNotificationsEmail 
    { 
        get { return _model.HUB_SendArrivalNotificationsEmail; }
        private set
        {
            if (_model.HUB_SendArrivalNotificationsEmail != value)
            {
                _model.HUB_SendArrivalNotificationsEmail = value;
                OnPropertyChanged("HUB_SendArrivalNotificationsEmail");
            }
        }   
    }
    public bool HUB_SendArrivalNotificationsSMS 
    { 
        get { return _model.HUB_SendArrivalNotificationsSMS; }
        private set
        {
            if (_model.HUB_SendArrivalNotificationsSMS != value)
            {
                _model.HUB_SendArrivalNotificationsSMS = value;
                OnPropertyChanged("HUB_SendArrivalNotificationsSMS");
            }
        }   
    }
    public bool HUB_SendDepartureNotificationsEmail 
    { 
        get { return _model.HUB_SendDepartureNotificationsEmail; }
        private set
        {
            if (_model.HUB_SendDepartureNotificationsEmail != value)
            {
                _model.HUB_SendDepartureNotificationsEmail = value;
                OnPropertyChanged("HUB_SendDepartureNotificationsEmail");
            }
        }   
    }
    public bool HUB_SendDepartureNotificationsSMS 
    { 
        get { return _model.HUB_SendDepartureNotificationsSMS; }
        private set
        {
            if (_model.HUB_SendDepartureNotificationsSMS != value)
            {
                _model.HUB_SendDepartureNotificationsSMS = value;
                OnPropertyChanged("HUB_SendDepartureNotificationsSMS");
            }
        }   
    }    
    public bool HUB_MainHub 
    { 
        get { return _model.HUB_MainHub; }
        private set
        {
            if (_model.HUB_MainHub != value)
            {
                _model.HUB_MainHub = value;
                OnPropertyChanged("HUB_MainHub");
            }
        }   
    }    
    public bool HUB_AvailableInMobileDevice 
    { 
        get { return _model.HUB_AvailableInMobileDevice; }
        private set
        {
            if (_model.HUB_AvailableInMobileDevice != value)
            {
                _model.HUB_AvailableInMobileDevice = value;
                OnPropertyChanged("HUB_AvailableInMobileDevice");
            }
        }   
    }    
    public bool HUB_AvailableInTerminalApp 
    { 
        get { return _model.HUB_AvailableInTerminalApp; }
        private set
        {
            if (_model.HUB_AvailableInTerminalApp != value)
            {
                _model.HUB_AvailableInTerminalApp = value;
                OnPropertyChanged("HUB_AvailableInTerminalApp");
            }
        }   
    }    
    public bool HUB_ForcePODOnArrival 
    { 
        get { return _model.HUB_ForcePODOnArrival; }
        private set
        {
            if (_model.HUB_ForcePODOnArrival != value)
            {
                _model.HUB_ForcePODOnArrival = value;
                OnPropertyChanged("HUB_ForcePODOnArrival");
            }
        }   
    }
    public bool HUB_OptionalPODOnArrival 
    { 
        get { return _model.HUB_OptionalPODOnArrival; }
        private set
        {
            if (_model.HUB_OptionalPODOnArrival != value)
            {
                _model.HUB_OptionalPODOnArrival = value;
                OnPropertyChanged("HUB_OptionalPODOnArrival");
            }
        }   
    }    
    public bool HUB_ResourcePricing 
    { 
        get { return _model.HUB_ResourcePricing; }
        private set
        {
            if (_model.HUB_ResourcePricing != value)
            {
                _model.HUB_ResourcePricing = value;
                OnPropertyChanged("HUB_ResourcePricing");
            }
        }   
    }
    public bool HUB_SameDriverAfterSplittingOrAssigning 
    { 
        get { return _model.HUB_SameDriverAfterSplittingOrAssigning; }
        private set
        {
            if (_model.HUB_SameDriverAfterSplittingOrAssigning != value)
            {
                _model.HUB_SameDriverAfterSplittingOrAssigning = value;
                OnPropertyChanged("HUB_SameDriverAfterSplittingOrAssigning");
            }
        }   
    }
    public bool HUB_SameVehicleAfterSplittingOrAssigning 
    { 
        get { return _model.HUB_SameVehicleAfterSplittingOrAssigning; }
        private set
        {
            if (_model.HUB_SameVehicleAfterSplittingOrAssigning != value)
            {
                _model.HUB_SameVehicleAfterSplittingOrAssigning = value;
                OnPropertyChanged("HUB_SameVehicleAfterSplittingOrAssigning");
            }
        }   
    }
    public bool HUB_SameTrailerAfterSplittingOrAssigning 
    { 
        get { return _model.HUB_SameTrailerAfterSplittingOrAssigning; }
        private set
        {
            if (_model.HUB_SameTrailerAfterSplittingOrAssigning != value)
            {
                _model.HUB_SameTrailerAfterSplittingOrAssigning = value;
                OnPropertyChanged("HUB_SameTrailerAfterSplittingOrAssigning");
            }
        }   
    }
    public bool HUB_SameSubcontractorAfterSplittingOrAssigning 
    { 
        get { return _model.HUB_SameSubcontractorAfterSplittingOrAssigning; }
        private set
        {
            if (_model.HUB_SameSubcontractorAfterSplittingOrAssigning != value)
            {
                _model.HUB_SameSubcontractorAfterSplittingOrAssigning = value;
                OnPropertyChanged("HUB_SameSubcontractorAfterSplittingOrAssigning");
            }
        }   
    }
    /// <summary>
    /// This flag and HUB_ManualSplitSharingFactor are loaded independently. Nothing in this class
    /// reads the flag to decide whether the factor applies.
    /// </summary>
    public bool HUB_UseManualSplitSharingFactor 
    { 
        get { return _model.HUB_UseManualSplitSharingFactor; }
        private set
        {
            if (_model.HUB_UseManualSplitSharingFactor != value)
            {
                _model.HUB_UseManualSplitSharingFactor = value;
                OnPropertyChanged("HUB_UseManualSplitSharingFactor");
            }
        }   
    }
    public bool HUB_SplitShipments 
    { 
        get { return _model.HUB_SplitShipments; }
        private set
        {
            if (_model.HUB_SplitShipments != value)
            {
                _model.HUB_SplitShipments = value;
                OnPropertyChanged("HUB_SplitShipments");
            }
        }   
    }
    /// <summary>
    /// The != comparison is lifted for int?, so null and 0 differ: moving from no value to 0
    /// seconds raises a notification, while null to null does not.
    /// </summary>
    public int? HUB_ServiceTimeFirstStopSeconds
    {
        get
        {
            return _model.HUB_ServiceTimeFirstStopSeconds;
        }
        private set
        {
            if (_model.HUB_ServiceTimeFirstStopSeconds != value)
            {
                _model.HUB_ServiceTimeFirstStopSeconds = value;
                OnPropertyChanged("HUB_ServiceTimeFirstStopSeconds");
            }
        }
    }
    public int? HUB_ServiceTimeAdditionalStopSeconds
    {
        get
        {
            return _model.HUB_ServiceTimeAdditionalStopSeconds;
        }
        private set
        {
            if (_model.HUB_ServiceTimeAdditionalStopSeconds != value)
            {
                _model.HUB_ServiceTimeAdditionalStopSeconds = value;
                OnPropertyChanged("HUB_ServiceTimeAdditionalStopSeconds");
            }
        }
    }

    /// <summary>
    /// The same lifted comparison applies to the coordinates. A change from null to 0 notifies, but
    /// a change from 8.5 to 8.50 does not, because decimal equality ignores scale.
    /// </summary>
    public decimal? HUB_Longitude
    {
        get
        {
            return _model.HUB_Longitude;
        }
        private set
        {
            if (_model.HUB_Longitude != value)
            {
                _model.HUB_Longitude = value;
                OnPropertyChanged("HUB_Longitude");
            }
        }
    }

    public decimal? HUB_Latitude
    {
        get
        {
            return _model.HUB_Latitude;
        }
        private set
        {
            if (_model.HUB_Latitude != value)
            {
                _model.HUB_Latitude = value;
                OnPropertyChanged("HUB_Latitude");
            }
        }
    }

    /// <summary>
    /// Backed by the base Active member. Load fills it from model.IsActive, so the flag's name on
    /// the cache model differs from the name here.
    /// </summary>
    public bool HUB_Active 
    { 
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("HUB_Active");
            }
        }   
    }
    /// <summary>
    /// DateTime equality compares ticks only and ignores Kind. A reload carrying the same instant
    /// with a different Kind raises no notification and keeps the old Kind.
    /// </summary>
    public DateTime HUB_Changed 
    { 
        get { return _model.HUB_Changed; }
        private set
        {
            if (_model.HUB_Changed != value)
            {
                _model.HUB_Changed = value;
                OnPropertyChanged("HUB_Changed");
            }
        }   
    }
    #endregion
    /// <summary>
    /// The lookup goes to cacheDataSource, the source handed in by the caller, keyed by this item's
    /// OFF_Id and the requested ids. The result list is returned exactly as GetHubs builds it.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetHubs(OFF_Id, ids);
    }

    /// <summary>
    /// Copies every column from the cache model. OFF_Id is assigned directly; every other value
    /// goes through its private setter, so each one that differs raises its own event. For example,
    /// reloading a hub whose only change is HUB_City raises a single HUB_City notification.
    /// </summary>
    public override void Load(Model.Cache.Hub model)
    {
        // OFF_Id and HUB_Id together key the opening-hours lookups, so both must be loaded before
        // UsingOpeningHours, IsOpen or GetOpeningHours can find this hub's rows.
        OFF_Id = model.OFF_Id;
        HUB_Id = model.Id;
        HUB_COU_Id = model.HUB_COU_Id;
        HUB_TAX_Id = model.HUB_TAX_Id;
        HUB_HUB_Id_MainHub = model.HUB_HUB_Id_MainHub;
        HUB_SCO_Id = model.HUB_SCO_Id;
        HUB_REP_Id_Label = model.HUB_REP_Id_Label;
        HUB_REP_Id_FreightBill = model.HUB_REP_Id_FreightBill;
        HUB_REP_Id_SortLabel = model.HUB_REP_Id_SortLabel;
        HUB_REG_Id_AutoDispatch = model.HUB_REG_Id_AutoDispatch;
        HUB_USR_Id = model.HUB_USR_Id;
        // Order, Name, Code and IsActive come from the model's shared members rather than from
        // HUB_ columns. This matches the base-backed properties they feed.
        HUB_Order = model.Order;
        HUB_SharingPoints = model.HUB_SharingPoints;
        HUB_HandlingTimeMinutes = model.HUB_HandlingTimeMinutes;
        HUB_ManualSplitSharingFactor = model.HUB_ManualSplitSharingFactor;
        HUB_Name = model.Name;
        HUB_Code = model.Code;
        HUB_Owner = model.HUB_Owner;
        HUB_OwnerCode = model.HUB_OwnerCode;
        HUB_ContactPerson = model.HUB_ContactPerson;
        HUB_Phone = model.HUB_Phone;
        HUB_Fax = model.HUB_Fax;
        HUB_EmailAddress = model.HUB_EmailAddress;
        HUB_ContactPerson2 = model.HUB_ContactPerson2;
        HUB_Phone2 = model.HUB_Phone2;
        HUB_Fax2 = model.HUB_Fax2;
        HUB_EmailAddress2 = model.HUB_EmailAddress2;
        HUB_AddrLine1 = model.HUB_AddrLine1;
        HUB_AddrLine2 = model.HUB_AddrLine2;
        HUB_AddrLine3 = model.HUB_AddrLine3;
        HUB_Info = model.HUB_Info;
        HUB_Text = model.HUB_Text;
        HUB_Company = model.HUB_Company;
        HUB_Street = model.HUB_Street;
        HUB_StreetNo = model.HUB_StreetNo;
        HUB_ZipCode = model.HUB_ZipCode;
        HUB_City = model.HUB_City;
        HUB_State = model.HUB_State;
        HUB_LabelPrinter = model.HUB_LabelPrinter;
        HUB_FreightBillPrinter = model.HUB_FreightBillPrinter;
        HUB_SortLabelPrinter = model.HUB_SortLabelPrinter;
        HUB_AssignmentListPrinter = model.HUB_AssignmentListPrinter;
        HUB_NotificationEmailAddress = model.HUB_NotificationEmailAddress;
        HUB_NotificationPhone = model.HUB_NotificationPhone;
        HUB_TerminalSettingsXML = model.HUB_TerminalSettingsXML;
        HUB_UseCustomTerminalSettings = model.HUB_UseCustomTerminalSettings;
        HUB_SendArrivalNotificationsEmail = model.HUB_SendArrivalNotificationsEmail;
        HUB_SendArrivalNotificationsSMS = model.HUB_SendArrivalNotificationsSMS;
        HUB_SendDepartureNotificationsEmail = model.HUB_SendDepartureNotificationsEmail;
        HUB_SendDepartureNotificationsSMS = model.HUB_SendDepartureNotificationsSMS;
        HUB_MainHub = model.HUB_MainHub;
        HUB_AvailableInMobileDevice = model.HUB_AvailableInMobileDevice;
        HUB_AvailableInTerminalApp = model.HUB_AvailableInTerminalApp;
        HUB_ForcePODOnArrival = model.HUB_ForcePODOnArrival;
        HUB_OptionalPODOnArrival = model.HUB_OptionalPODOnArrival;
        HUB_ResourcePricing = model.HUB_ResourcePricing;
        HUB_SameDriverAfterSplittingOrAssigning = model.HUB_SameDriverAfterSplittingOrAssigning;
        HUB_SameVehicleAfterSplittingOrAssigning = model.HUB_SameVehicleAfterSplittingOrAssigning;
        HUB_SameTrailerAfterSplittingOrAssigning = model.HUB_SameTrailerAfterSplittingOrAssigning;
        HUB_SameSubcontractorAfterSplittingOrAssigning = model.HUB_SameSubcontractorAfterSplittingOrAssigning;
        HUB_UseManualSplitSharingFactor = model.HUB_UseManualSplitSharingFactor;
        HUB_SplitShipments = model.HUB_SplitShipments;
        // The order of these assignments has no effect. Each setter touches only its own column,
        // so setting the additional-stop time after the coordinates changes nothing.
        HUB_ServiceTimeFirstStopSeconds = model.HUB_ServiceTimeFirstStopSeconds;
        HUB_Longitude = model.HUB_Longitude;
        HUB_Latitude = model.HUB_Latitude;
        HUB_ServiceTimeAdditionalStopSeconds = model.HUB_ServiceTimeAdditionalStopSeconds;
        HUB_Active = model.IsActive;
        HUB_Changed = model.HUB_Changed;
    }

    /// <summary>
    /// Returns true if this hub has opening hours, otherwise false.
    /// </summary>
    public bool UsingOpeningHours()
    {
        // Looks at every row for the hub, whatever its weekday or off-time flag. The result is
        // true as soon as one row has HOH_Open set. It is false for a hub with no rows, and for a
        // hub whose only rows are off-time rows with a null HOH_Open.
        List<DataItems.HubOpeningHours> openingHours = _cache.HubOpeningHours.GetAll(OFF_Id, HUB_Id);
        return openingHours.Any(x => x.HOH_Open != null);
    }

    /// <summary>
    /// Indicates whether or not the current hub is open on the specified date.
    /// </summary>
    /// <param name="d">The date to check.</param>
    /// <param name="offTime">If true then the off hours will be checked as well.</param>
    /// <returns>True if the hub is open on the specified date, false otherwise.</returns>
    public bool IsOpen(DateTime d, bool offTime)
    {
        // Example: for a Saturday date, a Monday row is ignored. A row for all days with a null
        // HOH_Open but HOH_OffTime set makes the hub count as open only when offTime is true. With
        // no matching rows at all, the result is false.
        List<DataItems.HubOpeningHours> openingHours = _cache.HubOpeningHours.GetAll(OFF_Id, HUB_Id);
        // GetWeekDayId yields a specific weekday for any real date. The All test in the filter
        // below therefore matches general rows; it never comes from the date itself.
        WDY_WeekDay WDY_Id = GetWeekDayId(d);
        // Only rows for the date's weekday, for all days, or with no weekday count here, as in
        // GetOpeningHours.
        return openingHours.Where(hoh => hoh.HOH_WDY_Id == WDY_Id || hoh.HOH_WDY_Id == WDY_WeekDay.All || hoh.HOH_WDY_Id == null)
                           .Any(hoh => hoh.HOH_Open != null || (hoh.HOH_OffTime && offTime));
    }

    /// <summary>
    /// Returns the opening hours at the current hub on the specified date.
    /// </summary>
    /// <param name="d">The date to check.</param>
    /// <param name="offTime">If true then the off hours are applied before the opening hours.</param>
    /// <returns>A HubOpeningHours object for the specified date.</returns>
    public DataItems.HubOpeningHours GetOpeningHours(DateTime d, bool offTime)
    {
        // The rows are fetched from the cache on each call, and nothing about opening hours is
        // stored on this item between calls.
        List<DataItems.HubOpeningHours> allOpeningHours = _cache.HubOpeningHours.GetAll(OFF_Id, HUB_Id);
        WDY_WeekDay WDY_Id = GetWeekDayId(d);
        // The result starts as a new instance, so the method never returns null. When no row
        // matches, the caller gets the state the HubOpeningHours constructor leaves.
        DataItems.HubOpeningHours result = new DataItems.HubOpeningHours();

        // Off-time rows are offered only when offTime is true, and they go before any regular row.
        // With offTime false they are skipped entirely.
        if (offTime)
        {
            IEnumerable<DataItems.HubOpeningHours> offHours = allOpeningHours.Where(h => h.HOH_OffTime);
            // Within each group, rows for the exact weekday are offered before rows for all days
            // or no day. For a Tuesday date with offTime true, the order is off-time Tuesday rows,
            // off-time general rows, regular Tuesday rows, then regular general rows. What each
            // offer changes in result is decided by SetOpeningHoursIfMissing.
            foreach (DataItems.HubOpeningHours hoh in offHours.Where(hoh => hoh.HOH_WDY_Id == WDY_Id))
            {
                result.SetOpeningHoursIfMissing(hoh);
            }
            // The general off-time rows are offered after the weekday-specific ones. A row whose
            // weekday is set to some other day matches neither filter and is never offered.
            foreach (DataItems.HubOpeningHours hoh in offHours.Where(hoh => hoh.HOH_WDY_Id == WDY_WeekDay.All || hoh.HOH_WDY_Id == null))
            {
                result.SetOpeningHoursIfMissing(hoh);
            }
        }

        // HOH_OffTime is a plain bool, so this filter and the off-time filter split the rows into
        // two disjoint sets, and every row falls into exactly one of them.
        IEnumerable<DataItems.HubOpeningHours> openHoursOnly = allOpeningHours.Where(h => h.HOH_OffTime == false);
        foreach (DataItems.HubOpeningHours hoh in openHoursOnly.Where(hoh => hoh.HOH_WDY_Id == WDY_Id))
        {
            result.SetOpeningHoursIfMissing(hoh);
        }
        // The regular general rows come last, so they are the final rows offered to result.
        foreach (DataItems.HubOpeningHours hoh in openHoursOnly.Where(hoh => hoh.HOH_WDY_Id == WDY_WeekDay.All || hoh.HOH_WDY_Id == null))
        {
            result.SetOpeningHoursIfMissing(hoh);
        }

        // The single returned object combines whatever the offered rows contributed, in the order
        // they were offered.
        return result;
    }

    /// <summary>
    /// Maps DayOfWeek to WDY_WeekDay by member name, so the numbering of either enum does not
    /// matter; DayOfWeek.Sunday, for example, is 0. The discard arm catches only out-of-range
    /// values, which DateTime.DayOfWeek never produces, and keeps the switch expression exhaustive
    /// for an enum that can hold unnamed values.
    /// </summary>
    private static WDY_WeekDay GetWeekDayId(DateTime d)
    {
        return d.DayOfWeek switch
        {
            DayOfWeek.Monday => WDY_WeekDay.Monday,
            DayOfWeek.Tuesday => WDY_WeekDay.Tuesday,
            DayOfWeek.Wednesday => WDY_WeekDay.Wednesday,
            DayOfWeek.Thursday => WDY_WeekDay.Thursday,
            DayOfWeek.Friday => WDY_WeekDay.Friday,
            DayOfWeek.Saturday => WDY_WeekDay.Saturday,
            DayOfWeek.Sunday => WDY_WeekDay.Sunday,
            _ => WDY_WeekDay.All
        };
    }
}
