/*
 * Wraps one Model.Order.ProofOfDelivery record as a bindable order item whose owner is a Delivery.
 * Each property setter writes into _model only on a real change, sets DataChanged and raises
 * change notifications, while derived properties such as names, mandatory flags and images read
 * pod type, customer, office and attachment data from the cache or from the delivery. Saving runs
 * Save, then SaveToDB, which writes this record through the data source and then its package pods
 * and attachments under the returned POD_Id. PerformPostSaveActions then runs only when Save armed
 * it for a new record; it can spawn follow-up deliveries, set shipment statuses, mark the delivery
 * missed, create an extra pod once all packages are covered by partial pods, copy the pod onto
 * consigned shipments and send notifications. Several of these steps load the Delivery through the
 * delivery factory when none is attached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Common.Signature;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using CacheItems = Cyritia.Main.Common.CacheItems;
using Signature = Cyritia.Main.Common.Signature;
using ICache = Cyritia.Main.Common.ICache;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// The type is tied to the Order access object; SaveToDB, DeleteFromDB and
    /// PerformPostSaveActions carry their own MethodAccess levels on top of it.
    /// </summary>
    [ClassAccess(AOB_AccessObject.Order)]
    public class POD : OrderDataItem<Model.Order.ProofOfDelivery>
    {
        /// <summary>
        /// Every dependency arrives through the constructor and is never reassigned; the factories
        /// create the child lists, attachment rows, copies of this POD, notification handlers and
        /// the Delivery objects loaded on demand when this POD has no parent.
        /// </summary>
        protected readonly IPackagePODListFactory _packagePODListFactory;
        protected readonly IProofOfDeliveryAttachmentListFactory _proofOfDeliveryAttachmentListFactory;
        protected readonly IProofOfDeliveryAttachmentFactory _proofOfDeliveryAttachmentFactory;
		protected readonly IFilteredListFactory _implementationV2FilteredListFactory;
        protected readonly IPODFactory _dataPODFactory;
        protected readonly IPODNotificationFactory _pODNotificationFactory;
        protected readonly IDeliveryFactory _dataOrderDeliveryFactory;
        /// <summary>
        /// Supplies the system user passed to the delivery update after spawning and to the spawned
        /// delivery's pending worker tasks.
        /// </summary>
        protected readonly ISystemUser _systemUser;
        /// <summary>
        /// Receives the pickup, delivery and custom status changes that SetStatus issues for one
        /// shipment.
        /// </summary>
        protected readonly IShipmentAction _shipmentAction;
        /// <summary>
        /// Reads the stored file bytes of the first attachment for Image and WPFImage, keyed by the
        /// attachment's office and DEA_FSF_Id.
        /// </summary>
        protected readonly IFileStorageWrapper _fileStorage;
        /// <summary>
        /// Single source for pod types, customers, offices, employees, subcontractors, hubs, access
        /// rights and working-day calculations; derived properties query it on every read instead
        /// of caching results here.
        /// </summary>
        protected readonly ICache _cache;
        /// <summary>
        /// Database access used for the stored save and delete of this POD, the spawn depth lookup,
        /// consignment address rows and the checks on a shipment's current pickup or delivery
        /// status.
        /// </summary>
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// Created once in the constructor, bound to the parent delivery and this POD; SaveToDB
        /// inserts, updates or deletes each row after this POD has its id, and Dispose clears it.
        /// </summary>
        private readonly PackagePODList _packagePods;
        /// <summary>
        /// Created alongside the package pod list and handled the same way by SaveToDB and Dispose;
        /// the image and attachment properties read only its first entry.
        /// </summary>
        private readonly ProofOfDeliveryAttachmentList _proofOfDeliveryAttachmentList;

        /// <summary>
        /// Set only on the POD built by CreateAllPartialPackagesPod, holding the id of the POD that
        /// built it; a positive value makes CreateAllPartialPackagesPod return at once when the new
        /// POD's own post-save actions call it, so one completion pod cannot lead to another.
        /// </summary>
        private int _tmpPOD_POD_Id_SpawnParent = 0;
		/// <summary>
		/// Built on first access of PodTypes and reused afterwards; Dispose detaches its events.
		/// </summary>
		private FilteredList<CacheItems.SelectableItems.PodType, Model.Cache.PodType> _podTypes;
		/// <summary>
		/// Built on first access of SubPodTypes with FilterSubPodType as its filter; while it is
		/// still null, POD_POT_Id_Action treats no sub type as valid.
		/// </summary>
		private FilteredList<CacheItems.SelectableItems.PodType, Model.Cache.PodType> _subPodTypesFilter;

		/// <summary>
		/// Filter for the sub type list: an item passes only when it names a main type and that
		/// main type is the current POD_POT_Id. Example: with POD_POT_Id 7, items whose
		/// POT_POT_Id_Main is 7 pass, while items with 0 or 8 are dropped, and with POD_POT_Id 0
		/// nothing passes because of the first test.
		/// </summary>
		public bool FilterSubPodType(CacheItems.SelectableItems.PodType itm)
        {
            if (itm.POT_POT_Id_Main != 0 && itm.POT_POT_Id_Main == POD_POT_Id)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// The owning delivery is the base Parent; the getter yields null when Parent is absent or
        /// is not a Delivery, and the on-demand loads below attach a freshly loaded delivery by
        /// assigning it here.
        /// </summary>
        public Delivery Delivery
        {
            get { return this.Parent as Delivery; }
            set { this.Parent = value; }
        }

        /// <summary>
        /// Maps the base class's generic id onto POD_Id, so Load can record it as XXX_Id_Database
        /// and the base save handling sees the same value.
        /// </summary>
        public override int XXX_Id
        {
            get
            {
                return this.POD_Id;
            }
            set
            {
                this.POD_Id = value;
            }
        }

        /// <summary>
        /// Office is looked up in the cache by OFF_Id, so it is raised together with this property;
        /// SaveToDB writes back the office id from the database row through this setter.
        /// </summary>
        public override int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
            set
            {
                // As with every setter in this class, nothing is written when the value is
                // unchanged, so reassigning the current value neither sets DataChanged nor raises
                // notifications.
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("OFF_Id");
                    OnPropertyChanged("Office");
                }
            }
        }

        public int POD_Id
        {
            get
            {
                return _model.POD_Id;
            }
            set
            {
                if (_model.POD_Id != value)
                {
                    _model.POD_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_Id");
                    // IsDeleteEnabled is true for any POD whose id is 0, so it is raised again
                    // when SaveToDB assigns the new id and deleting may become restricted by
                    // access level.
                    OnPropertyChanged("IsDeleteEnabled");
                }
            }
        }

        public int POD_POD_Id_Combination
        {
            get
            {
                return _model.POD_POD_Id_Combination;
            }
            set
            {
                if (_model.POD_POD_Id_Combination != value)
                {
                    _model.POD_POD_Id_Combination = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_POD_Id_Combination");
                }
            }
        }

        /// <summary>
        /// Changing the main type changes every value computed from PodType, so all of them are
        /// raised before POD_POT_Id_Action checks whether the current sub type still belongs under
        /// the new main type.
        /// </summary>
        public int POD_POT_Id
        {
            get
            {
                return _model.POD_POT_Id;
            }
            set
            {
                if (_model.POD_POT_Id != value)
                {
                    _model.POD_POT_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_POT_Id");
                    OnPropertyChanged("POT_Name");
                    OnPropertyChanged("POT_Name_Main");
                    OnPropertyChanged("POT_Complete");
                    OnPropertyChanged("POT_PartialPackageType");
                    OnPropertyChanged("PodType");
                    OnPropertyChanged("NameMandatory");
                    OnPropertyChanged("RemarkMandatory");
                    OnPropertyChanged("CommentMandatory");
                    OnPropertyChanged("TimeMandatory");
                    OnPropertyChanged("SubPodTypeMandatory");
                    
                    // Runs after the notifications; when it resets POD_POT_Id_Sub to 0 that setter
                    // raises the sub type notifications in turn.
                    POD_POT_Id_Action();
                }
            }
        }

        /// <summary>
        /// The mandatory flags prefer PodTypeSub whenever it is found, so they are raised here as
        /// well as from the main type setter.
        /// </summary>
        public int POD_POT_Id_Sub
        {
            get
            {
                return _model.POD_POT_Id_Sub;
            }
            set
            {
                if (_model.POD_POT_Id_Sub != value)
                {
                    _model.POD_POT_Id_Sub = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_POT_Id_Sub");
                    OnPropertyChanged("POT_Name_Sub");
                    OnPropertyChanged("PodTypeSub");
                    OnPropertyChanged("NameMandatory");
                    OnPropertyChanged("RemarkMandatory");
                    OnPropertyChanged("CommentMandatory");
                    OnPropertyChanged("TimeMandatory");
                    OnPropertyChanged("SubPodTypeMandatory");
                }
            }
        }

        public int POD_DEL_Id
        {
            get
            {
                return _model.POD_DEL_Id;
            }
            set
            {
                if (_model.POD_DEL_Id != value)
                {
                    _model.POD_DEL_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_DEL_Id");
                }
            }
        }

        public int POD_SHI_Id
        {
            get
            {
                return _model.POD_SHI_Id;
            }
            set
            {
                if (_model.POD_SHI_Id != value)
                {
                    _model.POD_SHI_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_SHI_Id");
                }
            }
        }

        /// <summary>
        /// SubcontractorCreated is looked up by both office and subcontractor id, so a change in
        /// either one raises it.
        /// </summary>
        public int POD_SCO_OFF_Id
        {
            get
            {
                return _model.POD_SCO_OFF_Id;
            }
            set
            {
                if (_model.POD_SCO_OFF_Id != value)
                {
                    _model.POD_SCO_OFF_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_SCO_OFF_Id");
                    OnPropertyChanged("SubcontractorCreated");
                }
            }
        }

        public int POD_SCO_Id
        {
            get
            {
                return _model.POD_SCO_Id;
            }
            set
            {
                if (_model.POD_SCO_Id != value)
                {
                    _model.POD_SCO_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_SCO_Id");
                    OnPropertyChanged("SubcontractorCreated");
                }
            }
        }

        /// <summary>
        /// EmployeeCreated is looked up by both office and employee id, so a change in either one
        /// raises it.
        /// </summary>
        public int POD_EMP_OFF_Id
        {
            get
            {
                return _model.POD_EMP_OFF_Id;
            }
            set
            {
                if (_model.POD_EMP_OFF_Id != value)
                {
                    _model.POD_EMP_OFF_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_EMP_OFF_Id");
                    OnPropertyChanged("EmployeeCreated");
                }
            }
        }

        public int POD_EMP_Id
        {
            get
            {
                return _model.POD_EMP_Id;
            }
            set
            {
                if (_model.POD_EMP_Id != value)
                {
                    _model.POD_EMP_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_EMP_Id");
                    OnPropertyChanged("EmployeeCreated");
                }
            }
        }

        public int POD_POO_Id
        {
            get
            {
                return _model.POD_POO_Id;
            }
            set
            {
                if (_model.POD_POO_Id != value)
                {
                    _model.POD_POO_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_POO_Id");
                }
            }
        }

        /// <summary>
        /// Filled from the database row after SaveToDB and carried over unchanged by Copy in every
        /// copy mode.
        /// </summary>
        public DateTime POD_CreateDate
        {
            get
            {
                return _model.POD_CreateDate;
            }
            set
            {
                if (_model.POD_CreateDate != value)
                {
                    _model.POD_CreateDate = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_CreateDate");
                }
            }
        }

        /// <summary>
        /// Date part of POD_DateTime as a NodaTime LocalDate; the setter keeps the stored time of
        /// day and replaces only the date, writing through POD_DateTime so its three notifications
        /// fire. Example: a stored 14:30 stays 14:30 on the newly chosen day.
        /// </summary>
        public LocalDate POD_Date
        {
            get { return _model.POD_DateTime.ToNodaLocalDate(); }
            set
            {
                if (_model.POD_DateTime.ToNodaLocalDate() != value)
                {
                    DateTime newDateTime = value.ToDateTime().Date;
                    newDateTime = newDateTime.Add(_model.POD_DateTime.TimeOfDay);
                    POD_DateTime = newDateTime;
                }
            }
        }

        /// <summary>
        /// Time part of POD_DateTime; which stored values read back as null is decided by
        /// Util.GetPodTimeOrNull. The setter keeps the date and replaces the time, so setting null
        /// stores midnight of the same day, and setting 09:15 stores that day at 09:15.
        /// </summary>
        public LocalTime? POD_Time
        {
            get { return Util.GetPodTimeOrNull(_model.POD_DateTime); }
            set
            {
                if (Util.GetPodTimeOrNull(_model.POD_DateTime) != value)
                {
                    DateTime newDateTime = _model.POD_DateTime.Date;
                    if (value != null)
                        newDateTime = newDateTime.Add(value.HasValue ? value.Value.ToTimeSpan() : TimeSpan.Zero);
                    POD_DateTime = newDateTime;
                }
            }
        }

        /// <summary>
        /// Comparing both GetValueOrDefault and HasValue keeps null and 0 apart: changing null to 0
        /// differs in HasValue and is stored, changing 5 to 7 differs in value, and 5 to 5 or null
        /// to null is skipped.
        /// </summary>
        public System.Nullable<int> POD_PackageCount
        {
            get
            {
                return _model.POD_PackageCount;
            }
            set
            {
                int? _tempNullable_POD_PackageCount = _model.POD_PackageCount;
                int? _tempNullableToCheckForChanges = value;
                if (_tempNullable_POD_PackageCount.GetValueOrDefault() != _tempNullableToCheckForChanges.GetValueOrDefault() | _tempNullable_POD_PackageCount.HasValue != _tempNullableToCheckForChanges.HasValue)
                {
                    _model.POD_PackageCount = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_PackageCount");
                }
            }
        }

        public string POD_Name
        {
            get
            {
                return _model.POD_Name;
            }
            set
            {
                if (_model.POD_Name != value)
                {
                    _model.POD_Name = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_Name");
                }
            }
        }

        public string POD_Descr
        {
            get
            {
                return _model.POD_Descr;
            }
            set
            {
                if (_model.POD_Descr != value)
                {
                    _model.POD_Descr = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_Descr");
                }
            }
        }

        public string POD_Comment
        {
            get
            {
                return _model.POD_Comment;
            }
            set
            {
                if (_model.POD_Comment != value)
                {
                    _model.POD_Comment = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_Comment");
                }
            }
        }

        /// <summary>
        /// Serialized signature string; when it is non-empty the image properties render it and
        /// ignore attachments.
        /// </summary>
        public string POD_Signature
        {
            get
            {
                return _model.POD_Signature;
            }
            set
            {
                if (_model.POD_Signature != value)
                {
                    _model.POD_Signature = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_Signature");
                }
            }
        }

        public decimal POD_Latitude
        {
            get
            {
                return _model.POD_Latitude;
            }
            set
            {
                if (_model.POD_Latitude != value)
                {
                    _model.POD_Latitude = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_Latitude");
                }
            }
        }

        public decimal POD_Longitude
        {
            get
            {
                return _model.POD_Longitude;
            }
            set
            {
                if (_model.POD_Longitude != value)
                {
                    _model.POD_Longitude = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_Longitude");
                }
            }
        }

        public PackagePODList PackagePODs
        {
            get
            {
                return _packagePods;
            }
        }

        public ProofOfDeliveryAttachmentList ProofOfDeliveryAttachments
        {
            get
            {
                return _proofOfDeliveryAttachmentList;
            }
        }

        /// <summary>
        /// Image, ImageWithBorder, ImageFileextension, WPFImage and Attachment all start from this
        /// entry; it reads the list itself rather than its ActiveItems, which AttachmentCount uses.
        /// </summary>
        public ProofOfDeliveryAttachment FirstProofOfDeliveryAttachment
        {
            get
            {
                return _proofOfDeliveryAttachmentList.FirstOrDefault();
            }
        }

        /// <summary>
        /// Set by Save only for a record with POD_Id 0 before saving, and cleared by
        /// PerformPostSaveActions before any action runs, so one arming leads to at most one run.
        /// </summary>
        public bool PostSaveActionsExpected { get; set; }

        #region Public Values
        /// <summary>
        /// POD_Date and POD_Time are views over this value, so both are raised whenever it changes.
        /// </summary>
        public DateTime POD_DateTime
        {
            get
            {
                return _model.POD_DateTime;
            }
            set
            {
                if (_model.POD_DateTime != value)
                {
                    _model.POD_DateTime = value;
                    this.DataChanged = true;
                    OnPropertyChanged("POD_DateTime");
                    OnPropertyChanged("POD_Date");
                    OnPropertyChanged("POD_Time");
                }
            }
        }

        /// <summary>
        /// Main type name, followed by a slash and the sub type name when a sub type is set, or
        /// empty when no main type is set. Example: main named A with sub named B gives A/B; with
        /// POD_POT_Id_Sub 0 it gives A. SpawnOrder puts this text into the spawned delivery's save
        /// caller name.
        /// </summary>
        public string POT_Name
        {
            get
            {
                if (POD_POT_Id == 0)
                {
                    return string.Empty;
                }
                else
                {
                    string text = _cache.PodTypes.GetName(OFF_Id, POD_POT_Id);
                    if (POD_POT_Id_Sub != 0)
                    {
                        text = text + "/" + _cache.PodTypes.GetName(OFF_Id, POD_POT_Id_Sub);
                    }
                    return text;
                }
            }
        }

        /// <summary>
        /// Shows one name only: the sub type's when set, otherwise the main type's, and an empty
        /// string when both ids are 0.
        /// </summary>
        public string POT_Name_Web
        {
            get
            {
                string showName = "";
                if (POD_POT_Id_Sub != 0)
                {
                    showName = _cache.PodTypes.GetName(OFF_Id, POD_POT_Id_Sub);
                }
                else if (POD_POT_Id != 0)
                {
                    showName = _cache.PodTypes.GetName(OFF_Id, POD_POT_Id);
                }
                return showName;
            }
        }

        /// <summary>
        /// Unlike POT_Name, this passes POD_POT_Id to the cache even when it is 0, so the result
        /// for a POD without a type comes from the cache's GetName.
        /// </summary>
        public string POT_Name_Main
        {
            get
            {
                return _cache.PodTypes.GetName(OFF_Id, POD_POT_Id);
            }
        }

        /// <summary>
        /// Empty unless both the main and the sub type are set, so a sub id left over without a
        /// main type shows nothing.
        /// </summary>
        public string POT_Name_Sub
        {
            get
            {
                if (POD_POT_Id_Sub == 0 || POD_POT_Id == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return _cache.PodTypes.GetName(OFF_Id, POD_POT_Id_Sub);
                }
            }
        }

        /// <summary>
        /// Takes the flag from the sub type when one is set, otherwise from the main type, and is
        /// false when no main type is set; the cache lookup is expected to return an entry for the
        /// chosen id.
        /// </summary>
        public bool POT_Complete
        {
            get
            {
                if (POD_POT_Id == 0)
                {
                    return false;
                }
                if (POD_POT_Id_Sub != 0)
                {
                    return _cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id_Sub, true).POT_Complete;
                }
                else
                {
                    return _cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id, true).POT_Complete;
                }
            }
        }

        /// <summary>
        /// Same selection as POT_Complete; PerformPostSaveActions uses the matching flag of its own
        /// chosen pod type to decide on CreateAllPartialPackagesPod.
        /// </summary>
        public bool POT_PartialPackageType
        {
            get
            {
                if (POD_POT_Id == 0)
                {
                    return false;
                }
                if (POD_POT_Id_Sub != 0)
                {
                    return _cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id_Sub, true).POT_PartialPackageType;
                }
                else
                {
                    return _cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id, true).POT_PartialPackageType;
                }
            }
        }

        /// <summary>
        /// The sub type decides when PodTypeSub is found, otherwise the main type; a customer of
        /// the delivery with CUS_PodNameAlwaysOptional turns the requirement off, and when no
        /// customer is found the pod type alone decides. Reading Delivery.DEL_CUS_Id means a
        /// Delivery must be attached.
        /// </summary>
        public bool NameMandatory
        {
            get
            {
                var customer = _cache.Customers.GetSingle(this.OFF_Id, this.Delivery.DEL_CUS_Id, true);
                if (PodTypeSub != null)
                {
                    return customer != null
                        ? PodTypeSub.POT_NameMandatory && !customer.CUS_PodNameAlwaysOptional
                        : PodTypeSub.POT_NameMandatory;
                }

                return customer != null
                    ? PodType.POT_NameMandatory && !customer.CUS_PodNameAlwaysOptional
                    : PodType.POT_NameMandatory;
            }
        }

        /// <summary>
        /// Same rule as NameMandatory, with POT_RemarkMandatory on the pod type and
        /// CUS_PodRemarkAlwaysOptional as the customer override; IsMandatory uses it for POD_Descr.
        /// </summary>
        public bool RemarkMandatory
        {
            get
            {
                var customer = _cache.Customers.GetSingle(this.OFF_Id, this.Delivery.DEL_CUS_Id, true);
                if (PodTypeSub != null)
                {
                    return customer != null
                        ? PodTypeSub.POT_RemarkMandatory && !customer.CUS_PodRemarkAlwaysOptional
                        : PodTypeSub.POT_RemarkMandatory;
                }

                return customer != null 
                    ? PodType.POT_RemarkMandatory && !customer.CUS_PodRemarkAlwaysOptional
                    : PodType.POT_RemarkMandatory;
            }
        }

        /// <summary>
        /// Sub type first, then main type, with no customer override; IsMandatory uses it for
        /// POD_Comment.
        /// </summary>
        public bool CommentMandatory
        {
            get
            {
                if (PodTypeSub != null)
                {
                    return PodTypeSub.POT_CommentMandatory;
                }

                return PodType.POT_CommentMandatory;
            }
        }

        /// <summary>
        /// Sub type first, then main type, read straight from POT_ScanComment.
        /// </summary>
        public bool ScanComment
        {
            get
            {
                if (PodTypeSub != null)
                {
                    return PodTypeSub.POT_ScanComment;
                }

                return PodType.POT_ScanComment;
            }
        }

        /// <summary>
        /// Sub type first, then main type; IsMandatory uses it for POD_Time.
        /// </summary>
        public bool TimeMandatory
        {
            get
            {
                if (PodTypeSub != null)
                {
                    return PodTypeSub.POT_TimeMandatory;
                }

                return PodType.POT_TimeMandatory;
            }
        }

        /// <summary>
        /// Read from the main type only; a sub type's setting is not consulted here or in
        /// POT_AllowAfterPickup.
        /// </summary>
        public bool POT_AllowBeforePickup
        {
            get
            {
                return PodType.POT_AllowBeforePickup;
            }
        }

        public bool POT_AllowAfterPickup
        {
            get
            {
                return PodType.POT_AllowAfterPickup;
            }
        }

        /// <summary>
        /// Comes from the main type's POT_RequireSubPodTypes; IsMandatory uses it for
        /// POD_POT_Id_Sub, and both type setters raise it.
        /// </summary>
        public bool SubPodTypeMandatory
        {
            get
            {
                return PodType.POT_RequireSubPodTypes;
            }
        }

        /// <summary>
        /// Main type setting only, with no change notification of its own.
        /// </summary>
        public bool ShowSubPodTypes
        {
            get
            {
                return PodType.POT_ShowSubPodTypes;
            }
        }

        /// <summary>
        /// While false, CreatePackagePodsForAllPackages discards and rebuilds the package pod rows;
        /// once true, SetNewValues leaves them untouched.
        /// </summary>
        public bool PackagesManuallyChanged { get; set; }

        public CacheItems.SelectableItems.Office Office
        {
            get
            {
                return _cache.Offices.GetSingle(this.OFF_Id);
            }
        }

        /// <summary>
        /// Looked up fresh on each read, so it always follows the current POD_POT_Id and OFF_Id.
        /// </summary>
        public CacheItems.SelectableItems.PodType PodType
        {
            get
            {
                return _cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id, true);
            }
        }

        /// <summary>
        /// Looked up even when POD_POT_Id_Sub is 0; the properties that prefer the sub type treat a
        /// null result as no sub type.
        /// </summary>
        public CacheItems.SelectableItems.PodType PodTypeSub
        {
            get
            {
                return _cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id_Sub, true);
            }
        }

        public CacheItems.SelectableItems.Employee EmployeeCreated
        {
            get
            {
                return _cache.Employees.GetSingle(this.POD_EMP_OFF_Id, this.POD_EMP_Id, true);
            }
        }

        public CacheItems.SelectableItems.Subcontractor SubcontractorCreated
        {
            get
            {
                return _cache.Subcontractors.GetSingle(this.POD_SCO_OFF_Id, this.POD_SCO_Id, true);
            }
        }

        /// <summary>
        /// True for an unsaved POD (POD_Id 0) or when the user's access to deleting proofs of
        /// delivery in this office is Manage or higher, the same level DeleteFromDB requires.
        /// </summary>
        public bool IsDeleteEnabled
        {
            get
            {
                return _cache.AccessRights.GetAccess(this.OFF_Id, AOB_AccessObject.DeleteProofOfDelivery)
                    >= ACL_AccessLevel.Manage || POD_Id == 0;
            }
        }

        /// <summary>
        /// Date of the first entry in the delivery's notification log that names this POD_Id; the
        /// NOL_POD_Id &gt; 0 test keeps an unsaved POD with id 0 from matching entries that name no
        /// POD, so that case yields null, as does a missing delivery or log.
        /// </summary>
        public DateTime? Notified
        {
            get
            {
                if (Delivery?.NotificationLog != null)
                {
                    var notificationLog = Delivery.NotificationLog
                        .FirstOrDefault(n => n.NOL_POD_Id > 0 && n.NOL_POD_Id == POD_Id);
                    
                    return notificationLog?.NOL_Date;
                }

                return null;
            }
        }

        /// <summary>
        /// With load true nothing happens, so a record read from storage keeps its sub type as
        /// stored. Otherwise the current sub type is kept only when the refreshed sub type view
        /// still lists it under the new main type; in every other case, including when the view has
        /// not been built yet, POD_POT_Id_Sub is reset to 0.
        /// </summary>
        private void POD_POT_Id_Action(bool load = false)
        {
            if (!load)
            {
                int tmp_POD_POT_Id_Sub = this.POD_POT_Id_Sub;
                if (_subPodTypesFilter != null)
                {
                    // The filter compares against POD_POT_Id, which has just changed, so the view
                    // must be refreshed before it is searched.
                    _subPodTypesFilter.View.Refresh();
                    foreach (var cacheItem in _subPodTypesFilter.View)
                    {
                        if (cacheItem.Id == tmp_POD_POT_Id_Sub)
                        {
                            return;
                        }
                    }
                }
                this.POD_POT_Id_Sub = 0;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Fills in defaults for a new POD and needs an attached delivery; without one it returns
        /// and changes nothing.
        /// </summary>
        public void SetNewValues()
        {
            if (this.Delivery == null)
            {
                return;
            }

            var office = _cache.Offices.GetSingle(Delivery.OFF_Id);
            // With OFF_UseNextWorkingDayAsPodDate the date is one working day after the order
            // date, with both weekend flags passed to GetWorkingDay as false; otherwise it is
            // today. The time of day already stored in POD_DateTime is kept.
            if (office.OFF_UseNextWorkingDayAsPodDate)
            {
                this.POD_Date = _cache.GetWorkingDay(this.Delivery.OFF_Id, this.Delivery.DEL_OrderDate, 1, false, false);
            }
            else
            {
                this.POD_Date = Time.Today.ToNodaLocalDate();
            }

            // Setting the type runs POD_POT_Id_Action, which clears any sub type not listed under
            // the default type.
            this.POD_POT_Id = _cache.PodTypes.GetDefaultOrFirstId(this.Delivery.OFF_Id);
            // Resets the model's original values after the defaults are written and before the
            // package pod rows are created.
            _model.SetOriginalValues<Model.Order.ProofOfDelivery>(null);

            CreatePackagePodsForAllPackages();
        }


        /// <summary>
        /// Rebuilds the package pod rows from the delivery's packages that have no final pod; it
        /// only clears and rebuilds while PackagesManuallyChanged is false, and with no delivery
        /// the list is left cleared.
        /// </summary>
        private void CreatePackagePodsForAllPackages()
        {
            //if not manually changed automatically create pack pod for all packages
            if (this.PackagesManuallyChanged == false)
            {
                this.PackagePODs.Clear();
                if (this.Delivery != null)
                {
                    this.PackagePODs.CreatePackagePODForPackages(this.Delivery.GetPackagesWithoutFinalPod());
                }
            }
        }

        /// <summary>
        /// Always throws, so no POD can be created this way; real instances come from the
        /// constructor that takes a parent delivery.
        /// </summary>
        public POD() : base(null, null)
        {
            throw new InvalidOperationException("Do not use, only to allow generic");
        }

        /// <summary>
        /// Chains to the full constructor with no parent and no model, assigns the same fields
        /// again and then throws, so this overload never returns an instance either.
        /// </summary>
        public POD(IPackagePODListFactory packagePODListFactory, IProofOfDeliveryAttachmentListFactory proofOfDeliveryAttachmentListFactory, IProofOfDeliveryAttachmentFactory proofOfDeliveryAttachmentFactory, IFilteredListFactory implementationV2FilteredListFactory, IPODFactory dataPODFactory, IPODNotificationFactory pODNotificationFactory, IDeliveryFactory dataOrderDeliveryFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ISystemUser systemUser, IShipmentAction shipmentAction, IFileStorageWrapper fileStorage, ICache cache) : this(packagePODListFactory, proofOfDeliveryAttachmentListFactory, proofOfDeliveryAttachmentFactory, implementationV2FilteredListFactory, dataPODFactory, pODNotificationFactory, dataOrderDeliveryFactory, orderDataStructureDataSource, cyritiaLogger, systemUser, shipmentAction, fileStorage, cache, null, null)
        {
            _packagePODListFactory = packagePODListFactory;
            _proofOfDeliveryAttachmentListFactory = proofOfDeliveryAttachmentListFactory;
            _proofOfDeliveryAttachmentFactory = proofOfDeliveryAttachmentFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _dataPODFactory = dataPODFactory;
            _pODNotificationFactory = pODNotificationFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _systemUser = systemUser;
            _shipmentAction = shipmentAction;
            _fileStorage = fileStorage;
            _cache = cache;
            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// The base receives the logger and parent; after the dependencies are stored, both child
        /// lists are created against the parent and this POD, and Load runs only when a model is
        /// passed in.
        /// </summary>
        public POD(IPackagePODListFactory packagePODListFactory, IProofOfDeliveryAttachmentListFactory proofOfDeliveryAttachmentListFactory, IProofOfDeliveryAttachmentFactory proofOfDeliveryAttachmentFactory, IFilteredListFactory implementationV2FilteredListFactory, IPODFactory dataPODFactory, IPODNotificationFactory pODNotificationFactory, IDeliveryFactory dataOrderDeliveryFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ISystemUser systemUser, IShipmentAction shipmentAction, IFileStorageWrapper fileStorage, ICache cache, Delivery parent, Model.Order.ProofOfDelivery model = null) : base(cyritiaLogger, parent)
        {
            _packagePODListFactory = packagePODListFactory;
            _proofOfDeliveryAttachmentListFactory = proofOfDeliveryAttachmentListFactory;
            _proofOfDeliveryAttachmentFactory = proofOfDeliveryAttachmentFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _dataPODFactory = dataPODFactory;
            _pODNotificationFactory = pODNotificationFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _systemUser = systemUser;
            _shipmentAction = shipmentAction;
            _fileStorage = fileStorage;
            _cache = cache;

            _packagePods = _packagePODListFactory.Create(parent, this);
            _proofOfDeliveryAttachmentList = _proofOfDeliveryAttachmentListFactory.Create(parent, this);

            if (model != null)
                Load(model);
        }

        /// <summary>
        /// Replaces the backing model without raising notifications, records the loaded id as the
        /// database id, and calls POD_POT_Id_Action in load mode so that a stored sub type is not
        /// cleared.
        /// </summary>
        internal override void Load(Model.Order.ProofOfDelivery model)
        {
            _model = model;
            this.XXX_Id_Database = this.XXX_Id;
            POD_POT_Id_Action(load: true);
        }
        #endregion

        #region Save
        /// <summary>
        /// Order of steps: arm the post-save flag, write to the database, run post-save actions,
        /// then refresh the delivery's dispatch window. Database failures propagate to the caller,
        /// while failures in the last two steps are only logged.
        /// </summary>
        public void Save(int USR_Id, bool disablePostSaveActions = false, bool updateDispatchWindow = true)
        {
            // Computed before SaveToDB because the save assigns the new id. Example: a new POD
            // with disablePostSaveActions false arms the actions, the same POD with it true does
            // not, and an already saved POD never does.
            this.PostSaveActionsExpected = POD_Id == 0 ? !disablePostSaveActions : false;
            SaveWithoutActions(USR_Id);
            try
            {
                this.PerformPostSaveActions(USR_Id);
            }
            catch(Exception e)
            {
                _cyritiaLogger.LogError(e, "PerformPostSaveActions failed");
            }

            try
            {
                this.Delivery?.UpdateDispatchWindow();
            }
            catch(Exception e)
            {
                _cyritiaLogger.LogError(e, "UpdateDispatchWindow failed");
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Writes the record and its children without touching PostSaveActionsExpected or running
        /// any follow-up action.
        /// </summary>
        public void SaveWithoutActions(int USR_Id)
        {
            SaveToDB(USR_Id);
        }
        #endregion

        #region SaveToDB
        /// <summary>
        /// Writes this POD through the data source, reads back the stored ids, then saves or
        /// deletes every package pod and attachment under the new POD_Id. Each stage logs its
        /// failure and rethrows, so a failure in the children leaves the POD row itself already
        /// written.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Aau)]
        private void SaveToDB(int USR_Id)
        {
            // Defaults to 0 without a delivery; the consignment copies in PerformPostSaveActions
            // pass a consignment address in this slot instead.
            int POD_ADR_Id_EndStore = 0;
            if (Delivery != null)
                POD_ADR_Id_EndStore = Delivery.DEL_ADR_Id_End;

            // Only a first insert may switch the type to an intermediate one; later saves keep the
            // chosen type.
            if (POD_Id == 0)
            {
                SetIntermediatePodType();
            }

            DataSet result;
            try
            {
                result = _orderDataStructureDataSource.SaveProofOfDelivery(this.OFF_Id, this.POD_Id, this.POD_POD_Id_Combination, this.POD_POT_Id, this.POD_POT_Id_Sub, this.POD_DEL_Id, this.POD_SHI_Id, this.POD_SCO_OFF_Id, this.POD_SCO_Id, this.POD_EMP_OFF_Id, this.POD_EMP_Id, POD_ADR_Id_EndStore, this.POD_POO_Id, USR_Id, this.POD_DateTime, this.POD_PackageCount, this.POD_Name, this.POD_Descr, this.POD_Comment, this.POD_Signature, this.POD_Latitude, this.POD_Longitude);
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "Failed to save pod to database");
                throw;
            }

            // A result without rows is reported as a saving error before any row is read.
            if (Util.DataSetEmpty(result))
            {
                throw new ErrorSavingException(true, "SaveProofOfDelivery");
            }

            try
            {
                // Values come from the first row of the first table and are written through the
                // setters, so DataChanged and notifications fire for the new ids.
                DataRow row = result.Tables[0].Rows[0];
                OFF_Id = (int)row["OFF_Id"];
                POD_Id = (int)row["POD_Id"];
                POD_POO_Id = Util.CheckForNullInteger(row["POD_POO_Id"]);
                POD_CreateDate = (DateTime)row["POD_CreateDate"];
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "Failed to load data from saved pod");
                throw;
            }

            // A row that still carries id 0 counts as a failed save; children are never written
            // under id 0.
            if (POD_Id == 0)
            {
                throw new ErrorSavingException(false, "SaveProofOfDelivery");
            }

            // Save PackagePOD
            try
            {
                // Rows flagged Delete are removed only when they already have a PPD_Id; other rows
                // get the office, package, scan and this POD's id before saving, and rows without
                // a Package are neither saved nor removed.
                foreach (PackagePOD pack in PackagePODs)
                {
                    if (pack.Delete)
                    {
                        if (pack.PPD_Id != 0)
                            pack.DeleteFromDB();
                    }
                    else
                    {
                        pack.OFF_Id = OFF_Id;
                        if (pack.Package != null)
                        {
                            pack.PPD_PAC_Id = pack.Package.PAC_Id;
                            if (pack.PackageScan != null)
                            {
                                pack.PPD_PSC_Id = pack.PackageScan.PSC_Id;
                            }

                            pack.PPD_POD_Id = POD_Id;
                            pack.SaveToDB();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "Failed to handle package pods");
                throw;
            }

            // Save attachment
            try
            {
                // Attachments flagged Delete are removed only when they already have a PDA_Id;
                // others are saved under this POD, and when Attachment is null PDA_DEA_Id keeps
                // whatever it held before.
                foreach (ProofOfDeliveryAttachment attach in ProofOfDeliveryAttachments)
                {
                    if (attach.Delete)
                    {
                        if (attach.PDA_Id != 0)
                            attach.DeleteFromDB();
                    }
                    else
                    {
                        attach.OFF_Id = OFF_Id;
                        if (attach.Attachment != null)
                        {
                            attach.PDA_DEA_Id = attach.Attachment.DEA_Id;
                        }
                        attach.PDA_POD_Id = POD_Id;
                        attach.SaveToDB();
                    }
                }
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "Failed to handle proof of delivery attachments");
                throw;
            }
        }
        #endregion

        #region DeleteFromDB
        /// <summary>
        /// Does nothing unless both OFF_Id and POD_Id are non-zero, so an unsaved POD can be
        /// discarded without a database call; a false result from the data source is raised as a
        /// saving error. Child rows are not touched here.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Manage)]
        public void DeleteFromDB()
        {
            if ((OFF_Id != 0 & POD_Id != 0))
            {
                bool ret = _orderDataStructureDataSource.DeletePod(OFF_Id, POD_Id);
                if (ret == false)
                {
                    throw new ErrorSavingException(true, "DeletePod");
                }
            }
        }
        #endregion

        #region PerformPostSaveActions
        /// <summary>
        /// Runs once per arming, in this order: order date reset, spawned orders, status changes,
        /// missed status, the all-partial-packages pod, consignment copies and notifications. Only
        /// the consignment step rethrows its errors; Save catches whatever escapes.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Aau)]
        public void PerformPostSaveActions(int USR_Id)
        {
            if (this.PostSaveActionsExpected)
            {
                // Cleared before anything else so that a nested call during these actions finds
                // the flag off and does nothing.
                this.PostSaveActionsExpected = false;
                // A POD saved without a parent loads its delivery here and keeps it as Parent for
                // the steps below.
                if (this.Delivery == null)
                {
                    this.Delivery = _dataOrderDeliveryFactory.Create();
                    this.Delivery.Load(this.OFF_Id, this.POD_DEL_Id, includeExtraData: false);
                }

                // The order date is reset to the POD date only while the delivery's invoice is
                // open; otherwise the refusal is logged and the remaining steps still run.
                if (this.Delivery.DEL_ResetOrderDateOnFirstScan)
                {
                    if (!Delivery.InvoiceClosed)
                    {
                        this.Delivery.ResetOrderDate(this.POD_DateTime.ToNodaLocalDate(), USR_Id);
                    }
                    else
                    {
                        _cyritiaLogger.LogInformation("Cyritia.Main.Order.Pod.PerformPostSaveActions\nDEL_OrderDate can not be reset because invoice is closed.\nOFF_Id=" + OFF_Id + "\nDEL_Id=" + Delivery.DEL_Id + "\nPOD_Id=" + POD_Id);
                    }
                }
                
                // Use sub podtype unless it uses the main podtype settings.
                // Otherwise use podtype.
                var tmp_PodType = this.POD_POT_Id_Sub != 0 
                    ? this._cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id_Sub, true)
                    : null;
                
                // Spawn rules come from the sub type unless no sub type is found or it is set to
                // use the main type's settings, in which case the main type is used.
                if (tmp_PodType == null || tmp_PodType.POT_UseMainPodTypeSettings)
                {
                    tmp_PodType = this._cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id, true);
                }

                bool dateChanged = false;
                // Every spawn rule of the chosen type runs in turn; SpawnOrder returns the spawned
                // delivery's save result or false when it skips, and any true result leads to one
                // UpdateOrder of this delivery as the system user.
                foreach (CacheItems.SelectableItems.PodTypeSpawnType item in this._cache.PodTypeSpawnTypes.GetAll(this.OFF_Id, tmp_PodType.POT_Id))
                {
                    dateChanged |= this.SpawnOrder(
                        (POP_PodTypeSpawn)item.POX_POP_Id,
                        (PSX_PodTypeSpawnPackageCopyMode)item.POX_PSX_Id,
                        item.POX_PST_Id,
                        item.POX_SpawnOrderDateIsPodDate,
                        item.POX_ExtraWorkingDays,
                        item.POX_SaturdayIsWorkingDay,
                        item.POX_SundayIsWorkingDay,
                        item.POX_SpawnResourceCopiedFromOrder,
                        item.POX_SetStatusOnNewOrderToAssigned
                    );
                }

                if (dateChanged)
                {
                    this.Delivery.UpdateOrder(this._systemUser.GetSystemUser(this.OFF_Id, SystemUser.SystemUserType.System));
                }
                
                // The status flags below always come from the sub type when one is set, even when
                // spawning used the main type. Example: a sub type that uses main settings spawns
                // by the main type's rules but sets statuses by its own flags.
                if (this.POD_POT_Id_Sub != 0 && tmp_PodType.POT_Id != this.POD_POT_Id_Sub)
                {
                    tmp_PodType = this._cache.PodTypes.GetSingle(this.OFF_Id, this.POD_POT_Id_Sub, true);
                }
                
                // Each flag makes its own SetStatus call; a type can set pickup, delivery and a
                // custom status in one pass, and the custom status call reuses the delivery
                // all-packages flag.
                if (tmp_PodType.POT_SetsPickup)
                {
                    this.SetStatus(USR_Id, true, false, 0, tmp_PodType.POT_SetsPickupOnlyWithAllPackages);
                }

                if (tmp_PodType.POT_SetsDelivery)
                {
                    this.SetStatus(USR_Id, false, true, 0, tmp_PodType.POT_SetsDeliveryOnlyWithAllPackages);
                }

                if (tmp_PodType.POT_SetsCustomStatus)
                {
                    this.SetStatus(USR_Id, false, false, tmp_PodType.POT_STS_Id_Custom, tmp_PodType.POT_SetsDeliveryOnlyWithAllPackages);
                }

                // Missed is set only while the invoice is open; otherwise the refusal is logged
                // and the steps after it still run.
                if (tmp_PodType.POT_SetsMissed)
                {
                    if (!Delivery.InvoiceClosed)
                    {
                        this.SetMissed(USR_Id);
                    }
                    else
                    {
                        _cyritiaLogger.LogInformation("Cyritia.Main.Order.Pod.PerformPostSaveActions\nMissed status can not be set because invoice is closed.\nOFF_Id=" + OFF_Id + "\nDEL_Id=" + Delivery.DEL_Id + "\nPOD_Id=" + POD_Id);
                    }
                }
                
                // A partial pod may complete the set of packages, in which case
                // CreateAllPartialPackagesPod adds and saves a further POD of the configured type.
                if (tmp_PodType.POT_PartialPackageType)
                {
                    this.CreateAllPartialPackagesPod(USR_Id);
                }
                
                //Update consigned shipments
                if (Delivery.ConsignedShipments.Count > 0)
                {
                    try
                    {
                        // Consignment address rows for this delivery, loaded once and searched for
                        // every consigned shipment below.
                        var consignmentAddresses = new List<Main.Model.Order.ConsignmentAddress>();
                        var result = _orderDataStructureDataSource.GetConsignmentAddressData(OFF_Id, Delivery.DEL_Id);
                        foreach(DataRow row in result.Tables[0].Rows)
                        {
                            var consignmentAdress = new Main.Model.Order.ConsignmentAddress();
                            consignmentAdress.Load(row);
                            consignmentAddresses.Add(consignmentAdress);
                        }

                        //Pod on final address
                        var shipTo = Delivery.Shipments[OFF_Id, POD_SHI_Id]?.AddressTo;
  
                        // For each consigned shipment whose destination appears as a child
                        // consignment address, the last matching row is taken; a copy of this POD
                        // goes onto that shipment's delivery when this POD has no shipment or that
                        // consignment address is this POD's own shipment destination. The copy is
                        // written straight through the data source with the consignment address as
                        // end address, so it gets none of the post-save actions.
                        foreach (Shipment shp in Delivery.ConsignedShipments)
                        {
                            if (shp != null)
                            {
                                if (consignmentAddresses.Any(cons => cons.CAR_ADR_Id_Child == shp.SHI_ADR_Id_To))
                                {
                                    var consAddress = consignmentAddresses.LastOrDefault(cons => cons.CAR_ADR_Id_Child == shp.SHI_ADR_Id_To);

                                    //Handling null, make sure that the last consignement is where the shipment is being delivered 
                                    if (POD_SHI_Id == 0 || (consAddress != null && consAddress.CAR_ADR_Id_Consignment == shipTo.ADR_Id))
                                    {
                                        // CopyMode.New gives the copy POD_Id 0 and clears its
                                        // delivery and shipment ids, which are then set to the
                                        // consigned shipment's.
                                        var tmpPod = this.Copy(shp.Delivery, CopyMode.New);
                                        tmpPod.POD_DEL_Id = shp.SHI_DEL_Id;
                                        tmpPod.POD_SHI_Id = shp.SHI_Id;
                                        shp.Delivery.PODs.Add(tmpPod, false);
                                        // skip all actions, save only real 'copy' of POD
                                        _orderDataStructureDataSource.SaveProofOfDelivery(tmpPod.OFF_Id, tmpPod.POD_Id, tmpPod.POD_POD_Id_Combination, tmpPod.POD_POT_Id, tmpPod.POD_POT_Id_Sub, tmpPod.POD_DEL_Id, tmpPod.POD_SHI_Id, tmpPod.POD_SCO_OFF_Id, tmpPod.POD_SCO_Id, tmpPod.POD_EMP_OFF_Id, tmpPod.POD_EMP_Id, consAddress.CAR_ADR_Id_Consignment, tmpPod.POD_POO_Id, USR_Id, tmpPod.POD_DateTime, tmpPod.POD_PackageCount, tmpPod.POD_Name, tmpPod.POD_Descr, tmpPod.POD_Comment, tmpPod.POD_Signature, tmpPod.POD_Latitude, tmpPod.POD_Longitude);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _cyritiaLogger.LogError(e, "Failed to save child pod to database");
                        throw;
                    }
                }

                try
                {
                    // Notifications are handled for every run; the email alert is skipped for
                    // objects made by Copy and for types with an empty alert setting. Failures
                    // here are logged and not rethrown.
                    PODNotification podNotification = _pODNotificationFactory.Create();
                    podNotification.HandleNotificationsByPod(this.OFF_Id, this.POD_Id);
                    if (this.IsCopy == false && tmp_PodType.POT_EmailAlert.Length > 0)
                    {
                        podNotification.SendEmailAlert(this.OFF_Id, tmp_PodType.POT_EmailAlert, this);
                    }
                }
                catch (Exception e)
                {
                    _cyritiaLogger.LogError(e, "Pod notifications failed to process");
                }
            }
        }

        /// <summary>
        /// Returns the first pod type of the office flagged POT_CreateOnAllPartialPackages, or null
        /// when none is flagged.
        /// </summary>
        private CacheItems.SelectableItems.PodType GetPodTypeWithCreateOnAllPartialPackages(int OFF_Id)
        {
            return _cache.PodTypes
                .GetAll(OFF_Id, false)
                .FirstOrDefault(pot => pot.POT_CreateOnAllPartialPackages);
        }

        /// <summary>
        /// Adds and saves one extra POD of the configured type once every non-abandoned package of
        /// the delivery is covered by a partial pod. It returns early on a POD it created itself,
        /// without a configured type, with a type that is not complete, or when no package lacks a
        /// final pod.
        /// </summary>
        public void CreateAllPartialPackagesPod(int USR_Id)
        {
            if (_tmpPOD_POD_Id_SpawnParent > 0)
            {
                return;
            }

            CacheItems.SelectableItems.PodType podType = GetPodTypeWithCreateOnAllPartialPackages(this.OFF_Id);

            // Pod type not found, bail out
            if (podType == null) return;

            if (podType.POT_Complete == false)
            {
                return;
            }

            if (this.Delivery == null)
            {
                this.Delivery = _dataOrderDeliveryFactory.Create();
                this.Delivery.Load(this.OFF_Id, this.POD_DEL_Id, includeExtraData: false);
            }

            //All packages?
            if (this.Delivery.GetPackagesWithoutFinalPod().Count == 0)
            {
                // Every package already has a final pod, so there is nothing left to complete.
                return;
            }

            //Partial package pod types
            var addedPackages = new HashSet<int>();
            // Gathers the package ids covered by the delivery's active pods whose main type is a
            // partial package type; sub types are not consulted here.
            foreach(var pod in this.Delivery.PODs.ActiveItems)
            {
                if (_cache.PodTypes.GetSingle(this.OFF_Id, pod.POD_POT_Id, true).POT_PartialPackageType)
                {
                    foreach (var packagePOD in pod.PackagePODs.ActiveItems)
                    {
                        addedPackages.Add(packagePOD.Package.PAC_Id);
                    }
                }
            }

            // Any non-abandoned package left uncovered stops the method. Example: packages 1, 2
            // and 3 with 3 abandoned proceed when partial pods cover 1 and 2, but stop when they
            // cover only 1.
            foreach (var packageToCheck in this.Delivery.Packages.ActiveItems)
            {
                if (!packageToCheck.PAC_Abandoned 
                    && !addedPackages.Contains(packageToCheck.PAC_Id))
                {
                    return;
                }
            }

            //Create 'create on date pod'
            POD newPod = this.Copy(this.Delivery, CopyMode.Exact);
            // The exact copy keeps the delivery, shipment and attachment ids; the id is then
            // cleared so the save inserts, and setting the new type on an object without a sub
            // type view resets its sub type to 0.
            newPod.POD_Id = 0;
            newPod.POD_POT_Id = podType.POT_Id;
            newPod._tmpPOD_POD_Id_SpawnParent = this.POD_Id;

            //Create blank attachment
            foreach (var attachment in newPod.ProofOfDeliveryAttachments)
            {
                // Attachment ids are cleared so the new POD's save inserts its own attachment
                // rows; the new POD is then added to the delivery, given package pod rows for all
                // packages and saved with post-save actions enabled, which is where the
                // spawn-parent guard matters.
                attachment.PDA_Id = 0;
                attachment.PDA_POD_Id = 0;
            }
           
            //Don't save, add directly
            this.Delivery.PODs.Add(newPod, false);

            //Create package pod rows for packages
            newPod.PackagePODs.CreatePackagePODForAllPackages();

            //Save
            newPod.Save(USR_Id, false, false);
        }

        /// <summary>
        /// Copies this POD's delivery as a spawned order: sets its order date and service type,
        /// moves the selected packages and their dangerous goods, rearranges addresses by mode,
        /// assigns or clears resources and saves it as the system user. Returns the save result, or
        /// false when spawning is skipped.
        /// </summary>
        private bool SpawnOrder(POP_PodTypeSpawn mode, PSX_PodTypeSpawnPackageCopyMode packageCopyMode, int PST_Id, bool usePodDateAsOrderDate, int extraWorkingDaysToAdd, bool saturdayIsWorkingDay, bool sundayIsWorkingDay, bool spawnResourceCopiedFromOrder, bool setStatusOnNewOrderToAssigned)
        {
            // Avoid endless loop of spawns: only 1 level of spawning supported
            int spawnDepth = _orderDataStructureDataSource.GetSpawnDepth(OFF_Id, POD_DEL_Id);
            // The depth is read from the data source for POD_DEL_Id; at 2 or more nothing is
            // created and the caller receives false.
            if (spawnDepth >= 2)
            {
                return false;
            }

            if (this.Delivery == null)
            {
                this.Delivery = _dataOrderDeliveryFactory.Create();
                this.Delivery.Load(this.OFF_Id, this.POD_DEL_Id, includeExtraData: false);
            }

            // A delivery marked DEL_NoSpawn never spawns, whatever the pod type's rules say.
            if (this.Delivery.DEL_NoSpawn)
            {
                return false;
            }

            //Its not allowed to spawn if we already have all packages and all packages is selected
            if (packageCopyMode == PSX_PodTypeSpawnPackageCopyMode.AllPackagesNotMatchingPodTypes && PackagePODs.AllPackages)
            {
                return false;
            }

            // Worker timer tasks on the copy are suspended before its fields change and are
            // performed explicitly further down; the copy is marked as a spawn of this delivery
            // and loses its delivery window and shipment dates.
            Delivery SpawnDel = this.Delivery.Copy(CopyMode.PODSpawn);
            SpawnDel.SuspendWorkerTimerTasks();
            SpawnDel.DEL_DCT_Id = DCT_DeliveryCreateType.PODSpawn;
            SpawnDel.DEL_DEL_Id_SpawnParent = this.Delivery.DEL_Id;
            SpawnDel.EarliestDeliveryDate = null;
            SpawnDel.LatestDeliveryDate = null;

            foreach (Shipment shp in SpawnDel.Shipments)
            {
                shp.SHI_ShipmentDate = null;
            }

            // Base date is the POD date or the original order date, then moved by the rule's extra
            // working days with its own weekend flags. Example: 2 extra days from a Friday with
            // both weekend flags false passes Friday and 2 to GetWorkingDay.
            LocalDate tmp_OrderDateForSpawn = usePodDateAsOrderDate ? POD_DateTime.ToNodaLocalDate() : this.Delivery.DEL_OrderDate;
            SpawnDel.DEL_OrderDate = this._cache.GetWorkingDay(this.OFF_Id, tmp_OrderDateForSpawn, extraWorkingDaysToAdd, saturdayIsWorkingDay, sundayIsWorkingDay);
            // The service type is applied with ApplyActions switched on, and only when the spawned
            // delivery's price list knows it; the previous ApplyActions value is restored
            // afterwards.
            bool tmp_SpawnActionValue = SpawnDel.Settings.ApplyActions;
            if (PST_Id != 0 && SpawnDel.PriceListHelper.ServiceTypeExists(PST_Id))
            {
                SpawnDel.Settings.ApplyActions = true;
                SpawnDel.DEL_PST_Id = PST_Id;
                SpawnDel.Settings.ApplyActions = tmp_SpawnActionValue;
            }
            
            //Copy packages
            foreach (Package pack in GetPackagesToCopy(packageCopyMode))
            {
                // Each copied package is added to the spawned delivery and its original is marked
                // abandoned in this delivery.
                SpawnDel.Packages.Add(pack.Copy(SpawnDel, CopyMode.PODSpawn), false);
                this.Delivery.Packages[this.OFF_Id, pack.PAC_Id].PAC_Abandoned = true;
            }

            //Copy dangerous goods
            CopyDangerousGoods(SpawnDel);

            //Set addresses
            SetAddressOnSpawn(mode, SpawnDel);

            //arrange timer for actions
            SpawnDel.Settings.ApplyActions = true;
            // Worker timer tasks run once with ApplyActions on, after packages and addresses are
            // in place, and ApplyActions is restored to its earlier value.
            SpawnDel.PerformWorkerTimerTasks(SystemUser.SystemUserType.System, true);
            SpawnDel.Settings.ApplyActions = tmp_SpawnActionValue;

            // Resources come from this POD's shipment, or from the shipment into the end address
            // when the POD has none; every spawned shipment gets them, and if no source shipment
            // is found the copied resources stay as they are.
            if (spawnResourceCopiedFromOrder)
            {
                Shipment tmp_Shipment;
                if (this.POD_SHI_Id > 0)
                {
                    tmp_Shipment = this.Delivery.Shipments[this.OFF_Id, this.POD_SHI_Id];
                }
                else
                {
                    tmp_Shipment = this.Delivery.EndAddress?.ShipmentTo;
                }

                if (tmp_Shipment != null)
                {
                    int tmp_ResourceOFF_Id = tmp_Shipment.SHI_OFF_Id_Resource;
                    int tmp_Resource_VHC_Id = tmp_Shipment.SHI_VHC_Id;
                    int tmp_Resource_VHC_Id_Trailer = tmp_Shipment.SHI_VHC_Id_Trailer;
                    int tmp_Resource_EMP_Id = tmp_Shipment.SHI_EMP_Id;
                    int tmp_Resource_Subcontractor = tmp_Shipment.SHI_SCO_Id;

                    foreach (Shipment shp in SpawnDel.Shipments)
                    {
                        shp.SetResource(tmp_ResourceOFF_Id, tmp_Resource_EMP_Id, tmp_Resource_VHC_Id, tmp_Resource_Subcontractor, 0, Shipment.UpdateAddServiceResourceModes.NotAtAll);

                        if (setStatusOnNewOrderToAssigned)
                        {
                            shp.ReadyForDirectDispatch = true;
                        }
                    }
                }
            }
            else
            {
                // Without resource copying every spawned shipment is stripped of its resources.
                foreach (Shipment shp in SpawnDel.Shipments)
                {
                    shp.ClearResources(Shipment.UpdateAddServiceResourceModes.Always);
                }
            }

            //set abandoned
            foreach (Package pack in SpawnDel.Packages)
            {
                // Links each original package to its spawned copy through PAC_PAC_Id_Parent and
                // marks it abandoned; every spawned package must therefore have a parent in this
                // delivery.
                this.Delivery.Packages[pack.OFF_Id, pack.PAC_PAC_Id_Parent].PAC_PAC_Id_Spawn = pack.PAC_Id;
                this.Delivery.Packages[pack.OFF_Id, pack.PAC_PAC_Id_Parent].PAC_Abandoned = true;
            }

            // Pending worker tasks run before the save; the caller name passed to Save carries the
            // pod type name and the new order date.
            SpawnDel.PerformPendingWorkerTimerTasks(this._systemUser.GetSystemUser(this.OFF_Id, SystemUser.SystemUserType.System));
            return SpawnDel.Save(SystemUser.SystemUserType.System, true, callerMemberName: $"SpawnOrder ({POT_Name}, {SpawnDel.DEL_OrderDate})");
        }
        
        /// <summary>
        /// Shapes the spawned delivery's route according to the spawn mode, using the hub and scan
        /// type found for this POD, then copies hub contact details into the start address when it
        /// lies at a hub.
        /// </summary>
        private void SetAddressOnSpawn(POP_PodTypeSpawn mode, Delivery delSpawn)
        {
            (Model.Tables.PSY_PackageScanType podScanType, var HUB_Id) = FindPODScanHubId();

            // The start address is first aligned with the first active shipment's pickup address,
            // so the mode handling below works from the actual first leg.
            if (delSpawn.StartAddress != delSpawn.Shipments.ActiveItems[0].AddressFrom)
            {
                delSpawn.StartAddress = delSpawn.Shipments.ActiveItems[0].AddressFrom;
            }

            switch (mode)
            {
                // Reverses the route: the old start becomes the end, and the new start is the old
                // end, or the pickup address of the last leg when the end is not a hub but that
                // pickup is. Shipments are rebuilt as one except when the new start is a hub and
                // the route had several legs.
                case POP_PodTypeSpawn.BackAddressTo_MainAddressFrom:
                    Address newEndAddress;
                    bool moveShipments;

                    if (delSpawn.EndAddress.ShipmentTo.AddressFrom == delSpawn.StartAddress)
                    {
                        newEndAddress = delSpawn.EndAddress;
                        moveShipments = false;
                    }
                    else if (delSpawn.EndAddress.ADR_HUB_Id != 0)
                    {
                        newEndAddress = delSpawn.EndAddress;
                        moveShipments = true;
                    }
                    else if (delSpawn.EndAddress.ShipmentTo.AddressFrom.ADR_HUB_Id == 0)
                    {
                        newEndAddress = delSpawn.EndAddress;
                        moveShipments = false;
                    }
                    else
                    {
                        newEndAddress = delSpawn.EndAddress.ShipmentTo.AddressFrom;
                        moveShipments = true;
                    }

                    delSpawn.EndAddress = delSpawn.StartAddress;
                    delSpawn.StartAddress = newEndAddress;

                    if (moveShipments == false)
                    {
                        // create a new shipment if there is none; otherwise update the existing one
                        delSpawn.DeleteAndCreateSingleShipment(true);
                    }

                    break;
                // Turns the end address into a temporary address with hub, zone and street fields
                // emptied, then drops the shipments before the terminal, using the destination
                // scan type.
                case POP_PodTypeSpawn.ToOriginalAddress:
                    delSpawn.EndAddress.ADR_ADT_Id = ADT_AddressType.Temporary;
                    delSpawn.EndAddress.ADR_HUB_Id = 0;
                    delSpawn.EndAddress.ADR_GZO_Id = 0;
                    delSpawn.EndAddress.ADR_Street = string.Empty;
                    delSpawn.EndAddress.ADR_StreetNo = string.Empty;
                    delSpawn.EndAddress.ADR_ZipCode = string.Empty;
                    delSpawn.EndAddress.ADR_City = string.Empty;
                    delSpawn.EndAddress.ADR_State = string.Empty;
                    delSpawn.DeleteShipmentsBeforeTerminal(HUB_Id, (int)PSY_PackageScanType.DestinationScan);
                    break;
                // Drops the shipments before the terminal for this POD's scan type, swaps start
                // and end, and rebuilds a single shipment without updating its source.
                case POP_PodTypeSpawn.OriginalPodScanAddressToOriginalAddress:
                    delSpawn.DeleteShipmentsBeforeTerminal(HUB_Id, (int)podScanType);
                    delSpawn.SwitchAddresses();
                    // create a new shipment if there is none; otherwise update the existing one
                    delSpawn.DeleteAndCreateSingleShipment(updateSource: false);
                    break;
                // The named mode and any unknown mode only drop the shipments before the terminal
                // for this POD's scan type.
                case POP_PodTypeSpawn.OriginalPodScanAddressToOriginalAddressAfterTerminal:
                default:
                    delSpawn.DeleteShipmentsBeforeTerminal(HUB_Id, (int)podScanType);
                    break;
            }

            // Make an address chaching Hub if relevant
            if (delSpawn.StartAddress.ADR_HUB_Id != 0)
            {
                // When the hub is not found in the cache the start address keeps its copied
                // fields.
                CacheItems.SelectableItems.ISelectableHub tmp_Hub = _cache.Hubs.GetSingle(delSpawn.OFF_Id, delSpawn.StartAddress.ADR_HUB_Id, true);

                if (tmp_Hub != null)
                {
                    delSpawn.StartAddress.ADR_AddrLine1 = tmp_Hub.HUB_AddrLine1;
                    delSpawn.StartAddress.ADR_AddrLine2 = tmp_Hub.HUB_AddrLine2;
                    delSpawn.StartAddress.ADR_AddrLine3 = tmp_Hub.HUB_AddrLine3;
                    delSpawn.StartAddress.ADR_Info = tmp_Hub.HUB_Info;
                    delSpawn.StartAddress.ADR_Company = tmp_Hub.HUB_Company;
                    delSpawn.StartAddress.ADR_Street = tmp_Hub.HUB_Street;
                    delSpawn.StartAddress.ADR_StreetNo = tmp_Hub.HUB_StreetNo;
                    delSpawn.StartAddress.ADR_ZipCode = tmp_Hub.HUB_ZipCode;
                    delSpawn.StartAddress.ADR_City = tmp_Hub.HUB_City;
                    delSpawn.StartAddress.ADR_State = tmp_Hub.HUB_State;
                    delSpawn.StartAddress.ADR_Phone = tmp_Hub.HUB_Phone;
                    delSpawn.StartAddress.ADR_Fax = tmp_Hub.HUB_Fax;
                    delSpawn.StartAddress.ADR_EmailAddress = tmp_Hub.HUB_EmailAddress;
                }

            }
        }

        /// <summary>
        /// Returns the hub and scan type of the first package pod that has a scan; without one, the
        /// hub comes from the destination of this POD's shipment, and otherwise 0. Example: with no
        /// scans and no shipment it returns DestinationScan and 0; the shipment fallback needs an
        /// attached Delivery.
        /// </summary>
        private (PSY_PackageScanType, int) FindPODScanHubId()
        {
            // No HUB_Id found by the PackagePOD. Get this from the shipment.
            Model.Tables.PSY_PackageScanType podScanType = PSY_PackageScanType.DestinationScan;
            int HUB_Id = -1;
            foreach (var pack in this.PackagePODs)
            {
                if (pack.PackageScan != null && HUB_Id == -1)
                {
                    HUB_Id = pack.PackageScan.PSC_HUB_Id;
                    podScanType = pack.PackageScan.PSC_PSY_Id;
                }
            }
            if (HUB_Id == -1 && this.POD_SHI_Id != 0)
            {
                foreach (Shipment shp in this.Delivery.Shipments.ActiveItems)
                {
                    if (shp.SHI_Id == this.POD_SHI_Id)
                    {
                        HUB_Id = shp.AddressTo.ADR_HUB_Id;
                        break;
                    }
                }
            }
            if (HUB_Id == -1)
            {
                HUB_Id = 0;
            }
            return (podScanType, HUB_Id);
        }

        /// <summary>
        /// Picks packages from the delivery's active packages by copy mode; NoPackages and any
        /// unlisted mode give an empty list, and the matching modes ask PackagePODs whether it
        /// holds a matching package.
        /// </summary>
        private List<Package> GetPackagesToCopy(PSX_PodTypeSpawnPackageCopyMode packageCopyMode)
        {
            var packagesToCopy = new List<Package>();

            // A null ActiveItems collection gives an empty sequence instead of an exception.
            var customerPackages = Delivery.Packages.ActiveItems?.ToArray() ?? Enumerable.Empty<Package>();

            switch (packageCopyMode)
            {
                case PSX_PodTypeSpawnPackageCopyMode.NoPackages:
                    packagesToCopy.Clear();
                    break;
                case PSX_PodTypeSpawnPackageCopyMode.AllPackages:
                    packagesToCopy.AddRange(customerPackages);
                    break;
                case PSX_PodTypeSpawnPackageCopyMode.AllPackagesMatchingPodTypes:
                    //All packages with matching pod types
                    foreach (Package pack in customerPackages)
                    {
                        if (PackagePODs.ContainsMatchingPackage(pack))
                        {
                            packagesToCopy.Add(pack);
                        }
                    }

                    break;
                case PSX_PodTypeSpawnPackageCopyMode.AllPackagesNotMatchingPodTypes:
                    //All packages which are not matching pod types
                    foreach (var pac in customerPackages)
                    {
                        if (!PackagePODs.ContainsMatchingPackage(pac))
                        {
                            packagesToCopy.Add(pac);
                        }
                    }

                    break;
            }

            return packagesToCopy;
        }

        //Make sure Dangerous goods are same in new order
        private void CopyDangerousGoods(Delivery delSpawn)
        {
            // For each spawned package, every active dangerous good linked to its parent package
            // gets a copied link pointing at the spawned package; the link is added to the
            // dangerous good at the same index in the spawned delivery, so both lists must share
            // their order.
            foreach (Package pac in delSpawn.Packages)
            {
                var packParent = this.Delivery.Packages[this.Delivery.OFF_Id, pac.PAC_PAC_Id_Parent];
                foreach (DangerousGoods dang in this.Delivery.DangerousGoods.ActiveItems)
                {
                    //Does one of the packages have reference to the dangerous good and was copied ?
                    if (dang.DangerousGoodsPackages.ContainsPackage(packParent))
                    {
                        //Get the reference
                        var dangPackage = dang.DangerousGoodsPackages.GetDangerousGoodsPackageFromPackage(packParent);
                        if (dangPackage != null)
                        {
                            //Get the parent index
                            int indexParentDanGoods = this.Delivery.DangerousGoods.ActiveItems.IndexOf(dang);
                            if (indexParentDanGoods >= 0)
                            {
                                //Copy dangerous package
                                var newDangPackage = dangPackage.Copy(delSpawn, CopyMode.PODSpawn);

                                //Set reference to new package
                                newDangPackage.Package = pac;

                                //Add reference
                                delSpawn.DangerousGoods[indexParentDanGoods].DangerousGoodsPackages.Add(newDangPackage, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the delivery when none is attached and returns silently if loading fails;
        /// otherwise the delivery is marked missed for the given user.
        /// </summary>
        private void SetMissed(int USR_Id)
        {
            // Get order
            if (this.Delivery == null)
            {
                this.Delivery = _dataOrderDeliveryFactory.Create();
                if (this.Delivery.Load(this.OFF_Id, this.POD_DEL_Id, includeExtraData: false) == false)
                {
                    return;
                }
            }

            
            // Set status for delivery
            Delivery.Miss(USR_Id, null);
        }

        /// <summary>
        /// Sets pickup, delivery or a custom status on one shipment, checked in that order so only
        /// the first requested kind runs. Every failure, including a failed delivery load, ends in
        /// a log entry or a silent return and never reaches the caller.
        /// </summary>
        private void SetStatus(int USR_Id,
                               bool pickup,
                               bool delivery,
                               int customStatusId,   // 0 = Not set
                               bool onlyWithAllPackages)
        {
            try
            {
                // Get order
                if (this.Delivery == null)
                {
                    this.Delivery = _dataOrderDeliveryFactory.Create();
                    if (this.Delivery.Load(this.OFF_Id, this.POD_DEL_Id, includeExtraData: false) == false)
                    {
                        return;
                    }
                }

                //Only if all packages has pickup / delivery/ or custom pod types
                if (onlyWithAllPackages)
                {
                    // With the all-packages rule, package ids are gathered from active pods whose
                    // effective type (sub type if set, otherwise main) sets pickup for a pickup
                    // call or delivery for any other call. Example: packages 1 and 2 with only 1
                    // covered stops here unless 2 is abandoned.
                    List<int> PAC_IDWithPod = new List<int>();

                    foreach (var podTmp in Delivery.PODs.ActiveItems)
                    {
                        var subPodType = _cache.PodTypes.GetSingle(OFF_Id, podTmp.POD_POT_Id_Sub != 0 ? podTmp.POD_POT_Id_Sub : podTmp.POD_POT_Id, true);
                        if (subPodType != null && ((!pickup && subPodType.POT_SetsDelivery) || (pickup && subPodType.POT_SetsPickup)))
                        {
                            foreach (var package in podTmp.PackagePODs.ActiveItems)
                            {
                                if (!PAC_IDWithPod.Contains(package.Package.PAC_Id))
                                {
                                    PAC_IDWithPod.Add(package.Package.PAC_Id);
                                }
                            }
                        }
                    }

                    foreach (var package in Delivery.Packages.ActiveItems)
                    {
                        if (!package.PAC_Abandoned && !PAC_IDWithPod.Contains(package.PAC_Id))
                        {
                            return;
                        }
                    }
                }

                // Uses this POD's shipment, otherwise the shipment into the delivery's end
                // address; when neither exists an error is logged and the status calls still go
                // ahead with shipment id 0.
                int SHI_Id;
                if (POD_SHI_Id != 0)
                    SHI_Id = POD_SHI_Id;
                else
                    SHI_Id = Delivery?.EndAddress?.ShipmentTo?.SHI_Id ?? 0;

                // No shipment found. Log error.
                if (SHI_Id == 0)
                {
                    _cyritiaLogger.LogError(new Exception(), "No shipment found in POD SetStatus with DEL_Id=" + Delivery.DEL_Id);
                }

                // Set status for delivery
                if (pickup)
                {
                    // Pickup is set only when the shipment is not already at pickup status; the
                    // employee-specific overload is used when the office's master resource type is
                    // Resource and this POD names an employee.
                    if (!_orderDataStructureDataSource.CheckShipmentAtPickupStatus(this.OFF_Id, SHI_Id))
                    {
                        if (this._cache.Offices.GetSingle(this.OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Resource && POD_EMP_Id != 0)
                        {
                            _shipmentAction.SetStatusToPickup(OFF_Id, SHI_Id, POD_EMP_OFF_Id, POD_EMP_Id, 0, 0, USR_Id, null, POD_DateTime);
                        }
                        else
                        {
                            _shipmentAction.SetStatusToPickup(OFF_Id, SHI_Id, USR_Id, null, POD_DateTime);
                        }
                    }
                }
                else if (delivery)
                {
                    // Same pattern as pickup: skipped when the shipment is already at delivery
                    // status, and the employee overload is chosen by the same office and employee
                    // test.
                    if (!_orderDataStructureDataSource.CheckShipmentAtDeliveryStatus(this.OFF_Id, SHI_Id))
                    {
                        if (this._cache.Offices.GetSingle(this.OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Resource && POD_EMP_Id != 0)
                        {
                            _shipmentAction.SetStatusToDelivery(OFF_Id, SHI_Id, POD_EMP_OFF_Id, POD_EMP_Id, 0, 0, USR_Id, null, POD_DateTime);
                        }
                        else
                        {
                            _shipmentAction.SetStatusToDelivery(OFF_Id, SHI_Id, USR_Id, null, POD_DateTime);
                        }
                    }
                }
                else if (customStatusId > 0)
                {
                    // Custom statuses are set without checking the shipment's current status; the
                    // employee ids are passed only under the same office and employee test as
                    // above.
                    if (this._cache.Offices.GetSingle(this.OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Resource && POD_EMP_Id != 0)
                    {
                        _shipmentAction.SetStatus(OFF_Id, SHI_Id, customStatusId, USR_Id, POD_EMP_OFF_Id, POD_EMP_Id, 0, 0, 0, 0, 0, false, false, null, nameof(POD), false);
                    }
                    else
                    {
                        _shipmentAction.SetStatus(OFF_Id, SHI_Id, customStatusId, USR_Id, 0, 0, 0, 0, 0, 0, 0, false, false, null, nameof(POD), false);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from loading, checking or setting a status is logged with an empty
                // message and swallowed.
                _cyritiaLogger.LogError(e, "");
            }
        }


        #endregion

        #region Copy
        /// <summary>
        /// True on every object returned by the instance Copy; it suppresses the email alert in
        /// PerformPostSaveActions.
        /// </summary>
        private bool IsCopy { get; set; }

        /// <summary>
        /// Creates the target through the POD factory under the given delivery, copies field by
        /// field and marks the result as a copy; package pod rows are not copied.
        /// </summary>
        public POD Copy(Delivery target, CopyMode mode)
        {
            POD newObject = _dataPODFactory.Create(target, null);
            POD.Copy(this, newObject, mode);
            newObject.IsCopy = true;
            return newObject;
        }

        public static void Copy(POD x, POD y, CopyMode mode)
        {
            // NoActions is on for the duration of the field copy and switched off again at the
            // end.
            y.NoActions = true;

            //Special for external types of copies
            if (mode == CopyMode.Exact)
            {
                // An exact copy keeps the ids, delivery and shipment and duplicates each
                // attachment row with its existing ids, created under the target's delivery.
                y.POD_Id = x.POD_Id;
                y.POD_POD_Id_Combination = x.POD_POD_Id_Combination;
                y.POD_DEL_Id = x.POD_DEL_Id;
                y.POD_SHI_Id = x.POD_SHI_Id;

                foreach (var attachment in x.ProofOfDeliveryAttachments)
                {
                    ProofOfDeliveryAttachment attach = y._proofOfDeliveryAttachmentFactory.Create(y.Delivery, null);
                    attach.OFF_Id = attachment.OFF_Id;
                    attach.PDA_Id = attachment.PDA_Id;
                    attach.PDA_POD_Id = attachment.PDA_POD_Id;
                    attach.PDA_DEA_Id = attachment.PDA_DEA_Id;
                    y.ProofOfDeliveryAttachments.Add(attach, false);
                }
            }
            else // For normal/spawn types of copies
            {
                // Every other mode clears the id, combination, delivery and shipment, so saving
                // inserts a new row and the caller must set delivery and shipment.
                y.POD_Id = 0;
                y.POD_POD_Id_Combination = 0;
                y.POD_DEL_Id = 0;
                y.POD_SHI_Id = 0;
            }

            // Rest in both cases
            y.OFF_Id = x.OFF_Id;
            // The main type is set before the sub type because the main setter can reset the sub
            // type to 0 on an object without a sub type view; the next line then restores the
            // source's sub type.
            y.POD_POT_Id = x.POD_POT_Id;
            y.POD_POT_Id_Sub = x.POD_POT_Id_Sub;
            y.POD_SCO_OFF_Id = x.POD_SCO_OFF_Id;
            y.POD_SCO_Id = x.POD_SCO_Id;
            y.POD_EMP_OFF_Id = x.POD_EMP_OFF_Id;
            y.POD_EMP_Id = x.POD_EMP_Id;
            y.POD_POO_Id = x.POD_POO_Id;
            y.POD_CreateDate = x.POD_CreateDate;
            y.POD_DateTime = x.POD_DateTime;
            y.POD_PackageCount = x.POD_PackageCount;
            y.POD_Name = x.POD_Name;
            y.POD_Descr = x.POD_Descr;
            y.POD_Comment = x.POD_Comment;
            y.POD_Signature = x.POD_Signature;
            y.POD_Latitude = x.POD_Latitude;
            y.POD_Longitude = x.POD_Longitude;

            y.NoActions = false;
        }
        #endregion

        #region Image
        /// <summary>
        /// A signature takes priority and is rendered with a border; otherwise the first
        /// attachment's AttachmentData is looked up in the delivery's attachments; with neither, or
        /// when the lookup finds nothing, the result is null.
        /// </summary>
        public byte[] ImageWithBorder
        {
            get
            {
                // First look for signature image
                if (!string.IsNullOrEmpty(POD_Signature))
                {
                    Signature.Signature sig = new Signature.Signature(null);
                    sig.SignatureString = POD_Signature;

                    return sig.GetDefaultScaledImageByteArray(true);
                }
                else if (FirstProofOfDeliveryAttachment?.Attachment != null)
                {
                    var att = this.Delivery.Attachments[this.OFF_Id, this.FirstProofOfDeliveryAttachment.PDA_DEA_Id];
                    return att?.AttachmentData;
                }
                
                return null;
            }
        }

        /// <summary>
        /// Same priority as ImageWithBorder, but the signature is drawn without a border and
        /// attachment bytes are read from file storage rather than from the attachment object.
        /// </summary>
        public byte[] Image
        {
            get
            {
                // First look for signature image
                if (!string.IsNullOrEmpty(POD_Signature))
                {
                    Signature.Signature sig = new Signature.Signature(null);
                    sig.SignatureString = POD_Signature;

                    return sig.GetDefaultScaledImageByteArray(drawBorder: false);
                }
                else if (FirstProofOfDeliveryAttachment?.Attachment != null)
                {
                    var att = this.Delivery.Attachments[this.OFF_Id, this.FirstProofOfDeliveryAttachment.PDA_DEA_Id];
                    if (att == null)
                    {
                        return null;
                    }

                    var fileData = _fileStorage.GetFile(att.OFF_Id, att.DEA_FSF_Id, null, null);
                    return fileData?.Data;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Signatures report .gif; attachments report their own extension, and an empty string is
        /// returned when neither is available.
        /// </summary>
        public string ImageFileextension
        {
            get
            {
                // First look for signature image
                if (!string.IsNullOrEmpty(POD_Signature))
                {
                    return ".gif";
                }
                else if (FirstProofOfDeliveryAttachment?.Attachment != null)
                {
                    var att = this.Delivery.Attachments[this.OFF_Id, this.FirstProofOfDeliveryAttachment.PDA_DEA_Id];
                    if (att != null)
                    {
                        return att.FileExtension;
                    }
                }

                return "";
            }
        }
        #endregion

        #region WPFImage
        /// <summary>
        /// Always returns a new object with the signature string set, even when it is empty;
        /// attachment text, bytes and file name are added only when a first attachment exists, and
        /// bytes only when storage returns the file.
        /// </summary>
        public SignatureData WPFImage
        {
            get
            {
                var sigData = new SignatureData();

                sigData.DrawBorder = false;
                sigData.SignatureType = SignatureType.WPFSignature;

                sigData.SignatureString = this.POD_Signature;

                if (FirstProofOfDeliveryAttachment?.Attachment != null)
                {
                    var att = this.Delivery.Attachments[this.OFF_Id, this.FirstProofOfDeliveryAttachment.PDA_DEA_Id];
                    sigData.AttachmentText = Common.TerminologyProvider.GetTerminology("ORD_TXT_Attachment");

                    var fileData = _fileStorage.GetFile(att.OFF_Id, att.DEA_FSF_Id, null, null);

                    if (fileData != null)
                    {
                        sigData.AttachmentData = fileData.Data;
                        sigData.AttachmentFileName = fileData.FileName;
                    }
                }

                return sigData;
            }
        }

        /// <summary>
        /// Resolves the first attachment entry against the delivery's attachment list by office and
        /// PDA_DEA_Id; null when there is no entry or it has no Attachment.
        /// </summary>
        public Attachment Attachment
        {
            get
            {
                if (FirstProofOfDeliveryAttachment?.Attachment != null)
                {
                    var att = this.Delivery.Attachments[this.OFF_Id, this.FirstProofOfDeliveryAttachment.PDA_DEA_Id];
                    return att;
                }

                return null;
            }
        }

        /// <summary>
        /// Counts only active attachment entries and yields 0 when the list is null.
        /// </summary>
        public int AttachmentCount => ProofOfDeliveryAttachments?.ActiveItems.Count ?? 0;

        public bool HasAttachments => AttachmentCount > 0;

        /// <summary>
        /// Empty for zero so a bound label stays blank, otherwise the count as text.
        /// </summary>
        public string AttachmentCountText
        {
            get
            {
                if (AttachmentCount > 0)
                {
                    return AttachmentCount.ToString();
                }

                return string.Empty;
            }
        }
        #endregion

        #region PodPackageShare
        /// <summary>
        /// Distinct packages of non-deleted package pod rows over the delivery's active packages.
        /// Example: rows for packages 1, 1 and 2 with three active packages give 2/3.
        /// </summary>
        public string PodPackageShare
        {
            get
            {
                var activePackPods = new List<Package>();
                foreach (var packPod in PackagePODs)
                {
                    if (!packPod.Delete)
                    {
                        if (!activePackPods.Contains(packPod.Package))
                        {
                            activePackPods.Add(packPod.Package);
                        }
                    }
                }

                return activePackPods.Count.ToString() + "/" + Delivery.Packages.ActiveItems.Count;
            }
        }
        #endregion

        #region INTERNAL CheckChanges
        /// <summary>
        /// Flags a proof-of-delivery change when any listed model field changed; changes to other
        /// fields such as the office, sub type, employee or subcontractor ids leave the flag unset.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            SyncChanges changes = new SyncChanges();
            List<ModelDataChange> PODChanges = _model.GetChanges<Model.Order.ProofOfDelivery>();

            foreach (ModelDataChange change in PODChanges)
            {
                switch (change.Name)
                {
                    case "POD_POD_Id_Combination":
                    case "POD_POT_Id":
                    case "POD_Date":
                    case "POD_DateTime":
                    case "POD_Time":
                    case "POD_Name":
                    case "POD_PackageCount":
                    case "POD_Descr":
                    case "POD_Comment":
                    case "POD_Signature":
                    case "POD_Longitude":
                    case "POD_Latitude":
                        changes.ProofOfDelivery = true;
                        break;
                }
            }

            return changes;

        }
        #endregion

        #region INTERNAL HandleIdAfterSave
        /// <summary> Sets the new ids after save.
        /// Also does the same for children</summary>
        public override void HandleIdAfterSave(bool rollback)
        {
            // The base handles this POD's own ids first, then each package pod row gets the same
            // rollback flag.
            base.HandleIdAfterSave(rollback);
            foreach (PackagePOD pack in this.PackagePODs)
            {
                pack.HandleIdAfterSave(rollback);
            }
        }
        #endregion

        #region SetMainPodType
        /// <summary>
        /// When the current type is itself a sub type, moves it into the sub slot and its main type
        /// into POD_POT_Id. Example: type 12 with main 7 becomes main 7, sub 12. The sub is written
        /// last because setting the main type may clear it.
        /// </summary>
        public void SetMainPodType()
        {
            int tmpPodType = this.POD_POT_Id;
            if (this.PodType != null && this.PodType.POT_POT_Id_Main != 0)
            {
                this.POD_POT_Id = this.PodType.POT_POT_Id_Main;
                this.POD_POT_Id_Sub = tmpPodType;
            }
        }
        #endregion

        #region SetIntermediatePodType
        /// <summary>
        /// On first save only, a POD on a shipment other than the delivery's final leg switches to
        /// the intermediate type of its sub type, or failing that of its main type, then splits it
        /// into main and sub with SetMainPodType.
        /// </summary>
        private void SetIntermediatePodType()
        {
            var tmpIntermediatePodType = 0;

            if (this.POD_SHI_Id != 0)
            {
                if (this.PodTypeSub != null && this.PodTypeSub.POT_POT_Id_IntermediateShipment != 0)
                {
                    tmpIntermediatePodType = this.PodTypeSub.POT_POT_Id_IntermediateShipment;
                }
                else if (this.PodType != null && this.PodType.POT_POT_Id_IntermediateShipment != 0)
                {
                    tmpIntermediatePodType = this.PodType.POT_POT_Id_IntermediateShipment;
                }

                if (tmpIntermediatePodType != 0)
                {
                    if (this.Delivery == null)
                    {
                        this.Delivery = _dataOrderDeliveryFactory.Create();
                        this.Delivery.Load(this.OFF_Id, this.POD_DEL_Id, includeExtraData: false);
                    }

                    // The comparison needs the delivery's end address to have a shipment into it;
                    // when the chain yields null the type is left as it is.
                    if (Delivery?.EndAddress?.ShipmentTo?.SHI_Id != null
                        && this.POD_SHI_Id != Delivery?.EndAddress?.ShipmentTo?.SHI_Id)
                    {
                        this.POD_POT_Id = tmpIntermediatePodType;
                        this.SetMainPodType();
                    }
                }
            }
        }
        #endregion

        #region Public Help Properites

        /// <summary>
        /// Built once from the active main pod types of the delivery's office, so it needs an
        /// attached Delivery on first read; later reads reuse the same view.
        /// </summary>
        public ListCollectionViewEx<CacheItems.SelectableItems.PodType> PodTypes
        {
            get
            {
                if (_podTypes == null)
                {
                    _podTypes = _implementationV2FilteredListFactory.Create<CacheItems.SelectableItems.PodType, Model.Cache.PodType>();
                    _cache.MainPodTypes.LoadSelectableItems(Delivery.OFF_Id, CacheItems.Implementation.SelectableItem.Types.Active, _podTypes);
                }

                return _podTypes.View;
            }
        }

        /// <summary>
        /// Built once from the office's sub pod types with FilterSubPodType applied; from then on
        /// POD_POT_Id_Action refreshes this view whenever the main type changes.
        /// </summary>
        public ListCollectionViewEx<CacheItems.SelectableItems.PodType> SubPodTypes
        {
            get
            {
                if (_subPodTypesFilter == null)
                {
                    _subPodTypesFilter = _implementationV2FilteredListFactory.Create<CacheItems.SelectableItems.PodType, Model.Cache.PodType>();
                    _subPodTypesFilter.Filter = FilterSubPodType;
                    _cache.SubPodTypes.LoadSelectableItems(this.Delivery.OFF_Id, 
                        CacheItems.Implementation.SelectableItem.Types.Sub, _subPodTypesFilter);
                }

                return _subPodTypesFilter.View;
            }
        }
        #endregion

        /// <summary>
        /// Detaches events from any lists built so far, clears both child lists and detaches their
        /// events before the base disposal runs.
        /// </summary>
        public override void Dispose()
        {
            if (_podTypes != null)
            {
                this._podTypes.ClearEvents();
            }

            if (_subPodTypesFilter != null)
            {
                this._subPodTypesFilter.ClearEvents();
            }

            this._packagePods.Clear();
            this._packagePods.ClearEvents();
            this._proofOfDeliveryAttachmentList.Clear();
            this._proofOfDeliveryAttachmentList.ClearEvents();
            base.Dispose();
        }

        /// <summary>
        /// Re-raises the editable text, time and type fields for bound views; other properties are
        /// not included.
        /// </summary>
        public override void NotifyAllFields()
        {
            this.OnPropertyChanged("POD_Name");
            this.OnPropertyChanged("POD_Descr");
            this.OnPropertyChanged("POD_Comment");
            this.OnPropertyChanged("POD_Time");
            this.OnPropertyChanged("POT_Name");
            this.OnPropertyChanged("POD_POT_Id");
            this.OnPropertyChanged("POT_Name_Sub");
            this.OnPropertyChanged("POD_POT_Id_Sub");
        }

        /// <summary>
        /// A saved POD (non-zero id) has no mandatory fields; a new one always requires a main
        /// type, and the other fields only when the matching flag is set.
        /// </summary>
        protected override bool IsMandatory(string columnName)
        {
            if (POD_Id != 0)
            {
                return false;
            }
            switch (columnName)
            {
                case "POD_Name":
                    if (this.NameMandatory)
                    {
                        return true;
                    }
                    break;
                case "POD_Descr":
                    if (this.RemarkMandatory)
                    {
                        return true;
                    }
                    break;
                case "POD_Comment":
                    if (this.CommentMandatory)
                    {
                        return true;
                    }
                    break;
                case "POD_Time":
                    if (this.TimeMandatory)
                    {
                        return true;
                    }
                    break;
                case "POD_POT_Id":
                    return true;
                case "POD_POT_Id_Sub":
                    if (this.SubPodTypeMandatory)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Returns no error while validation is suppressed; the name columns validate the id they
        /// display, so an error on POD_POT_Id also shows on POT_Name, and unknown columns go to the
        /// base.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (SuppressValidation)
                {
                    return null;
                }

                switch (columnName)
                {
                    case "POD_Name":
                        return ValidateField("POD_Name", POD_Name);
                    case "POD_Descr":
                        return ValidateField("POD_Descr", POD_Descr);
                    case "POD_Comment":
                        return ValidateField("POD_Comment", POD_Comment);
                    case "POD_Time":
                        return ValidateField("POD_Time", POD_Time);
                    
                    case "POT_Name":
                    case "POD_POT_Id":
                        return ValidateField("POD_POT_Id", POD_POT_Id);

                    case "POT_Name_Sub":
                    case "POD_POT_Id_Sub":
                        return ValidateField("POD_POT_Id_Sub", POD_POT_Id_Sub);
                    default:
                        return base[columnName];
                }
            }
        }
    }
}
