/*
 * Holds one damage record of a delivery as an editable, change-tracked object for data binding.
 * Each field setter writes through to the wrapped model, marks DataChanged and raises change
 * events for the field and the display values that depend on it. Names, users, vehicles and
 * employees are not stored here; they are read on demand from the shared cache, keyed by office.
 * Choosing a damage type re-filters the allowed events and can clear the event, which in turn
 * re-filters the reasons and can clear the reason. Data is loaded from a model or from a
 * three-table DataSet. Saving writes the damage first, then its attachments and packages under the
 * returned id, then updates the delivery and can run notifications.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.Notification;
using SelectableItem = Cyritia.Main.Common.CacheItems.Implementation.SelectableItem;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Data;
using System.Linq;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using Cyritia.Main.Model.Specialized;
using ApplicationUser = Cyritia.Main.Common.CacheItems.SelectableItems.ApplicationUser;
using DamageEvent = Cyritia.Main.Common.CacheItems.SelectableItems.DamageEvent;
using DamageReason = Cyritia.Main.Common.CacheItems.SelectableItems.DamageReason;
using DamageType = Cyritia.Main.Common.CacheItems.SelectableItems.DamageType;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Wraps a Cyritia.Main.Model.Order.Damage held in the base class's _model. The parent given to
    /// the base constructor is read back through Delivery.
    /// </summary>
    [ClassAccess(AOB_AccessObject.DispatchDispatcher)]
    public class Damage : OrderDataItem<Cyritia.Main.Model.Order.Damage>
    {
        /// <summary>
        /// Assigned only when the constructor receives a non-null parent. UpdateResourceHelperData
        /// checks it for null. The resource id setters and the Resource* getters use it directly,
        /// so those need an instance that was built with a parent.
        /// </summary>
        private readonly IResourceHelper _resourceHelper;

        // fields and properties
        protected readonly IDamagePackageListFactory _damagePackageListFactory;
        protected readonly IDamageAttachmentListFactory _damageAttachmentListFactory;
        protected readonly IDamagePackageWrapperFactory _damagePackageWrapperFactory;
        /// <summary>
        /// Used by the instance Copy to create the target damage for another delivery.
        /// </summary>
        protected readonly IDamageFactory _dataDamageFactory;
        /// <summary>
        /// A new notification object is created from this factory on each PerformPostSaveActions
        /// call.
        /// </summary>
        protected readonly IDamageNotificationFactory _damageNotificationFactory;
        protected readonly IDamagePackageFactory _damagePackageFactory;
        protected readonly IDamageAttachmentFactory _damageAttachmentFactory;
        protected readonly IResourceHelperFactory _resourceHelperFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        /// <summary>
        /// Builds the DamageEvents and DamageReasons filtered lists the first time either property
        /// is read.
        /// </summary>
        protected readonly IFilteredListFactory _implementationV2FilteredListFactory;
        /// <summary>
        /// Receives UpdateDelivery after every save that actually wrote data.
        /// </summary>
        protected readonly IShipmentAction _shipmentAction;

        /// <summary>
        /// Every lookup in this class goes through this cache. Most lookups use OFF_Id, but
        /// CreatedByVehicle and CreatedByEmployee use DAM_OFF_Id_Resource_Created for the creator's
        /// resources.
        /// </summary>
        protected readonly ICache _cache;
        /// <summary>
        /// Provides GetDamage, SaveDamage and DeleteDamage for this record.
        /// </summary>
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// Created once in the constructor from the parent. Load(int, int) appends to it, and
        /// SaveToDB saves or deletes each entry.
        /// </summary>
        private readonly DamageAttachmentList _damageAttachments;
        private readonly DamagePackageList _damagePackages;

        #region fields

        /// <summary>
        /// Stays null until DamagePackageWrappers is first read.
        /// </summary>
        private ObservableCollectionEx<DamagePackageWrapper> _damagePackageWrappers;

        #endregion fields

        #region filteredlist fields

        /// <summary>
        /// Both filtered lists stay null until their view property is read. From then on, changes
        /// only refresh them.
        /// </summary>
        private FilteredList<DamageEvent, Model.Cache.DamageEvent> _damageEvents;
        private FilteredList<DamageReason, Model.Cache.DamageReason> _damageReasons;

        #endregion filteredlist fields

        #region properties

        /// <summary>
        /// Returns null when there is no parent or the parent is not a Delivery. Shipment and the
        /// wrapper methods dereference it without a check.
        /// </summary>
        public Delivery Delivery
        {
            get { return Parent as Delivery; }
            set { Parent = value; }
        }

        /// <summary>
        /// The generic id of the base class maps to DAM_Id. Load copies it into XXX_Id_Database.
        /// </summary>
        public override int XXX_Id
        {
            get { return DAM_Id; }
            set { DAM_Id = value; }
        }

        /// <summary>
        /// Like every field setter below, this only touches the model, DataChanged and change
        /// events when the value differs, so assigning an equal value does nothing.
        /// </summary>
        public override int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("OFF_Id");
                }
            }
        }

        /// <summary>
        /// SaveToDB overwrites this with the id returned by the database.
        /// </summary>
        public int DAM_Id
        {
            get { return _model.DAM_Id; }
            set
            {
                if (_model.DAM_Id != value)
                {
                    _model.DAM_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_Id");
                }
            }
        }

        /// <summary>
        /// When a parent delivery exists, SaveToDB sends the parent's DEL_Id instead of this value.
        /// </summary>
        public int DAM_DEL_Id
        {
            get { return _model.DAM_DEL_Id; }
            set
            {
                if (_model.DAM_DEL_Id != value)
                {
                    _model.DAM_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_DEL_Id");
                }
            }
        }

        /// <summary>
        /// Also raises SHI_Order and the two address lines, because those are read from the
        /// shipment found by this id.
        /// </summary>
        public int DAM_SHI_Id
        {
            get { return _model.DAM_SHI_Id; }
            set
            {
                if (_model.DAM_SHI_Id != value)
                {
                    _model.DAM_SHI_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_SHI_Id");
                    OnPropertyChanged("SHI_Order");
                    OnPropertyChanged("ADR_AddrLine1From");
                    OnPropertyChanged("ADR_AddrLine1To");
                }
                // no need to refresh damageEvents because shipment event
                // has no effect on the valid damage events
            }
        }

        /// <summary>
        /// Changing the type cascades. For example, with type 3 and event 7, switching to type 5
        /// refreshes the event list. If no DamageTypeEvents row links 5 with 7, DAM_DAE_Id becomes
        /// 0. That setter then refreshes the reasons, and because the reason filter rejects
        /// everything while the event is 0, DAM_DAR_Id also becomes 0.
        /// </summary>
        public int DAM_DAT_Id
        {
            get { return _model.DAM_DAT_Id; }
            set
            {
                if (_model.DAM_DAT_Id != value)
                {
                    _model.DAM_DAT_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_DAT_Id");
                    OnPropertyChanged("DamageType");
                    // Runs after the model is updated, so the filter and the validity check see
                    // the new type.
                    UpdateDamageEventList();
                }
            }
        }

        /// <summary>
        /// Changing the event re-filters the reasons and clears DAM_DAR_Id when the current reason
        /// has no DamageEventReasons link to the new event.
        /// </summary>
        public int DAM_DAE_Id
        {
            get { return _model.DAM_DAE_Id; }
            set
            {
                if (_model.DAM_DAE_Id != value)
                {
                    _model.DAM_DAE_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_DAE_Id");
                    OnPropertyChanged("DAE_Name");
                    UpdateDamageReasonList();
                }
            }
        }

        /// <summary>
        /// The reason is the end of the cascade, so setting it refreshes no list.
        /// </summary>
        public int DAM_DAR_Id
        {
            get { return _model.DAM_DAR_Id; }
            set
            {
                if (_model.DAM_DAR_Id != value)
                {
                    _model.DAM_DAR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_DAR_Id");
                    OnPropertyChanged("DAR_Name");
                }
            }
        }

        public int DAM_USR_Id
        {
            get { return _model.DAM_USR_Id; }
            set
            {
                if (_model.DAM_USR_Id != value)
                {
                    _model.DAM_USR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_USR_Id");
                    OnPropertyChanged("USR_UserId");
                }
            }
        }

        public int DAM_USR_Id_Modified
        {
            get { return _model.DAM_USR_Id_Modified; }
            set
            {
                if (_model.DAM_USR_Id_Modified != value)
                {
                    _model.DAM_USR_Id_Modified = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_USR_Id_Modified");
                    OnPropertyChanged("USR_UserId_Modified");
                }
            }
        }

        /// <summary>
        /// The id feeds the resource helper that produces ResourceCode and ResourceName.
        /// </summary>
        public int DAM_OFF_Id_Resource
        {
            get { return _model.DAM_OFF_Id_Resource; }
            set
            {
                if (_model.DAM_OFF_Id_Resource != value)
                {
                    _model.DAM_OFF_Id_Resource = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_OFF_Id_Resource");
                }
                // Outside the change check, so the helper is assigned on every set, even when the
                // value is equal.
                _resourceHelper.OFF_Id_Resource = value;
            }
        }

        /// <summary>
        /// Raises the four resource display properties because the helper derives them from the
        /// employee, vehicle and subcontractor ids.
        /// </summary>
        public int DAM_EMP_Id
        {
            get { return _model.DAM_EMP_Id; }
            set
            {
                if (_model.DAM_EMP_Id != value)
                {
                    _model.DAM_EMP_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("ResourceCode");
                    OnPropertyChanged("ResourceName");
                    OnPropertyChanged("SecondaryResourceCode");
                    OnPropertyChanged("SecondaryResourceName");
                    OnPropertyChanged("DAM_EMP_Id");
                }
                // Assigned on every set, as with the other resource ids, so the helper stays in
                // step even when the model value was already equal.
                _resourceHelper.EMP_Id = value;
            }
        }

        public int DAM_VHC_Id
        {
            get { return _model.DAM_VHC_Id; }
            set
            {
                if (_model.DAM_VHC_Id != value)
                {
                    _model.DAM_VHC_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("ResourceCode");
                    OnPropertyChanged("ResourceName");
                    OnPropertyChanged("SecondaryResourceCode");
                    OnPropertyChanged("SecondaryResourceName");
                    OnPropertyChanged("DAM_VHC_Id");
                }
                _resourceHelper.VHC_Id = value;
            }
        }

        public int DAM_SCO_Id
        {
            get { return _model.DAM_SCO_Id; }
            set
            {
                if (_model.DAM_SCO_Id != value)
                {
                    _model.DAM_SCO_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("ResourceCode");
                    OnPropertyChanged("ResourceName");
                    OnPropertyChanged("SecondaryResourceCode");
                    OnPropertyChanged("SecondaryResourceName");
                    OnPropertyChanged("DAM_SCO_Id");
                }
                _resourceHelper.SCO_Id = value;
            }
        }

        public int DAM_HUB_Id
        {
            get { return _model.DAM_HUB_Id; }
            set
            {
                if (_model.DAM_HUB_Id != value)
                {
                    _model.DAM_HUB_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_HUB_Id");
                }
            }
        }

        /// <summary>
        /// Together with the two created ids below, this identifies the creating resource.
        /// CreatedByVehicle and CreatedByEmployee look resources up in this office.
        /// </summary>
        public int DAM_OFF_Id_Resource_Created
        {
            get { return _model.DAM_OFF_Id_Resource_Created; }
            set
            {
                if (_model.DAM_OFF_Id_Resource_Created != value)
                {
                    _model.DAM_OFF_Id_Resource_Created = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_OFF_Id_Resource_Created");
                }
            }
        }

        /// <summary>
        /// Raises the EMP_*_Created display properties, which are read from EmployeeCreated.
        /// </summary>
        public int DAM_EMP_Id_Created
        {
            get { return _model.DAM_EMP_Id_Created; }
            set
            {
                if (_model.DAM_EMP_Id_Created != value)
                {
                    _model.DAM_EMP_Id_Created = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_EMP_Id_Created");
                    OnPropertyChanged("EMP_CallNo_Created");
                    OnPropertyChanged("EMP_FirstName_Created");
                    OnPropertyChanged("EMP_LastName_Created");
                }
            }
        }

        /// <summary>
        /// Raises VHC_Number_Created and VHC_Name_Created, which are read from VehicleCreated.
        /// </summary>
        public int DAM_VHC_Id_Created
        {
            get { return _model.DAM_VHC_Id_Created; }
            set
            {
                if (_model.DAM_VHC_Id_Created != value)
                {
                    _model.DAM_VHC_Id_Created = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_VHC_Id_Created");
                    OnPropertyChanged("VHC_Number_Created");
                    OnPropertyChanged("VHC_Name_Created");
                }
            }
        }

        public DamageAttachmentList DamageAttachments
        {
            get { return _damageAttachments; }
        }

        public DamagePackageList DamagePackages
        {
            get { return _damagePackages; }
        }

        public string CreatedByVehicle
        {
            // Looks up the vehicle in DAM_OFF_Id_Resource_Created, not in OFF_Id as VehicleCreated
            // does. Returns an empty string when the vehicle is not cached.
            get { return _cache.Vehicles.GetSingle(DAM_OFF_Id_Resource_Created, DAM_VHC_Id_Created)?.NumberAndName ?? ""; }
        }

        public string CreatedByEmployee
        {
            get
            {
                // No creating user means no name.
                if (DAM_USR_Id == 0)
                    return "";
                // When the creating user is the office's MDC or terminal application user, the
                // employee recorded as creator is shown instead of the user's own employee. The
                // office for OFF_Id is dereferenced directly, so it must be present in the cache.
                if (DAM_USR_Id == _cache.Offices.GetSingle(OFF_Id).OFF_USR_Id_MDC || DAM_USR_Id == _cache.Offices.GetSingle(OFF_Id).OFF_USR_Id_TerminalApplication)
                    return _cache.Employees.GetSingle(DAM_OFF_Id_Resource_Created, DAM_EMP_Id_Created)?.NumberAndName ?? "";
                // For every other user, the employee linked to the cached user is shown; a user
                // missing from the cache shows no name.
                ApplicationUser user = _cache.ApplicationUsers.GetSingle(OFF_Id, DAM_USR_Id);
                if (user == null)
                    return "";
                // The user's employee lives in USR_EMP_OFF_Id, which may differ from the damage's
                // office.
                return _cache.Employees.GetSingle(user.USR_EMP_OFF_Id, user.USR_EMP_Id)?.NumberAndName ?? "";
            }
        }

        /// <summary>
        /// SaveToDB overwrites this with the value returned by the database.
        /// </summary>
        public DateTime DAM_CreateDate
        {
            get { return _model.DAM_CreateDate; }
            set
            {
                if (_model.DAM_CreateDate != value)
                {
                    _model.DAM_CreateDate = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_CreateDate");
                }
            }
        }

        /// <summary>
        /// Null when the record has never been modified. SaveToDB reads it back through
        /// Util.CheckForNullDate.
        /// </summary>
        public DateTime? DAM_ModifiedDate
        {
            get { return _model.DAM_ModifiedDate; }
            set
            {
                if (_model.DAM_ModifiedDate != value)
                {
                    _model.DAM_ModifiedDate = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_ModifiedDate");
                }
            }
        }

        public string DAM_Comment
        {
            get { return _model.DAM_Comment; }
            set
            {
                if (_model.DAM_Comment != value)
                {
                    _model.DAM_Comment = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_Comment");
                }
            }
        }

        public string DAM_Measure
        {
            get { return _model.DAM_Measure; }
            set
            {
                if (_model.DAM_Measure != value)
                {
                    _model.DAM_Measure = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_Measure");
                }
            }
        }

        public string DAM_EvaluationEffect
        {
            get { return _model.DAM_EvaluationEffect; }
            set
            {
                if (_model.DAM_EvaluationEffect != value)
                {
                    _model.DAM_EvaluationEffect = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_EvaluationEffect");
                }
            }
        }

        public decimal DAM_Value
        {
            get { return _model.DAM_Value; }
            set
            {
                if (_model.DAM_Value != value)
                {
                    _model.DAM_Value = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_Value");
                }
            }
        }

        public decimal DAM_PayedAmount
        {
            get { return _model.DAM_PayedAmount; }
            set
            {
                if (_model.DAM_PayedAmount != value)
                {
                    _model.DAM_PayedAmount = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_PayedAmount");
                }
            }
        }

        /// <summary>
        /// Latitude and longitude are sent to SaveDamage as they are, with no range check in this
        /// class.
        /// </summary>
        public decimal DAM_Latitude
        {
            get { return _model.DAM_Latitude; }
            set
            {
                if (_model.DAM_Latitude != value)
                {
                    _model.DAM_Latitude = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_Latitude");
                }
            }
        }

        public decimal DAM_Longitude
        {
            get { return _model.DAM_Longitude; }
            set
            {
                if (_model.DAM_Longitude != value)
                {
                    _model.DAM_Longitude = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_Longitude");
                }
            }
        }

        public bool DAM_Completed
        {
            get { return _model.DAM_Completed; }
            set
            {
                if (_model.DAM_Completed != value)
                {
                    _model.DAM_Completed = value;
                    DataChanged = true;
                    OnPropertyChanged("DAM_Completed");
                }
            }
        }

        public IResourceHelper ResourceHelper
        {
            get { return _resourceHelper; }
        }

        public Office Office
        {
            get { return _cache.Offices.GetSingle(OFF_Id); }
        }

        public ApplicationUser UserCreated
        {
            get { return _cache.ApplicationUsers.GetSingle(OFF_Id, DAM_USR_Id); }
        }

        public ApplicationUser UserModified
        {
            get { return _cache.ApplicationUsers.GetSingle(OFF_Id, DAM_USR_Id_Modified); }
        }

        public Vehicle Vehicle
        {
            get { return _cache.Vehicles.GetSingle(OFF_Id, DAM_VHC_Id); }
        }

        /// <summary>
        /// Uses OFF_Id, whereas CreatedByVehicle uses DAM_OFF_Id_Resource_Created. The two can
        /// therefore resolve different vehicles when the offices differ.
        /// </summary>
        public Vehicle VehicleCreated
        {
            get { return _cache.Vehicles.GetSingle(OFF_Id, DAM_VHC_Id_Created); }
        }

        public Employee Employee
        {
            get { return _cache.Employees.GetSingle(OFF_Id, DAM_EMP_Id); }
        }

        /// <summary>
        /// Looks up the employee in OFF_Id. This lookup feeds EMP_CallNo_Created and the name
        /// properties.
        /// </summary>
        public Employee EmployeeCreated
        {
            get { return _cache.Employees.GetSingle(OFF_Id, DAM_EMP_Id_Created); }
        }

        public string USR_UserId
        {
            get { return UserCreated?.USR_UserId ?? ""; }
        }

        public string USR_UserId_Modified
        {
            get { return UserModified?.USR_UserId ?? ""; }
        }

        public DamageType DamageType
        {
            get { return _cache.DamageTypes.GetSingle(OFF_Id, DAM_DAT_Id); }
        }

        /// <summary>
        /// True only when the cached damage type has a non-empty DAT_EmailAlert. A type missing
        /// from the cache gives false. Save uses this to set PostSaveActionsExpected.
        /// </summary>
        public bool ExpectsOperatorAlert
        {
            get { return !string.IsNullOrEmpty(DamageType?.DAT_EmailAlert); }
        }

        public string DAT_Name
        {
            get { return _cache.DamageTypes.GetName(OFF_Id, DAM_DAT_Id); }
        }

        public string DAE_Name
        {
            get { return _cache.DamageEvents.GetName(OFF_Id, DAM_DAE_Id); }
        }

        public string DAR_Name
        {
            get { return _cache.DamageReasons.GetName(OFF_Id, DAM_DAR_Id); }
        }

        public string EMP_CallNo_Created
        {
            get { return EmployeeCreated?.EMP_CallNo ?? ""; }
        }

        public string EMP_FirstName_Created
        {
            get { return EmployeeCreated?.EMP_FirstName ?? ""; }
        }

        public string EMP_LastName_Created
        {
            get { return EmployeeCreated?.EMP_LastName ?? ""; }
        }

        public string VHC_Number_Created
        {
            get { return VehicleCreated?.VHC_Number ?? ""; }
        }

        public string VHC_Name_Created
        {
            get { return VehicleCreated?.VHC_Name ?? ""; }
        }

        /// <summary>
        /// Indexes the parent delivery's shipments by office and shipment id, so a parent delivery
        /// is required.
        /// </summary>
        private Shipment? Shipment
        {
            get { return Delivery.Shipments[OFF_Id, DAM_SHI_Id]; }
        }

        /// <summary>
        /// Returns 0 when no shipment matches DAM_SHI_Id. The two address properties return an
        /// empty string in the same case.
        /// </summary>
        public int SHI_Order
        {
            get { return Shipment?.SHI_Order ?? 0; }
        }

        public string ADR_AddrLine1From
        {
            get { return Shipment?.AddressFrom?.ADR_AddrLine1 ?? ""; }
        }

        public string ADR_AddrLine1To
        {
            get { return Shipment?.AddressTo?.ADR_AddrLine1 ?? ""; }
        }

        public string EventName
        {
            get { return DamageEvent?.DAE_Name ?? ""; }
        }

        public string ReasonName
        {
            get { return DamageReason?.DAR_Name ?? ""; }
        }

        public DamageEvent DamageEvent
        {
            get { return _cache.DamageEvents.GetSingle(OFF_Id, DAM_DAE_Id); }
        }

        public DamageReason DamageReason
        {
            get { return _cache.DamageReasons.GetSingle(OFF_Id, DAM_DAR_Id); }
        }

        /// <summary>
        /// Returns the date of the first notification log entry for this damage. The NOL_DAM_Id
        /// &gt; 0 test keeps an unsaved damage with DAM_Id 0 from matching log entries that have
        /// NOL_DAM_Id 0. It returns null when there is no delivery, no log or no match.
        /// </summary>
        public DateTime? Notified
        {
            get
            {
                if (Delivery?.NotificationLog == null)
                    return null;
                NotificationLog nol = Delivery.NotificationLog.FirstOrDefault(n => n.NOL_DAM_Id > 0 && n.NOL_DAM_Id.Equals(DAM_Id));
                return nol?.NOL_Date;
            }
        }

        /// <summary>
        /// The four resource display values all come from the helper, which the resource id setters
        /// and UpdateResourceHelperData keep fed.
        /// </summary>
        public string ResourceCode
        {
            get { return _resourceHelper.ResourceCode; }
        }

        public string ResourceName
        {
            get { return _resourceHelper.ResourceName; }
        }

        public string SecondaryResourceCode
        {
            get { return _resourceHelper.SecondaryResourceCode; }
        }

        public string SecondaryResourceName
        {
            get { return _resourceHelper.SecondaryResourceName; }
        }

        public bool SaveToDatabase { get; set; }

        #endregion properties

        #region filteredlists

        /// <summary>
        /// On first read, the list is created, given its filter and loaded with all Full items of
        /// the office current at that moment. Later reads return the same view. Changing OFF_Id
        /// afterwards does not reload it.
        /// </summary>
        public ListCollectionViewEx<DamageEvent> DamageEvents
        {
            get
            {
                if (_damageEvents == null)
                {
                    _damageEvents = _implementationV2FilteredListFactory.Create<DamageEvent, Model.Cache.DamageEvent>();
                    _damageEvents.Filter = DamageEventValidForDamageType;
                    _cache.DamageEvents.LoadSelectableItems(OFF_Id, SelectableItem.Types.Full, _damageEvents);
                }
                return _damageEvents.View;
            }
        }

        /// <summary>
        /// An event is valid only when a type is chosen and a DamageTypeEvents row links DAM_DAT_Id
        /// to the event's DAE_Id. For example, type 4 accepts event 9 only if some row has
        /// DTE_DAT_Id 4 and DTE_DAE_Id 9. A null event or type 0 gives false. All links of the
        /// office are scanned on each call.
        /// </summary>
        public bool DamageEventValidForDamageType(DamageEvent damageEvent)
        {
            if (DAM_DAT_Id == 0 || damageEvent == null)
                return false;
            return _cache.DamageTypeEvents.GetAll(OFF_Id, false).Any(dte => dte.DTE_DAT_Id == DAM_DAT_Id && dte.DTE_DAE_Id == damageEvent.DAE_Id);
        }

        /// <summary>
        /// Reading DamageEvents builds the list if needed, and Refresh reapplies the filter for the
        /// new type. DamageEvent is null when DAM_DAE_Id is 0 or not cached; that fails the check
        /// and assigns 0, which is a no-op if the id is already 0.
        /// </summary>
        private void UpdateDamageEventList()
        {
            DamageEvents.Refresh();
            if (!DamageEventValidForDamageType(DamageEvent))
                DAM_DAE_Id = 0;
        }

        /// <summary>
        /// Built on first read like DamageEvents, but filtered by the selected event instead of the
        /// type.
        /// </summary>
        public ListCollectionViewEx<DamageReason> DamageReasons
        {
            get
            {
                if (_damageReasons == null)
                {
                    _damageReasons = _implementationV2FilteredListFactory.Create<DamageReason, Model.Cache.DamageReason>();
                    _damageReasons.Filter = DamageReasonValidForDamageEvent;
                    _cache.DamageReasons.LoadSelectableItems(OFF_Id, SelectableItem.Types.Full, _damageReasons);
                }
                return _damageReasons.View;
            }
        }

        /// <summary>
        /// A reason is valid only when an event is chosen and a DamageEventReasons row links
        /// DAM_DAE_Id to the reason's DAR_Id. With event 0, every reason is rejected.
        /// </summary>
        public bool DamageReasonValidForDamageEvent(DamageReason damageReason)
        {
            if (DAM_DAE_Id == 0 || damageReason == null)
                return false;
            return _cache.DamageEventReasons.GetAll(OFF_Id, false).Any(der => der.DER_DAE_Id == DAM_DAE_Id && der.DER_DAR_Id == damageReason.DAR_Id);
        }

        /// <summary>
        /// Refreshes the reason view for the current event, then clears the reason when it is
        /// missing or no longer linked to that event.
        /// </summary>
        private void UpdateDamageReasonList()
        {
            DamageReasons.Refresh();
            if (!DamageReasonValidForDamageEvent(DamageReason))
                DAM_DAR_Id = 0;
        }

        #endregion filteredlists

        #region damagepackagewrappers

        /// <summary>
        /// Created empty on first read and filled from the delivery's packages.
        /// </summary>
        public ObservableCollectionEx<DamagePackageWrapper> DamagePackageWrappers
        {
            get
            {
                if (_damagePackageWrappers == null)
                {
                    _damagePackageWrappers = _observableCollectionExFactory.Create<DamagePackageWrapper>();
                    // The field is assigned before this call because GenerateDamagePackageWrappers
                    // reads DamagePackageWrappers. With the field still null, the getter would
                    // call back into itself without end.
                    GenerateDamagePackageWrappers();
                }
                return _damagePackageWrappers;
            }
        }

        /// <summary>
        /// Adds one wrapper for every package of the delivery, including packages marked Delete,
        /// without checking for wrappers that already exist. RefreshDamagePackageWrappers is the
        /// method that reconciles an existing collection.
        /// </summary>
        public void GenerateDamagePackageWrappers()
        {
            if (Delivery.Packages == null)
                return;
            foreach (Package pac in Delivery.Packages)
                DamagePackageWrappers.Add(_damagePackageWrapperFactory.Create(this, pac), false);
        }

        /// <summary>
        /// Reconciles the wrappers with the delivery's packages. For example, with packages A, B
        /// and C and wrappers for A and B: if B is marked Delete and C is new, B's wrapper is
        /// removed and one for C is added, leaving A and C. Nothing happens when the delivery has
        /// no package collection.
        /// </summary>
        public void RefreshDamagePackageWrappers()
        {
            if (Delivery.Packages == null)
                return;
            // Walks backwards so RemoveAt does not shift the indexes that are still to be visited.
            for (int i = DamagePackageWrappers.Count - 1; i >= 0; i--)
                if (DamagePackageWrappers[i].Package.Delete || !Delivery.Packages.Contains(DamagePackageWrappers[i].Package))
                    DamagePackageWrappers.RemoveAt(i, false);
            // Adds a wrapper only for packages that are not marked Delete and have no wrapper yet.
            // Packages are matched with ==.
            foreach (Package pac in Delivery.Packages)
                if (!pac.Delete && DamagePackageWrappers.FirstOrDefault(dap => (dap.Package == pac)) == null)
                    DamagePackageWrappers.Add(_damagePackageWrapperFactory.Create(this, pac), false);
        }

        #endregion damagepackagewrappers

        #region constructor / create

        /// <exception cref="Exception">Constructor only used to allow generic instance e.g. list in template, never new instance.</exception>
        public Damage(IDamagePackageListFactory damagePackageListFactory
                    , IDamageAttachmentListFactory damageAttachmentListFactory
                    , IDamagePackageWrapperFactory damagePackageWrapperFactory
                    , IDamageFactory dataDamageFactory
                    , IDamageNotificationFactory damageNotificationFactory
                    , IDamagePackageFactory damagePackageFactory
                    , IDamageAttachmentFactory damageAttachmentFactory
                    , IResourceHelperFactory resourceHelperFactory
                    , IObservableCollectionExFactory observableCollectionExFactory
                    , IFilteredListFactory implementationV2FilteredListFactory
                    , IOrderDataStructure orderDataStructureDataSource
                    , ICyritiaLogger cyritiaLogger
                    , IShipmentAction shipmentAction
                    , ICache cache
            ) : base(cyritiaLogger, null)
        {
            _damagePackageListFactory = damagePackageListFactory;
            _damageAttachmentListFactory = damageAttachmentListFactory;
            _damagePackageWrapperFactory = damagePackageWrapperFactory;
            _dataDamageFactory = dataDamageFactory;
            _damageNotificationFactory = damageNotificationFactory;
            _damagePackageFactory = damagePackageFactory;
            _damageAttachmentFactory = damageAttachmentFactory;
            _resourceHelperFactory = resourceHelperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _shipmentAction = shipmentAction;
            _cache = cache;
            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// Stores the services, then binds the damage to the parent delivery and builds its
        /// attachment and package lists. The lists are built even when the parent is null, but the
        /// resource helper and the office id then stay unset.
        /// </summary>
        public Damage(IDamagePackageListFactory damagePackageListFactory
                    , IDamageAttachmentListFactory damageAttachmentListFactory
                    , IDamagePackageWrapperFactory damagePackageWrapperFactory
                    , IDamageFactory dataDamageFactory
                    , IDamageNotificationFactory damageNotificationFactory
                    , IDamagePackageFactory damagePackageFactory
                    , IDamageAttachmentFactory damageAttachmentFactory
                    , IResourceHelperFactory resourceHelperFactory
                    , IObservableCollectionExFactory observableCollectionExFactory
                    , IFilteredListFactory implementationV2FilteredListFactory
                    , IOrderDataStructure orderDataStructureDataSource
                    , ICyritiaLogger cyritiaLogger
                    , IShipmentAction shipmentAction
                    , ICache cache
                    , Delivery? parent
                    , Cyritia.Main.Model.Order.Damage? model = null
            ) : base(cyritiaLogger, parent)
        {
            _damagePackageListFactory = damagePackageListFactory;
            _damageAttachmentListFactory = damageAttachmentListFactory;
            _damagePackageWrapperFactory = damagePackageWrapperFactory;
            _dataDamageFactory = dataDamageFactory;
            _damageNotificationFactory = damageNotificationFactory;
            _damagePackageFactory = damagePackageFactory;
            _damageAttachmentFactory = damageAttachmentFactory;
            _resourceHelperFactory = resourceHelperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _shipmentAction = shipmentAction;
            _cache = cache;
            if (parent != null)
            {
                // Goes through the OFF_Id setter, so the model's office matches the delivery
                // before any cache lookup.
                OFF_Id = parent.OFF_Id;
                // The helper is created before any Load, so UpdateResourceHelperData can feed it
                // the loaded resource ids.
                _resourceHelper = _resourceHelperFactory.Create(parent.OFF_Id, this);
            }
            _damageAttachments = _damageAttachmentListFactory.Create(parent);
            _damagePackages = _damagePackageListFactory.Create(parent);
            if (model != null)
            {
                // Load replaces _model, so the office assigned from the parent above is replaced
                // by whatever the given model holds.
                Load(model);
                DataChanged = false;
            }
        }
        #endregion constructor / create

        #region loading

        /// <summary>
        /// Reads the damage by office and id. The first row of table 0 is the damage itself, table
        /// 1 holds attachment rows and table 2 holds package rows. These are loaded into a model,
        /// applied with Load, and then wrapped as data items with this.Delivery. Returns false only
        /// when the data set is empty. Existing list entries are kept and the loaded ones are
        /// appended after them.
        /// </summary>
        public bool Load(int OFF_Id, int DAM_Id)
        {
            DataSet dataSet = _orderDataStructureDataSource.GetDamage(OFF_Id, DAM_Id);
            if (Util.DataSetEmpty(dataSet))
                return false;

            Cyritia.Main.Model.Order.Damage? damFromDB = new Cyritia.Main.Model.Order.Damage();
            damFromDB.Load(dataSet.Tables[0].Rows[0]);
            if (damFromDB == null) return false;

            // load attachments
            foreach (DataRow dRow in dataSet.Tables[1].Rows)
            {
                Cyritia.Main.Model.Order.DamageAttachment dA = new Cyritia.Main.Model.Order.DamageAttachment();
                dA.Load(dRow);
                damFromDB.DamageAttachments.Add(dA);
            }

            // load damagePackages
            foreach (DataRow dRow in dataSet.Tables[2].Rows)
            {
                Cyritia.Main.Model.Order.DamagePackage dP = new Cyritia.Main.Model.Order.DamagePackage();
                dP.Load(dRow);
                damFromDB.DamagePackages.Add(dP);
            }
            // Replaces the whole model, so all field values come from the database rows and
            // DataChanged is cleared.
            Load(damFromDB);

            // add attachments and packages
            foreach (Cyritia.Main.Model.Order.DamageAttachment da in damFromDB.DamageAttachments)
            {
                var attachment = _damageAttachmentFactory.Create(this.Delivery, da);
                DamageAttachments.Add(attachment, false);
            }

            foreach (Cyritia.Main.Model.Order.DamagePackage dp in damFromDB.DamagePackages)
            {
                var damagePackage = _damagePackageFactory.Create(this.Delivery, dp);
                DamagePackages.Add(damagePackage, false);
            }
            return true;
        }

        /// <summary>
        /// Replaces the model without calling the field setters, so no per-field change events are
        /// raised. Only DataChanged raises StatusImage. XXX_Id_Database records the loaded DAM_Id.
        /// NotifyAllFields raises events for a subset of the fields.
        /// </summary>
        internal override void Load(Cyritia.Main.Model.Order.Damage model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;
            DataChanged = false;
            UpdateResourceHelperData();
        }

        /// <summary>
        /// Copies the four resource ids from the model into the helper. It does nothing when the
        /// damage was built without a parent.
        /// </summary>
        private void UpdateResourceHelperData()
        {
            if (_resourceHelper != null)
            {
                _resourceHelper.OFF_Id_Resource = DAM_OFF_Id_Resource;
                _resourceHelper.EMP_Id = DAM_EMP_Id;
                _resourceHelper.VHC_Id = DAM_VHC_Id;
                _resourceHelper.SCO_Id = DAM_SCO_Id;
            }
        }

        #endregion loading

        #region saving

        /// <exception cref="Exception">Access denied</exception>
        [MethodAccess(ACL_AccessLevel.Write)]
        internal void SaveToDB()
        {
            // This local shadows the property. The parent's DEL_Id is sent when a parent exists,
            // otherwise 0, and the model's DAM_DEL_Id is not used for the save.
            int DAM_DEL_Id = Delivery?.DEL_Id ?? 0;
            // The argument order must match SaveDamage's parameters. DAM_USR_Id_Modified and the
            // two dates are not sent; the dates come back in the result.
            DataSet dataSet = _orderDataStructureDataSource.SaveDamage(OFF_Id, DAM_Id, DAM_DEL_Id, DAM_SHI_Id, DAM_DAT_Id, DAM_DAE_Id, DAM_DAR_Id, DAM_USR_Id, DAM_OFF_Id_Resource, DAM_EMP_Id
                                                                                                                                          , DAM_VHC_Id, DAM_SCO_Id, DAM_HUB_Id, DAM_OFF_Id_Resource_Created, DAM_EMP_Id_Created, DAM_VHC_Id_Created
                                                                                                                                          , DAM_Comment, DAM_Measure, DAM_EvaluationEffect, DAM_Value, DAM_PayedAmount, DAM_Completed
                                                                                                                                          , DAM_Latitude, DAM_Longitude);
            if (Util.DataSetEmpty(dataSet))
                throw new ErrorSavingException(true, "SaveDamage");

            // The returned id and dates go through the setters, so DataChanged is set again
            // whenever one differs, for example when a new record receives its id.
            DataRow retRow = dataSet.Tables[0].Rows[0];
            DAM_Id = Convert.ToInt32(retRow["DAM_Id"]);
            DAM_CreateDate = Convert.ToDateTime(retRow["DAM_CreateDate"]);
            DAM_ModifiedDate = Util.CheckForNullDate(retRow["DAM_ModifiedDate"]);

            // A zero id means no row was saved. The attachments and packages below need a real
            // DAM_Id, so saving stops here.
            if (DAM_Id == 0)
                throw new ErrorSavingException(false, "SaveDamage");

            // Attachments are saved only after the damage row, because each one stores the
            // damage's DAM_Id. Any exception is logged and rethrown. Save catches only
            // ErrorSavingException, so other exceptions reach Save's caller.
            try
            {
                foreach (DamageAttachment dAtt in DamageAttachments)
                {
                    // An attachment marked Delete is removed from the database only if it has a
                    // DAA_Id, meaning it was saved before. Unsaved deleted entries are just
                    // skipped.
                    if (dAtt.Delete)
                    {
                        if (dAtt.DAA_Id != 0)
                            dAtt.DeleteFromDB();
                        continue;
                    }
                    dAtt.OFF_Id = OFF_Id;
                    // Links the attachment row to the delivery attachment's DEA_Id, but only when
                    // there is a parent delivery and a linked attachment.
                    if (Delivery != null && dAtt.Attachment != null)
                        dAtt.DAA_DEA_Id = dAtt.Attachment.DEA_Id;
                    dAtt.DAA_DAM_Id = DAM_Id;
                    dAtt.SaveToDB();
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "Failed to handle DamageAttachments");
                throw;
            }

            // Packages follow the same rules as attachments: deleted ones with a DAP_Id are
            // removed, and the others are saved under the office and the new DAM_Id.
            try
            {
                foreach (DamagePackage dPack in DamagePackages)
                {
                    if (dPack.Delete)
                    {
                        if (dPack.DAP_Id != 0)
                            dPack.DeleteFromDB();
                        continue;
                    }
                    dPack.OFF_Id = OFF_Id;
                    // Links the damage package to the delivery package's PAC_Id when a parent and
                    // a linked package exist.
                    if (Delivery != null && dPack.Package != null)
                        dPack.DAP_PAC_Id = dPack.Package.PAC_Id;
                    dPack.DAP_DAM_Id = DAM_Id;
                    dPack.SaveToDB();
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "Failed to handle DamagePackages");
                throw;
            }
        }

        /// <exception cref="Exception">Access denied</exception>
        [MethodAccess(ACL_AccessLevel.Delete)]
        public void DeleteFromDB()
        {
            // A false result from the data source is turned into ErrorSavingException. Attachments
            // and packages are not touched here.
            if (!_orderDataStructureDataSource.DeleteDamage(OFF_Id, DAM_Id))
                throw new ErrorSavingException(true, "DeleteDamage");
        }

        /// <summary>
        /// Wraps DeleteFromDB and turns ErrorSavingException into a logged false. Other exceptions
        /// still propagate.
        /// </summary>
        public bool PerformDelete()
        {
            try
            {
                DeleteFromDB();
                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Set by Save when the damage type expects an operator alert and cleared by
        /// PerformPostSaveActions. This lets a caller save now and run the notifications later.
        /// </summary>
        public bool PostSaveActionsExpected { get; set; }

        /// <summary>
        /// Saves only when DataChanged is set. Returns true after a save and false when nothing
        /// changed or ErrorSavingException occurred. For example, Save() on a damage whose type has
        /// DAT_EmailAlert saves, updates the delivery and sets PostSaveActionsExpected, leaving the
        /// caller to call PerformPostSaveActions. DataChanged is not cleared here.
        /// </summary>
        public bool Save(bool triggerPerformPostSaveActions = false)
        {
            try
            {
                if (DataChanged)
                {
                    SaveToDB();
                    // Passes the parent delivery id that SaveToDB sends to the database, falling
                    // back to DAM_DEL_Id from the model when there is no parent.
                    _shipmentAction.UpdateDelivery(OFF_Id, Delivery?.DEL_Id ?? DAM_DEL_Id);

                    // The flag is only ever set here, never cleared, so a flag already set stays
                    // set until PerformPostSaveActions runs.
                    if (ExpectsOperatorAlert)
                        PostSaveActionsExpected = true;

                    // When requested, the post-save actions run after any successful save, whether
                    // or not ExpectsOperatorAlert is true.
                    if (triggerPerformPostSaveActions)
                        PerformPostSaveActions();
                    return true;
                }
                return false;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Perform any post save actions, e.g. notifications and emails,
        /// caller is responsible for passing / ensuring data is saved.
        /// </summary>
        public void PerformPostSaveActions()
        {
            // A fresh notification object is used for each call. It sends the operator email for
            // this damage first, then handles notifications by office and DAM_Id, so DAM_Id must
            // already be saved.
            var damageNotification = _damageNotificationFactory.Create();
            damageNotification.SendOperatorEmailAlert(this);
            damageNotification.HandleNotificationsByDamage(OFF_Id, DAM_Id);
            // Cleared only after both calls return, so an exception from either leaves the flag
            // set.
            PostSaveActionsExpected = false;
        }

        #endregion saving

        #region copy

        /// <summary>
        /// Creates a new damage for the target delivery through the factory, then copies the field
        /// values into it.
        /// </summary>
        public Damage Copy(Delivery target, CopyMode mode)
        {
            Damage dataDamage = _dataDamageFactory.Create(target);
            Copy(this, dataDamage, mode);
            return dataDamage;
        }

        /// <summary>
        /// Copies the fields through the setters, with NoActions set to true around the
        /// assignments. OFF_Id comes first so the filter lookups use the right office. The type is
        /// set before the event, and the event before the reason. If the type cascade clears the
        /// event, the next line restores it, and the same holds for the reason. DAM_HUB_Id,
        /// attachments and packages are not copied. DAM_Id is copied as it is.
        /// </summary>
        public static void Copy(Damage x, Damage y, CopyMode mode)
        {
            y.NoActions = true;
            y.OFF_Id = x.OFF_Id;
            y.DAM_Id = x.DAM_Id;
            y.DAM_DEL_Id = x.DAM_DEL_Id;
            y.DAM_SHI_Id = x.DAM_SHI_Id;
            y.DAM_DAT_Id = x.DAM_DAT_Id;
            y.DAM_DAE_Id = x.DAM_DAE_Id;
            y.DAM_DAR_Id = x.DAM_DAR_Id;
            y.DAM_USR_Id = x.DAM_USR_Id;
            y.DAM_USR_Id_Modified = x.DAM_USR_Id_Modified;
            y.DAM_OFF_Id_Resource = x.DAM_OFF_Id_Resource;
            y.DAM_EMP_Id = x.DAM_EMP_Id;
            y.DAM_VHC_Id = x.DAM_VHC_Id;
            y.DAM_SCO_Id = x.DAM_SCO_Id;
            y.DAM_OFF_Id_Resource_Created = x.DAM_OFF_Id_Resource_Created;
            y.DAM_EMP_Id_Created = x.DAM_EMP_Id_Created;
            y.DAM_VHC_Id_Created = x.DAM_VHC_Id_Created;
            y.DAM_CreateDate = x.DAM_CreateDate;
            y.DAM_ModifiedDate = x.DAM_ModifiedDate;
            y.DAM_Comment = x.DAM_Comment;
            y.DAM_Measure = x.DAM_Measure;
            y.DAM_EvaluationEffect = x.DAM_EvaluationEffect;
            y.DAM_Value = x.DAM_Value;
            y.DAM_PayedAmount = x.DAM_PayedAmount;
            y.DAM_Completed = x.DAM_Completed;
            y.NoActions = false;
            // Feeds the helper the copied resource ids. This is skipped when the target was
            // created without a parent.
            y.UpdateResourceHelperData();
        }

        #endregion copy

        /// <summary>
        /// Always returns a new, empty SyncChanges without inspecting any field.
        /// </summary>
        internal static SyncChanges CheckChanges()
        {
            return new SyncChanges();
        }

        /// <summary>
        /// Raises change events for the four validated fields and the two amount fields, so bound
        /// views re-read them and run validation again.
        /// </summary>
        public override void NotifyAllFields()
        {
            OnPropertyChanged("DAM_DAT_Id");
            OnPropertyChanged("DAM_Comment");
            OnPropertyChanged("DAM_DAE_Id");
            OnPropertyChanged("DAM_DAR_Id");
            OnPropertyChanged("DAM_Value");
            OnPropertyChanged("DAM_PayedAmount");
        }

        #region validation

        /// <summary>
        /// Only the type, event, reason and comment are listed as mandatory. Every other column
        /// returns false.
        /// </summary>
        protected override bool IsMandatory(string columnName)
        {
            switch (columnName)
            {
                case "DAM_DAT_Id":
                case "DAM_Comment":
                case "DAM_DAE_Id":
                case "DAM_DAR_Id":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a validation message for a column, or null when there is none or validation is
        /// suppressed. The type is always checked. The event is checked only when the damage type
        /// sets DAT_ForceEvent, the reason only when the event sets DAE_ForceReason, and the
        /// comment only when the type sets DAT_ForceComment. For example, if the type's
        /// DAT_ForceEvent is false, DAM_DAE_Id 0 gives null. All other columns go to the base
        /// indexer.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (SuppressValidation)
                    return null;
                switch (columnName)
                {
                    case "DAM_DAT_Id":
                        return ValidateField(columnName, DAM_DAT_Id);

                    case "DAM_DAE_Id":
                        if (DamageType != null && DamageType.DAT_ForceEvent)
                            return ValidateField(columnName, DAM_DAE_Id);
                        return null;

                    case "DAM_DAR_Id":
                        if (DamageEvent != null && DamageEvent.DAE_ForceReason)
                            return ValidateField(columnName, DAM_DAR_Id);
                        return null;

                    case "DAM_Comment":
                        if (DamageType != null && DamageType.DAT_ForceComment)
                            return ValidateField(columnName, DAM_Comment);
                        return null;
                }
                return base[columnName];
            }
        }

        #endregion validation

        /// <summary>
        /// Returns the data of the first attachment only. It returns null when there are no
        /// attachments or the first one has no linked attachment.
        /// </summary>
        public byte[]? Image
        {
            get
            {
                if (DamageAttachments.Count > 0)
                    return DamageAttachments[0].Attachment?.AttachmentData;
                return null;
            }
        }

        /// <summary>
        /// Every assignment, even of an equal value, raises StatusImage so the bound status
        /// indicator follows the change state.
        /// </summary>
        public override bool DataChanged
        {
            get { return base.DataChanged; }
            set
            {
                base.DataChanged = value;
                OnPropertyChanged("StatusImage");
            }
        }

        /// <summary>
        /// Shows Full while there are unsaved changes and Empty otherwise.
        /// </summary>
        public ImagePositions StatusImage
        {
            get { return DataChanged ? ImagePositions.Full : ImagePositions.Empty; }
        }
    }
}
