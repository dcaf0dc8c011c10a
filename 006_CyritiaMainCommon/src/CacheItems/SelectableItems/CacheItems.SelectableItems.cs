/*
 * Wraps cached supplier-billing records and a system settings record as objects that raise a
 * change notification for each property that changes. Four classes derive from CacheItem and fetch
 * typed result lists through ICache in GetData; SupplierBillSummaryExport derives from
 * SelectableItem and reads DataSet rows instead. In each class, Load is the only place that writes
 * the properties, because every setter is private. Each setter compares the old and new value
 * before it writes, so reloading an unchanged record raises no events. Values are stored in one of
 * three places: inherited members (Id, Name, Order, Code, Default, Active), fields of the
 * inherited _model object, or private fields of the class.
 */
using Newtonsoft.Json;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Api;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Data;
using System.Linq.Expressions;
using static Cyritia.Main.Common.CacheItems.Implementation.SelectableItem;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cache wrapper for a supplier bill interval record. Most properties write through to
    /// inherited base members, and only SII_Descr lives on the model object.
    /// </summary>
    public class SupplierBillInterval : CacheItem<Model.Cache.SupplierBillInterval>
    {
        /// <summary>
        /// Alias for the inherited Id. The event is raised under this alias's name, so a binding to
        /// SII_Id is refreshed even though the data is stored in Id.
        /// </summary>
        public int SII_Id
        {
            get { return Id; }
            private set
            {
                // The guard stops redundant notifications. For example, if Id is already 7 and
                // Load passes 7, nothing is written and no event fires. The same pattern repeats
                // in every setter in this file.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(SII_Id));
                }
            }
        }

        public int SII_Order
        {
            get { return Order; }
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged(nameof(SII_Order));
                }
            }
        }

        /// <summary>
        /// Strings are compared with the string != operator, which compares values. Two distinct
        /// instances holding the same text therefore count as unchanged.
        /// </summary>
        public string SII_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(SII_Name));
                }
            }
        }

        public string SII_Code
        {
            get { return Code; }
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged(nameof(SII_Code));
                }
            }
        }

        /// <summary>
        /// Unlike its sibling properties, this one has no inherited member behind it. It reads and
        /// writes the _model field directly, so a change here is stored on the model object itself.
        /// </summary>
        public string SII_Descr
        {
            get { return _model.SII_Descr; }
            private set
            {
                if (_model.SII_Descr != value)
                {
                    _model.SII_Descr = value;
                    OnPropertyChanged(nameof(SII_Descr));
                }
            }
        }

        /// <summary>
        /// Backed by the inherited Default member. Load fills it from the model's IsDefault
        /// property, so the names do not match one to one.
        /// </summary>
        public bool SII_Default
        {
            get { return Default; }
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(SII_Default));
                }
            }
        }

        public bool SII_Active
        {
            get { return Active; }
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(SII_Active));
                }
            }
        }


        /// <summary>
        /// Delegates to ICache using only OFF_Id and ids, and returns the source's list as is. The
        /// parentIds argument is not passed on.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetSupplierBillIntervals(OFF_Id, ids);
        }

        /// <summary>
        /// Copies the model into this item field by field through the guarded setters. A later Load
        /// with partly changed data therefore raises events only for the fields whose values
        /// differ.
        /// </summary>
        public override void Load(Model.Cache.SupplierBillInterval model)
        {
            OFF_Id = model.OFF_Id;
            SII_Id = model.Id;
            SII_Order = model.Order;
            SII_Name = model.Name;
            SII_Code = model.Code;
            SII_Descr = model.SII_Descr;
            SII_Default = model.IsDefault;
            SII_Active = model.IsActive;
        }
    }
    /// <summary>
    /// Cache wrapper for a supplier bill period. Apart from the Id alias, every property is backed
    /// by a field of the inherited _model, so its setters change that model object in place.
    /// </summary>
    public class SupplierBillPeriod : CacheItem<Model.Cache.SupplierBillPeriod>
    {
        public int SBP_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(SBP_Id));
                }
            }
        }

        /// <summary>
        /// The foreign-key-style ids below are stored as plain ints. No setter checks that they
        /// refer to an existing record.
        /// </summary>
        public int SBP_SPT_Id
        {
            get { return _model.SBP_SPT_Id; }
            private set
            {
                if (_model.SBP_SPT_Id != value)
                {
                    _model.SBP_SPT_Id = value;
                    OnPropertyChanged(nameof(SBP_SPT_Id));
                }
            }
        }

        public int SBP_USR_Id
        {
            get { return _model.SBP_USR_Id; }
            private set
            {
                if (_model.SBP_USR_Id != value)
                {
                    _model.SBP_USR_Id = value;
                    OnPropertyChanged(nameof(SBP_USR_Id));
                }
            }
        }

        public int SBP_SII_Id
        {
            get { return _model.SBP_SII_Id; }
            private set
            {
                if (_model.SBP_SII_Id != value)
                {
                    _model.SBP_SII_Id = value;
                    OnPropertyChanged(nameof(SBP_SII_Id));
                }
            }
        }

        public int SBP_REG_Id
        {
            get { return _model.SBP_REG_Id; }
            private set
            {
                if (_model.SBP_REG_Id != value)
                {
                    _model.SBP_REG_Id = value;
                    OnPropertyChanged(nameof(SBP_REG_Id));
                }
            }
        }

        /// <summary>
        /// DateTime != compares only the tick count and ignores Kind. A local and a UTC value with
        /// the same ticks are treated as equal, and no notification is raised.
        /// </summary>
        public DateTime SBP_CreateDate
        {
            get { return _model.SBP_CreateDate; }
            private set
            {
                if (_model.SBP_CreateDate != value)
                {
                    _model.SBP_CreateDate = value;
                    OnPropertyChanged(nameof(SBP_CreateDate));
                }
            }
        }

        /// <summary>
        /// NodaTime LocalDate has no time-of-day or zone part, so equality is decided by the
        /// calendar date alone.
        /// </summary>
        public LocalDate SBP_EndDate
        {
            get { return _model.SBP_EndDate; }
            private set
            {
                if (_model.SBP_EndDate != value)
                {
                    _model.SBP_EndDate = value;
                    OnPropertyChanged(nameof(SBP_EndDate));
                }
            }
        }

        public bool SBP_Closed
        {
            get { return _model.SBP_Closed; }
            private set
            {
                if (_model.SBP_Closed != value)
                {
                    _model.SBP_Closed = value;
                    OnPropertyChanged(nameof(SBP_Closed));
                }
            }
        }

        /// <summary>
        /// Unlike SupplierBillPeriodType.SPT_Name, which maps to the inherited Name, this property
        /// is stored on _model. The inherited Name stays separate from it.
        /// </summary>
        public string SPT_Name
        {
            get { return _model.SPT_Name; }
            private set
            {
                if (_model.SPT_Name != value)
                {
                    _model.SPT_Name = value;
                    OnPropertyChanged(nameof(SPT_Name));
                }
            }
        }

        /// <summary>
        /// Read-only alias for the inherited Name. No setter in this class writes Name, and no
        /// event is raised under this property's name.
        /// </summary>
        public string ClosedPeriodName => Name;

        /// <summary>
        /// Fetches the periods for the given OFF_Id and ids. As in the other classes, parentIds is
        /// not passed to the data source.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetSupplierBillPeriods(OFF_Id, ids);
        }

        /// <summary>
        /// Writes OFF_Id and then each property in turn. Each assignment goes through a guarded
        /// setter, so only fields that differ from the current model values raise an event.
        /// </summary>
        public override void Load(Model.Cache.SupplierBillPeriod model)
        {
            OFF_Id = model.OFF_Id;
            SBP_Id = model.Id;
            SBP_SPT_Id = model.SBP_SPT_Id;
            SBP_USR_Id = model.SBP_USR_Id;
            SBP_SII_Id = model.SBP_SII_Id;
            SBP_REG_Id = model.SBP_REG_Id;
            SBP_CreateDate = model.SBP_CreateDate;
            SBP_EndDate = model.SBP_EndDate;
            SBP_Closed = model.SBP_Closed;
            SPT_Name = model.SPT_Name;
        }
    }
    /// <summary>
    /// Cache wrapper for a supplier bill period type. Id and Name map to inherited members, while
    /// the other four values are held in private fields of this class rather than on _model.
    /// </summary>
    public class SupplierBillPeriodType : CacheItem<Model.Cache.SupplierBillPeriodType>
    {
        public int SPT_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(SPT_Id));
                }
            }
        }

        public string SPT_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(SPT_Name));
                }
            }
        }

        /// <summary>
        /// Because this value lives in a private field, the setter updates only this wrapper. The
        /// _model object, if one is held, keeps its own SPT_Descr unchanged.
        /// </summary>
        private string _SPT_Descr;
        public string SPT_Descr
        {
            get { return _SPT_Descr; }
            private set
            {
                if (_SPT_Descr != value)
                {
                    _SPT_Descr = value;
                    OnPropertyChanged(nameof(SPT_Descr));
                }
            }
        }

        private string _SPT_ArchivePrefix;
        public string SPT_ArchivePrefix
        {
            get { return _SPT_ArchivePrefix; }
            private set
            {
                if (_SPT_ArchivePrefix != value)
                {
                    _SPT_ArchivePrefix = value;
                    OnPropertyChanged(nameof(SPT_ArchivePrefix));
                }
            }
        }

        /// <summary>
        /// The setters check SPT_StartNo and SPT_EndNo separately, never against each other. Load
        /// therefore accepts any pair from the model, including a start number above the end
        /// number.
        /// </summary>
        private int _SPT_StartNo;
        public int SPT_StartNo
        {
            get { return _SPT_StartNo; }
            private set
            {
                if (_SPT_StartNo != value)
                {
                    _SPT_StartNo = value;
                    OnPropertyChanged(nameof(SPT_StartNo));
                }
            }
        }

        private int _SPT_EndNo;
        public int SPT_EndNo
        {
            get { return _SPT_EndNo; }
            private set
            {
                if (_SPT_EndNo != value)
                {
                    _SPT_EndNo = value;
                    OnPropertyChanged(nameof(SPT_EndNo));
                }
            }
        }

        /// <summary>
        /// Passes OFF_Id and ids to the type lookup on ICache and returns its result list directly.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetSupplierBillPeriodTypes(OFF_Id, ids);
        }

        /// <summary>
        /// Copies all seven values from the model. The four values backed by private fields are
        /// copied into this item and not onto _model.
        /// </summary>
        public override void Load(Model.Cache.SupplierBillPeriodType model)
        {
            OFF_Id = model.OFF_Id;
            SPT_Id = model.Id;
            SPT_Name = model.Name;
            SPT_Descr = model.SPT_Descr;
            SPT_ArchivePrefix = model.SPT_ArchivePrefix;
            SPT_StartNo = model.SPT_StartNo;
            SPT_EndNo = model.SPT_EndNo;
        }
    }
    /// <summary>
    /// Older-style selectable item built from DataRow columns rather than a typed model. All three
    /// properties are backed by private fields, and OFF_Id is inherited.
    /// </summary>
    public class SupplierBillSummaryExport : SelectableItem
    {
        /// <summary>
        /// The id is held in a private field instead of the inherited Id member that the CacheItem
        /// classes in this file use.
        /// </summary>
        private int _SSU_Id;
        public int SSU_Id
        {
            get { return _SSU_Id; }
            private set
            {
                if (_SSU_Id != value)
                {
                    _SSU_Id = value;
                    OnPropertyChanged(nameof(SSU_Id));
                }
            }
        }

        private string _SSU_Encoding;
        public string SSU_Encoding
        {
            get { return _SSU_Encoding; }
            private set
            {
                if (_SSU_Encoding != value)
                {
                    _SSU_Encoding = value;
                    OnPropertyChanged(nameof(SSU_Encoding));
                }
            }
        }

        private string _SSU_TransformTemplate;
        public string SSU_TransformTemplate
        {
            get { return _SSU_TransformTemplate; }
            private set
            {
                if (_SSU_TransformTemplate != value)
                {
                    _SSU_TransformTemplate = value;
                    OnPropertyChanged(nameof(SSU_TransformTemplate));
                }
            }
        }

        /// <summary>
        /// Uses the same ICache call as GetSingle, but passes 0 as the id argument instead of a
        /// concrete id.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetSupplierBillSummaryExports(OFF_Id, 0);
        }

        /// <summary>
        /// Same call as GetAll, with the requested id passed through. The result is a DataSet whose
        /// rows are meant for Load.
        /// </summary>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetSupplierBillSummaryExports(OFF_Id, id);
        }

        /// <summary>
        /// The OFF_Id and SSU_Id columns are read with direct casts. A DBNull or non-int value
        /// there throws InvalidCastException before any later property is assigned.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SSU_Id = (int)dr["SSU_Id"];
            // A direct string cast also fails on DBNull. A row with no encoding value throws here,
            // and SSU_TransformTemplate stays unassigned.
            SSU_Encoding = (string)dr["SSU_Encoding"];
            // The column name comes from nameof, so renaming the property also changes the column
            // looked up. The DataSet must contain a column named exactly SSU_TransformTemplate.
            SSU_TransformTemplate = dr[nameof(SSU_TransformTemplate)].CheckForNullString();
        }
    }
    /// <summary>
    /// Cache wrapper for the system settings record. Apart from the Id alias, every property is
    /// stored on the inherited _model object. The class also implements ISelectableSystemData,
    /// whose members are satisfied by these public getters.
    /// </summary>
    public class SystemData : CacheItem<Model.Cache.SystemData>, ISelectableSystemData
    {
        /// <summary>
        /// Alias for the inherited Id. It is the only property in this class not stored on _model.
        /// </summary>
        public int SYS_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(SYS_Id));
                }
            }
        }

        /// <summary>
        /// The id-typed settings below are plain ints with no range check in the setter. Whatever
        /// value the model carries is accepted.
        /// </summary>
        public int SYS_DTT_Id
        {
            get { return _model.SYS_DTT_Id; }
            private set
            {
                if (_model.SYS_DTT_Id != value)
                {
                    _model.SYS_DTT_Id = value;
                    OnPropertyChanged(nameof(SYS_DTT_Id));
                }
            }
        }
        public int SYS_FTT_Id
        {
            get { return _model.SYS_FTT_Id; }
            private set
            {
                if (_model.SYS_FTT_Id != value)
                {
                    _model.SYS_FTT_Id = value;
                    OnPropertyChanged(nameof(SYS_FTT_Id));
                }
            }
        }
        public int SYS_FTT_Id_EDILogData
        {
            get { return _model.SYS_FTT_Id_EDILogData; }
            private set
            {
                if (_model.SYS_FTT_Id_EDILogData != value)
                {
                    _model.SYS_FTT_Id_EDILogData = value;
                    OnPropertyChanged(nameof(SYS_FTT_Id_EDILogData));
                }
            }
        }
        public int SYS_FTT_Id_Poller
        {
            get { return _model.SYS_FTT_Id_Poller; }
            private set
            {
                if (_model.SYS_FTT_Id_Poller != value)
                {
                    _model.SYS_FTT_Id_Poller = value;
                    OnPropertyChanged(nameof(SYS_FTT_Id_Poller));
                }
            }
        }
        /// <summary>
        /// The GUID is kept as a string. Comparison is ordinal text equality, so the same GUID
        /// written in different letter case counts as a change.
        /// </summary>
        public string SYS_Guid
        {
            get { return _model.SYS_Guid; }
            private set
            {
                if (_model.SYS_Guid != value)
                {
                    _model.SYS_Guid = value;
                    OnPropertyChanged(nameof(SYS_Guid));
                }
            }
        }
        public string SYS_DatabaseBackupPath
        {
            get { return _model.SYS_DatabaseBackupPath; }
            private set
            {
                if (_model.SYS_DatabaseBackupPath != value)
                {
                    _model.SYS_DatabaseBackupPath = value;
                    OnPropertyChanged(nameof(SYS_DatabaseBackupPath));
                }
            }
        }
        /// <summary>
        /// For the nullable LocalTime, the != operator is lifted. null versus null is equal, and
        /// null versus a time such as 02:00 is unequal, so clearing the time raises an event.
        /// </summary>
        public LocalTime? SYS_DailyTasksTime
        {
            get { return _model.SYS_DailyTasksTime; }
            private set
            {
                if (_model.SYS_DailyTasksTime != value)
                {
                    _model.SYS_DailyTasksTime = value;
                    OnPropertyChanged(nameof(SYS_DailyTasksTime));
                }
            }
        }
        public LocalTime? SYS_GenerateScheduledOrdersTime
        {
            get { return _model.SYS_GenerateScheduledOrdersTime; }
            private set
            {
                if (_model.SYS_GenerateScheduledOrdersTime != value)
                {
                    _model.SYS_GenerateScheduledOrdersTime = value;
                    OnPropertyChanged(nameof(SYS_GenerateScheduledOrdersTime));
                }
            }
        }
        /// <summary>
        /// Nullable DateTime uses the same lifted comparison. When both values are non-null, Kind
        /// is ignored and only ticks are compared.
        /// </summary>
        public DateTime? SYS_LastGenerateScheduledOrdersTime
        {
            get { return _model.SYS_LastGenerateScheduledOrdersTime; }
            private set
            {
                if (_model.SYS_LastGenerateScheduledOrdersTime != value)
                {
                    _model.SYS_LastGenerateScheduledOrdersTime = value;
                    OnPropertyChanged(nameof(SYS_LastGenerateScheduledOrdersTime));
                }
            }
        }
        public DateTime? SYS_LastInvoiceLogSent
        {
            get { return _model.SYS_LastInvoiceLogSent; }
            private set
            {
                if (_model.SYS_LastInvoiceLogSent != value)
                {
                    _model.SYS_LastInvoiceLogSent = value;
                    OnPropertyChanged(nameof(SYS_LastInvoiceLogSent));
                }
            }
        }
        /// <summary>
        /// For example, if the current value is null and the model carries 0, the two values are
        /// unequal. The value is written and an event fires, so null and 0 stay distinct states.
        /// </summary>
        public int? SYS_LastLogIdSent
        {
            get { return _model.SYS_LastLogIdSent; }
            private set
            {
                if (_model.SYS_LastLogIdSent != value)
                {
                    _model.SYS_LastLogIdSent = value;
                    OnPropertyChanged(nameof(SYS_LastLogIdSent));
                }
            }
        }
        /// <summary>
        /// The day counts are plain ints. The setter does not reject zero or negative values.
        /// </summary>
        public int SYS_ExternalOrderLogDaysUntilCleanup
        {
            get { return _model.SYS_ExternalOrderLogDaysUntilCleanup; }
            private set
            {
                if (_model.SYS_ExternalOrderLogDaysUntilCleanup != value)
                {
                    _model.SYS_ExternalOrderLogDaysUntilCleanup = value;
                    OnPropertyChanged(nameof(SYS_ExternalOrderLogDaysUntilCleanup));
                }
            }
        }
        public int SYS_MessageProxyDaysUntilCleanup
        {
            get { return _model.SYS_MessageProxyDaysUntilCleanup; }
            private set
            {
                if (_model.SYS_MessageProxyDaysUntilCleanup != value)
                {
                    _model.SYS_MessageProxyDaysUntilCleanup = value;
                    OnPropertyChanged(nameof(SYS_MessageProxyDaysUntilCleanup));
                }
            }
        }
        public int SYS_EstimatedTimeOfArrivalDaysUntilCleanup
        {
            get { return _model.SYS_EstimatedTimeOfArrivalDaysUntilCleanup; }
            private set
            {
                if (_model.SYS_EstimatedTimeOfArrivalDaysUntilCleanup != value)
                {
                    _model.SYS_EstimatedTimeOfArrivalDaysUntilCleanup = value;
                    OnPropertyChanged(nameof(SYS_EstimatedTimeOfArrivalDaysUntilCleanup));
                }
            }
        }
        public int SYS_GenerateScheduledOrdersFutureDays
        {
            get { return _model.SYS_GenerateScheduledOrdersFutureDays; }
            private set
            {
                if (_model.SYS_GenerateScheduledOrdersFutureDays != value)
                {
                    _model.SYS_GenerateScheduledOrdersFutureDays = value;
                    OnPropertyChanged(nameof(SYS_GenerateScheduledOrdersFutureDays));
                }
            }
        }
        public bool SYS_UpdateInProgress
        {
            get { return _model.SYS_UpdateInProgress; }
            private set
            {
                if (_model.SYS_UpdateInProgress != value)
                {
                    _model.SYS_UpdateInProgress = value;
                    OnPropertyChanged(nameof(SYS_UpdateInProgress));
                }
            }
        }
        public DateTime? SYS_LastDailyCleanup
        {
            get { return _model.SYS_LastDailyCleanup; }
            private set
            {
                if (_model.SYS_LastDailyCleanup != value)
                {
                    _model.SYS_LastDailyCleanup = value;
                    OnPropertyChanged(nameof(SYS_LastDailyCleanup));
                }
            }
        }
        public string SYS_FileRetriever
        {
            get { return _model.SYS_FileRetriever; }
            private set
            {
                if (_model.SYS_FileRetriever != value)
                {
                    _model.SYS_FileRetriever = value;
                    OnPropertyChanged(nameof(SYS_FileRetriever));
                }
            }
        }
        /// <summary>
        /// Ports are held as strings and compared as text. "080" and "80" therefore count as
        /// different values and raise a notification.
        /// </summary>
        public string SYS_FileRetrieverPort
        {
            get { return _model.SYS_FileRetrieverPort; }
            private set
            {
                if (_model.SYS_FileRetrieverPort != value)
                {
                    _model.SYS_FileRetrieverPort = value;
                    OnPropertyChanged(nameof(SYS_FileRetrieverPort));
                }
            }
        }
        public string SYS_MessageServer
        {
            get { return _model.SYS_MessageServer; }
            private set
            {
                if (_model.SYS_MessageServer != value)
                {
                    _model.SYS_MessageServer = value;
                    OnPropertyChanged(nameof(SYS_MessageServer));
                }
            }
        }
        public string SYS_MessageServerPort
        {
            get { return _model.SYS_MessageServerPort; }
            private set
            {
                if (_model.SYS_MessageServerPort != value)
                {
                    _model.SYS_MessageServerPort = value;
                    OnPropertyChanged(nameof(SYS_MessageServerPort));
                }
            }
        }
        public string SYS_MessageProxy
        {
            get { return _model.SYS_MessageProxy; }
            private set
            {
                if (_model.SYS_MessageProxy != value)
                {
                    _model.SYS_MessageProxy = value;
                    OnPropertyChanged(nameof(SYS_MessageProxy));
                }
            }
        }
        public string SYS_CTIServer
        {
            get { return _model.SYS_CTIServer; }
            private set
            {
                if (_model.SYS_CTIServer != value)
                {
                    _model.SYS_CTIServer = value;
                    OnPropertyChanged(nameof(SYS_CTIServer));
                }
            }
        }
        public string SYS_CTIServerPort
        {
            get { return _model.SYS_CTIServerPort; }
            private set
            {
                if (_model.SYS_CTIServerPort != value)
                {
                    _model.SYS_CTIServerPort = value;
                    OnPropertyChanged(nameof(SYS_CTIServerPort));
                }
            }
        }
        public string SYS_Version
        {
            get { return _model.SYS_Version; }
            private set
            {
                if (_model.SYS_Version != value)
                {
                    _model.SYS_Version = value;
                    OnPropertyChanged(nameof(SYS_Version));
                }
            }
        }
        public string SYS_UpdateServer
        {
            get { return _model.SYS_UpdateServer; }
            private set
            {
                if (_model.SYS_UpdateServer != value)
                {
                    _model.SYS_UpdateServer = value;
                    OnPropertyChanged(nameof(SYS_UpdateServer));
                }
            }
        }
        public string SYS_UpdateDownloadFolder
        {
            get { return _model.SYS_UpdateDownloadFolder; }
            private set
            {
                if (_model.SYS_UpdateDownloadFolder != value)
                {
                    _model.SYS_UpdateDownloadFolder = value;
                    OnPropertyChanged(nameof(SYS_UpdateDownloadFolder));
                }
            }
        }
        public string SYS_TimeZoneId
        {
            get { return _model.SYS_TimeZoneId; }
            private set
            {
                if (_model.SYS_TimeZoneId != value)
                {
                    _model.SYS_TimeZoneId = value;
                    OnPropertyChanged(nameof(SYS_TimeZoneId));
                }
            }
        }
        public string SYS_Culture
        {
            get { return _model.SYS_Culture; }
            private set
            {
                if (_model.SYS_Culture != value)
                {
                    _model.SYS_Culture = value;
                    OnPropertyChanged(nameof(SYS_Culture));
                }
            }
        }
        public bool SYS_NoNightlyBackup
        {
            get { return _model.SYS_NoNightlyBackup; }
            private set
            {
                if (_model.SYS_NoNightlyBackup != value)
                {
                    _model.SYS_NoNightlyBackup = value;
                    OnPropertyChanged(nameof(SYS_NoNightlyBackup));
                }
            }
        }
        public string SYS_FileStoragePath
        {
            get { return _model.SYS_FileStoragePath; }
            private set
            {
                if (_model.SYS_FileStoragePath != value)
                {
                    _model.SYS_FileStoragePath = value;
                    OnPropertyChanged(nameof(SYS_FileStoragePath));
                }
            }
        }
        /// <summary>
        /// Stored and compared like every other string setting. Whatever text the model carries is
        /// held on _model and returned by the getter.
        /// </summary>
        public string SYS_BlobStorageConnectionString
        {
            get { return _model.SYS_BlobStorageConnectionString; }
            private set
            {
                if (_model.SYS_BlobStorageConnectionString != value)
                {
                    _model.SYS_BlobStorageConnectionString = value;
                    OnPropertyChanged(nameof(SYS_BlobStorageConnectionString));
                }
            }
        }
        public string SYS_FileStorageWebAccessKey
        {
            get { return _model.SYS_FileStorageWebAccessKey; }
            private set
            {
                if (_model.SYS_FileStorageWebAccessKey != value)
                {
                    _model.SYS_FileStorageWebAccessKey = value;
                    OnPropertyChanged(nameof(SYS_FileStorageWebAccessKey));
                }
            }
        }
        public string SYS_AzureAppRegistrationToken
        {
            get { return _model.SYS_AzureAppRegistrationToken; }
            private set
            {
                if (_model.SYS_AzureAppRegistrationToken != value)
                {
                    _model.SYS_AzureAppRegistrationToken = value;
                    OnPropertyChanged(nameof(SYS_AzureAppRegistrationToken));
                }
            }
        }
        public string SYS_AzureTenantId
        {
            get { return _model.SYS_AzureTenantId; }
            private set
            {
                if (_model.SYS_AzureTenantId != value)
                {
                    _model.SYS_AzureTenantId = value;
                    OnPropertyChanged(nameof(SYS_AzureTenantId));
                }
            }
        }
        public bool SYS_UseCyritiaAuthenticationProvider
        {
            get { return _model.SYS_UseCyritiaAuthenticationProvider; }
            private set
            {
                if (_model.SYS_UseCyritiaAuthenticationProvider != value)
                {
                    _model.SYS_UseCyritiaAuthenticationProvider = value;
                    OnPropertyChanged(nameof(SYS_UseCyritiaAuthenticationProvider));
                }
            }
        }
        public bool SYS_UseAzureAuthenticationProvider
        {
            get { return _model.SYS_UseAzureAuthenticationProvider; }
            private set
            {
                if (_model.SYS_UseAzureAuthenticationProvider != value)
                {
                    _model.SYS_UseAzureAuthenticationProvider = value;
                    OnPropertyChanged(nameof(SYS_UseAzureAuthenticationProvider));
                }
            }
        }

        /// <summary>
        /// Requests the system records for OFF_Id and ids from ICache and returns the list
        /// unchanged. parentIds is not used.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetSystems(OFF_Id, ids);
        }

        /// <summary>
        /// Copies every setting from the model through its guarded setter, so a reload raises
        /// events only for settings that changed. Unlike the other Load methods in this file, this
        /// one does not assign OFF_Id.
        /// </summary>
        public override void Load(Model.Cache.SystemData model)
        {
            SYS_Id = model.Id;
            SYS_DTT_Id = model.SYS_DTT_Id;
            SYS_FTT_Id = model.SYS_FTT_Id;
            SYS_FTT_Id_EDILogData = model.SYS_FTT_Id_EDILogData;
            SYS_FTT_Id_Poller = model.SYS_FTT_Id_Poller;
            SYS_Guid = model.SYS_Guid;
            SYS_DatabaseBackupPath = model.SYS_DatabaseBackupPath;
            SYS_DailyTasksTime = model.SYS_DailyTasksTime;
            SYS_GenerateScheduledOrdersTime = model.SYS_GenerateScheduledOrdersTime;
            SYS_LastGenerateScheduledOrdersTime = model.SYS_LastGenerateScheduledOrdersTime;
            SYS_LastInvoiceLogSent = model.SYS_LastInvoiceLogSent;
            SYS_LastLogIdSent = model.SYS_LastLogIdSent;
            SYS_ExternalOrderLogDaysUntilCleanup = model.SYS_ExternalOrderLogDaysUntilCleanup;
            SYS_MessageProxyDaysUntilCleanup = model.SYS_MessageProxyDaysUntilCleanup;
            SYS_EstimatedTimeOfArrivalDaysUntilCleanup = model.SYS_EstimatedTimeOfArrivalDaysUntilCleanup;
            SYS_GenerateScheduledOrdersFutureDays = model.SYS_GenerateScheduledOrdersFutureDays;
            SYS_UpdateInProgress = model.SYS_UpdateInProgress;
            SYS_LastDailyCleanup = model.SYS_LastDailyCleanup;
            SYS_FileRetriever = model.SYS_FileRetriever;
            SYS_FileRetrieverPort = model.SYS_FileRetrieverPort;
            SYS_MessageServer = model.SYS_MessageServer;
            SYS_MessageServerPort = model.SYS_MessageServerPort;
            SYS_MessageProxy = model.SYS_MessageProxy;
            SYS_CTIServer = model.SYS_CTIServer;
            SYS_CTIServerPort = model.SYS_CTIServerPort;
            SYS_Version = model.SYS_Version;
            SYS_UpdateServer = model.SYS_UpdateServer;
            SYS_UpdateDownloadFolder = model.SYS_UpdateDownloadFolder;
            SYS_TimeZoneId = model.SYS_TimeZoneId;
            SYS_Culture = model.SYS_Culture;
            SYS_NoNightlyBackup = model.SYS_NoNightlyBackup;
            SYS_FileStoragePath = model.SYS_FileStoragePath;
            SYS_BlobStorageConnectionString = model.SYS_BlobStorageConnectionString;
            SYS_FileStorageWebAccessKey = model.SYS_FileStorageWebAccessKey;
            SYS_AzureAppRegistrationToken = model.SYS_AzureAppRegistrationToken;
            SYS_AzureTenantId = model.SYS_AzureTenantId;
            // The two authentication flags are copied independently. Nothing here prevents both
            // from being true or both false at the same time.
            SYS_UseCyritiaAuthenticationProvider = model.SYS_UseCyritiaAuthenticationProvider;
            SYS_UseAzureAuthenticationProvider = model.SYS_UseAzureAuthenticationProvider;
        }
    }
}
