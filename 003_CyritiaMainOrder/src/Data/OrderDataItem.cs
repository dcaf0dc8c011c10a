/*
 * Base class for order data objects that wrap a model and link to a parent item, tracking about
 * twenty "something changed" flags. Setting a flag to true pushes the same flag up the Parent
 * chain and may raise a matching event, so a change deep in the tree marks every ancestor. Weight
 * and distance changes also mark price data as changed. Flags can be snapshotted, restored or
 * cleared together around save operations. The class also raises ordinary, weak and web-specific
 * property notifications and keeps a per-column error dictionary for IDataErrorInfo
 * mandatory-field checks.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;
using Cyritia.Main.Server;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using WeakEvent;
using Cyritia.Main.Web.Interfaces;

namespace Cyritia.Main.Order.Data
{
    [DataContract, DebuggerDisplay("OFF_Id: {OFF_Id}, XXX_Id: {XXX_Id}, DataChanged: {DataChanged}")]
    public abstract class OrderDataItem<M> : ModelWrapperWithParent<M>, INotifyPropertyChanged, IDataErrorInfo, IOrderDataItem where M : ModelBase, new()
    {
        /// <summary>
        /// Used only to log exceptions thrown by event subscribers, so the OnXxx raisers never let
        /// a handler failure escape into a property setter.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;

        protected bool mDelete;
        /// <summary>
        /// Validation starts suppressed, so the column indexer reports no errors until a caller
        /// sets SuppressValidation to false.
        /// </summary>
        private bool _suppressValidation = true, _preventDataChangedEvents;
        /// <summary>
        /// Backing fields for the change flags. Each one is written only through its property,
        /// which handles propagation and events.
        /// </summary>
        private bool __dataChanged = false, __priceDataChanged = false, __resourcePriceDataChanged = false, __autoDispatchDataChanged = false, __autoTrailDataChanged = false, __notificationDataChanged = false, __consignmentDataChanged = false, __weightDataChanged = false, __attachmentDataChanged = false, __distanceDataChanged = false, __tollDataChanged = false, __sharingDataChanged = false, __positionAccuracyDataChanged = false, __serviceTimeDataChanged = false, __timeDataChanged = false, __timeSuggestionDataChanged = false, __payerDataChanged = false, __zoneDataChanged = false, __serviceTypeDataChanged = false, __emissionEstimateDataChanged = false, __emissionForecastDataChanged = false;
        /// <summary>
        /// Together with XXX_Id this forms the pair compared by Matches; XXX_Id is also reset or
        /// recorded by HandleIdAfterSave.
        /// </summary>
        public abstract int OFF_Id { get; set; }
        public abstract int XXX_Id { get; set; }        
        public bool NoActions { get; set; }
        /// <summary>
        /// When true, the DataChanged setter returns at once. No value is stored and no event is
        /// raised. Child items also skip marking this item as changed.
        /// </summary>
        public bool NoDataChanged { get; set; }
        /// <summary>
        /// Setting true marks the parent as changed, unless the parent has NoDataChanged, then
        /// raises DataIsChanged. Setting false only clears this item; ancestors stay marked.
        /// PropertyChanged fires either way.
        /// </summary>
        public virtual bool DataChanged { get { return __dataChanged; } set { if (NoDataChanged) return; 
                    __dataChanged = value; if (value) { if(Parent != null && !Parent.NoDataChanged) { Parent.DataChanged = true; } OnDataIsChanged(); } OnPropertyChanged(nameof(DataChanged)); } }
        /// <summary>
        /// Propagation stops at a parent with DisableSetPriceDataChanged set. This item's own flag
        /// and PriceDataIsChanged are still set and raised.
        /// </summary>
        public virtual bool PriceDataChanged { get { return __priceDataChanged; } 
                set { __priceDataChanged = value; if (value) { if (Parent != null && !Parent.DisableSetPriceDataChanged) { Parent.PriceDataChanged = true; } OnPriceDataIsChanged(); } OnPropertyChanged(nameof(PriceDataChanged)); } }
        /// <summary>
        /// Propagates upward like the others but raises no dedicated event, only PropertyChanged.
        /// </summary>
        public virtual bool ResourcePriceDataChanged { get { return __resourcePriceDataChanged; } set { __resourcePriceDataChanged = value; if (value && Parent != null) { Parent.ResourcePriceDataChanged = true; } OnPropertyChanged(nameof(ResourcePriceDataChanged)); } }
        /// <summary>
        /// A weight change implies a price change. Setting true also sets PriceDataChanged,
        /// whatever DisableSetPriceDataChanged holds, and that setter propagates upward on its own.
        /// </summary>
        public virtual bool WeightDataChanged
        {
            get { return __weightDataChanged; }
            set
            {
                __weightDataChanged = value;
                if (value)
                {
                    if (Parent != null)
                    {
                        Parent.WeightDataChanged = value;
                    }
                    OnWeightDataIsChanged();
                    PriceDataChanged = true;
                }
                OnPropertyChanged(nameof(WeightDataChanged));
            }
        }
        /// <summary>
        /// By default this forwards up the Parent chain, so the call runs in the nearest ancestor
        /// that overrides it. At the root, with no parent, it does nothing.
        /// </summary>
        public virtual void RefreshDamagePackages()
        {
            if (Parent != null)
            {
                Parent.RefreshDamagePackages();
            }
        }
        /// <summary>
        /// Forwards up the Parent chain in the same way as RefreshDamagePackages.
        /// </summary>
        public virtual void CalculateExternalCredit()
        {
            if (Parent != null)
            {
                Parent.CalculateExternalCredit();
            }
        }
        /// <summary>
        /// Read in two places. This item's DistanceDataChanged setter checks it before marking
        /// price data. A child's PriceDataChanged setter checks it on the parent before
        /// propagating.
        /// </summary>
        public bool DisableSetPriceDataChanged { get; set; } = false;
        /// <summary>
        /// Setting true propagates to the parent, raises DistanceDataIsChanged, then marks price
        /// data unless DisableSetPriceDataChanged is set on this item.
        /// </summary>
        public virtual bool DistanceDataChanged
        {
            get { return __distanceDataChanged; }
            set
            {
                __distanceDataChanged = value;
                if (value)
                {
                    if (Parent != null)
                    {
                        Parent.DistanceDataChanged = value;
                    }
                    OnDistanceDataIsChanged();
                    if (!DisableSetPriceDataChanged)
                    {
                        PriceDataChanged = true;
                    }
                }
                OnPropertyChanged(nameof(DistanceDataChanged));
            }
        }
        /// <summary>
        /// Unlike distance and weight, a toll change does not mark price data.
        /// </summary>
        public virtual bool TollDataChanged
        {
            get { return __tollDataChanged; }
            set
            {
                __tollDataChanged = value;
                if (value)
                {
                    if (Parent != null)
                    {
                        Parent.TollDataChanged = value;
                    }
                    OnTollDataIsChanged();
                }
                OnPropertyChanged(nameof(TollDataChanged));
            }
        }
        /// <summary>
        /// Propagates upward but raises no dedicated event.
        /// </summary>
        public virtual bool SharingDataChanged
        {
            get { return __sharingDataChanged; }
            set
            {
                __sharingDataChanged = value;
                if (value)
                {
                    if (Parent != null)
                    {
                        Parent.SharingDataChanged = value;
                    }
                }
                OnPropertyChanged(nameof(SharingDataChanged));
            }
        }
        public virtual bool PositionAccuracyDataChanged
        {
            get { return __positionAccuracyDataChanged; }
            set
            {
                __positionAccuracyDataChanged = value;
                if (value)
                {
                    if (Parent != null)
                    {
                        Parent.PositionAccuracyDataChanged = value;
                    }
                    OnPositionAccuracyDataIsChanged();
                }
                OnPropertyChanged(nameof(PositionAccuracyDataChanged));
            }
        }
        /// <summary>
        /// Raises no dedicated event. The flags from here through EmissionForecastDataChanged that
        /// are written on one line all follow this pattern: store, propagate true to the parent,
        /// raise PropertyChanged.
        /// </summary>
        public virtual bool ServiceTimeDataChanged { get { return __serviceTimeDataChanged; } set { __serviceTimeDataChanged = value; if (value && Parent != null) { Parent.ServiceTimeDataChanged = true; } OnPropertyChanged(nameof(ServiceTimeDataChanged)); } }
        /// <summary>
        /// Backed by __timeDataChanged and reported through TimeDataIsChanged, not an event named
        /// after the property.
        /// </summary>
        public virtual bool DurationTimeDataChanged
        {
            get { return __timeDataChanged; }
            set
            {
                __timeDataChanged = value;
                if (value)
                {
                    if (Parent != null)
                    {
                        Parent.DurationTimeDataChanged = value;
                    }
                    OnTimeDataIsChanged();
                }
                OnPropertyChanged(nameof(DurationTimeDataChanged));
            }
        }
        public virtual bool TimeSuggestionDataChanged { get { return __timeSuggestionDataChanged; } set { __timeSuggestionDataChanged = value; if (value && Parent != null) { Parent.TimeSuggestionDataChanged = true; } OnPropertyChanged(nameof(TimeSuggestionDataChanged)); } }
        public virtual bool AutoDispatchDataChanged { get { return __autoDispatchDataChanged; } set { __autoDispatchDataChanged = value; if (value && Parent != null) { Parent.AutoDispatchDataChanged = true; } OnPropertyChanged(nameof(AutoDispatchDataChanged)); } }
        public virtual bool AutoTrailDataChanged { get { return __autoTrailDataChanged; } set { __autoTrailDataChanged = value; if (value && Parent != null) { Parent.AutoTrailDataChanged = true; } OnPropertyChanged(nameof(AutoTrailDataChanged)); } }
        public virtual bool NotificationDataChanged { get { return __notificationDataChanged; } set { __notificationDataChanged = value; if (value && Parent != null) { Parent.NotificationDataChanged = true; } OnPropertyChanged(nameof(NotificationDataChanged)); } }
        public virtual bool ConsignmentDataChanged { get { return __consignmentDataChanged; } set { __consignmentDataChanged = value; if (value && Parent != null) { Parent.ConsignmentDataChanged = true; } OnPropertyChanged(nameof(ConsignmentDataChanged)); } }
        public virtual bool AttachmentDataChanged { get { return __attachmentDataChanged; } set { __attachmentDataChanged = value; if (value && Parent != null) { Parent.AttachmentDataChanged = true; } OnPropertyChanged(nameof(AttachmentDataChanged)); } }
        public virtual bool PayerDataChanged { get { return __payerDataChanged; } set { __payerDataChanged = value; if (value && Parent != null) { Parent.PayerDataChanged = true; } OnPropertyChanged(nameof(PayerDataChanged)); } }
        /// <summary>
        /// Setting true propagates to the parent and raises ZoneDataIsChanged.
        /// </summary>
        public virtual bool ZoneDataChanged
        {
            get { return __zoneDataChanged; }
            set
            {
                __zoneDataChanged = value;
                if (value)
                {
                    if (Parent != null)
                    {
                        Parent.ZoneDataChanged = value;
                    }
                    OnZoneDataIsChanged();
                }
                OnPropertyChanged(nameof(ZoneDataChanged));
            }
        }
        public virtual bool ServiceTypeDataChanged { get { return __serviceTypeDataChanged; } set { __serviceTypeDataChanged = value; if (value && Parent != null) { Parent.ServiceTypeDataChanged = true; } OnPropertyChanged(nameof(ServiceTypeDataChanged)); } }
        public virtual bool EmissionEstimateDataChanged { get { return __emissionEstimateDataChanged; } set { __emissionEstimateDataChanged = value; if (value && Parent != null) { Parent.EmissionEstimateDataChanged = true; } OnPropertyChanged(nameof(EmissionEstimateDataChanged)); } }
        public virtual bool EmissionForecastDataChanged { get { return __emissionForecastDataChanged; } set { __emissionForecastDataChanged = value; if (value && Parent != null) { Parent.EmissionForecastDataChanged = true; } OnPropertyChanged(nameof(EmissionForecastDataChanged)); } }
        /// <summary>
        /// Always true in this class; UpdateActive feeds it into Active.
        /// </summary>
        public virtual bool IsActive
        {
            get { return true; }
        }
        private readonly bool _active;
        /// <summary>
        /// The setter compares the incoming value with _active and raises ActiveIsChanged when they
        /// differ.
        /// </summary>
        private bool Active
        {
            get { return _active; }
            set
            {
                if (value != _active)
                {
                    OnActiveIsChanged();
                }
            }
        }
        /// <summary>
        /// Passes the current IsActive through the Active setter, which raises ActiveIsChanged only
        /// when it differs from _active.
        /// </summary>
        public void UpdateActive()
        {
            Active = IsActive;
        }
        public bool PreventDataChangedEvents { get => _preventDataChangedEvents; set => _preventDataChangedEvents = value; }        
        /// <summary>
        /// Holds the XXX_Id last confirmed as saved. Zero means the item has not been persisted
        /// through HandleIdAfterSave.
        /// </summary>
        public int XXX_Id_Database { get; set; }
        /// <summary>
        /// DeleteIsChanged is raised only on a real change; assigning the current value is a no-op.
        /// </summary>
        public virtual bool Delete { get { return this.mDelete; } set { if (mDelete != value) { mDelete = value; OnDeleteChanged(); } } }        
        /// <summary>
        /// Drops every strong subscriber list so this item no longer calls out to, or keeps alive,
        /// its listeners. Subscribers added through WeakPropertyChanged live in
        /// _propertyChangedEventSource and are not touched here.
        /// </summary>
        public virtual void Dispose()
        {
            PropertyChanged = null;
            PropertyChangedWeb = null;
            PriceDataIsChanged = null;
            WeightDataIsChanged = null;
            DistanceDataIsChanged = null;
            TollDataIsChanged = null;
            PositionAccuracyDataIsChanged = null;
            TimeDataIsChanged = null;
            DeleteIsChanged = null;
            ActiveIsChanged = null;
            DataIsChanged = null;
            ZoneDataIsChanged = null;
        }
        /// <summary>
        /// True only when both ids are equal. For example, an item with ids (5, 12) matches (5, 12)
        /// but not (5, 0).
        /// </summary>
        public bool Matches(int OFF_Id, int XXX_Id)
        {
            return this.OFF_Id == OFF_Id && this.XXX_Id == XXX_Id;
        }
        /// <summary>
        /// After a rolled-back save, a never-persisted item loses any id assigned during the
        /// attempt. For example, XXX_Id 42 with XXX_Id_Database 0 goes back to 0. A persisted item
        /// keeps its id. A successful save records the current XXX_Id as persisted, so a later
        /// rollback leaves 42 in place.
        /// </summary>
        public virtual void HandleIdAfterSave(bool rollback)
        {
            if (rollback)
            {
                if (XXX_Id_Database == 0)
                {
                    XXX_Id = 0;
                }
            }
            else
            {
                XXX_Id_Database = XXX_Id;
            }
        }

        /// <summary>
        /// Snapshots 17 flags into the tmp fields for RestoreAllChangeProperties. AutoTrail,
        /// Notification, Consignment and EmissionForecast flags are not part of the snapshot.
        /// </summary>
        public virtual void StoreAllChangeProperties()
        {
            tmpDataChanged = DataChanged;
            tmpPriceDataChanged = PriceDataChanged;
            tmpResourcePriceDataChanged = ResourcePriceDataChanged;
            tmpWeightDataChanged = WeightDataChanged;
            tmpDistanceDataChanged = DistanceDataChanged;
            tmpTollDataChanged = TollDataChanged;
            tmpSharingDataChanged = SharingDataChanged;
            tmpPositionAccuracyDataChanged = PositionAccuracyDataChanged;
            tmpServiceTimeDataChanged = ServiceTimeDataChanged;
            tmpTimeDataChanged = DurationTimeDataChanged;
            tmpTimeSuggestionDataChanged = TimeSuggestionDataChanged;
            tmpAutoDispatchDataChanged = AutoDispatchDataChanged;
            tmpAttachmentDataChanged = AttachmentDataChanged;
            tmpPayerDataChanged = PayerDataChanged;
            tmpZoneDataChanged = ZoneDataChanged;
            tmpServiceTypeDataChanged = ServiceTypeDataChanged;
            tmpEmissionDataChanged = EmissionEstimateDataChanged;
        }

        /// <summary>
        /// Restores through the setters, so restored true values propagate to the parent and raise
        /// events again, while restored false values do not clear ancestors. Order matters: price
        /// is restored before weight and distance, so a restored true weight flag leaves
        /// PriceDataChanged true even if the snapshot held false.
        /// </summary>
        public virtual void RestoreAllChangeProperties()
        {
            DataChanged = tmpDataChanged;
            PriceDataChanged = tmpPriceDataChanged;
            ResourcePriceDataChanged = tmpResourcePriceDataChanged;
            WeightDataChanged = tmpWeightDataChanged;
            DistanceDataChanged = tmpDistanceDataChanged;
            TollDataChanged = tmpTollDataChanged;
            SharingDataChanged = tmpSharingDataChanged;
            PositionAccuracyDataChanged = tmpPositionAccuracyDataChanged;
            ServiceTimeDataChanged = tmpServiceTimeDataChanged;
            DurationTimeDataChanged = tmpTimeDataChanged;
            TimeSuggestionDataChanged = tmpTimeSuggestionDataChanged;
            AutoDispatchDataChanged = tmpAutoDispatchDataChanged;
            AttachmentDataChanged = tmpAttachmentDataChanged;
            PayerDataChanged = tmpPayerDataChanged;
            ZoneDataChanged = tmpZoneDataChanged;
            ServiceTypeDataChanged = tmpServiceTypeDataChanged;
            EmissionEstimateDataChanged = tmpEmissionDataChanged;            
        }

        /// <summary>
        /// Clears through the setters, so PropertyChanged fires for each flag. DataChanged stays as
        /// it is while NoDataChanged is true. Parent flags are not cleared.
        /// </summary>
        public virtual void SetAllChangePropertiesToFalse()
        {
            DataChanged = false;
            PriceDataChanged = false;
            ResourcePriceDataChanged = false;
            WeightDataChanged = false;
            DistanceDataChanged = false;
            TollDataChanged = false;
            SharingDataChanged = false;
            PositionAccuracyDataChanged = false;
            ServiceTimeDataChanged = false;
            DurationTimeDataChanged = false;
            TimeSuggestionDataChanged = false;
            AutoDispatchDataChanged = false;
            AttachmentDataChanged = false;
            PayerDataChanged = false;
            ZoneDataChanged = false;
            ServiceTypeDataChanged = false;
            EmissionEstimateDataChanged = false;
        }

        private bool tmpDataChanged, tmpPriceDataChanged, tmpResourcePriceDataChanged, tmpWeightDataChanged, tmpDistanceDataChanged, tmpTollDataChanged, tmpSharingDataChanged, tmpPositionAccuracyDataChanged, tmpServiceTimeDataChanged, tmpTimeDataChanged, tmpTimeSuggestionDataChanged, tmpAutoDispatchDataChanged, tmpAttachmentDataChanged, tmpPayerDataChanged, tmpZoneDataChanged, tmpServiceTypeDataChanged, tmpEmissionDataChanged;
        /// <summary>
        /// Each OnXxx raiser below invokes its event inside try/catch and logs failures. If one
        /// subscriber throws, later subscribers in the same invocation list are not called.
        /// </summary>
        public event EventHandler DataIsChanged ;
        protected void OnDataIsChanged()
        {
            try
            {
                DataIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler PriceDataIsChanged ;
        protected void OnPriceDataIsChanged()
        {
            try
            {
                PriceDataIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler WeightDataIsChanged ;
        protected void OnWeightDataIsChanged()
        {
            try
            {
                WeightDataIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler ZoneDataIsChanged ;
        protected void OnZoneDataIsChanged()
        {
            try
            {
                ZoneDataIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler DistanceDataIsChanged ;
        protected void OnDistanceDataIsChanged()
        {
            try
            {
                DistanceDataIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler TollDataIsChanged ;
        protected void OnTollDataIsChanged()
        {
            try
            {
                TollDataIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler PositionAccuracyDataIsChanged ;
        protected void OnPositionAccuracyDataIsChanged()
        {
            try
            {
                PositionAccuracyDataIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler TimeDataIsChanged ;
        protected void OnTimeDataIsChanged()
        {
            try
            {
                TimeDataIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler DeleteIsChanged ;
        /// <summary>
        /// Virtual so derived items can extend the reaction to a Delete change; overrides should
        /// still raise DeleteIsChanged if listeners depend on it.
        /// </summary>
        protected virtual void OnDeleteChanged()
        {
            try
            {
                DeleteIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        public event EventHandler ActiveIsChanged ;
        protected void OnActiveIsChanged()
        {
            try
            {
                ActiveIsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        /// <summary>
        /// Holds WeakPropertyChanged subscribers without keeping them alive, so listeners can be
        /// collected without unsubscribing.
        /// </summary>
        private readonly WeakEventSource<PropertyChangedEventArgs> _propertyChangedEventSource = new WeakEventSource<PropertyChangedEventArgs>();
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A separate channel raised only by OnPropertyChangedWeb; ordinary property notifications
        /// never reach it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChangedWeb;
        public event EventHandler<PropertyChangedEventArgs> WeakPropertyChanged
        {
            add
            {
                _propertyChangedEventSource.Subscribe(value);
            }
            remove
            {
                _propertyChangedEventSource.Unsubscribe(value);
            }
        }
        /// <summary>
        /// Raises the strong PropertyChanged event first, then the weak one, with the same args.
        /// Any exception is swallowed without logging; if a strong handler throws, weak subscribers
        /// are skipped for that notification.
        /// </summary>
        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            try
            {
                var args = new PropertyChangedEventArgs(propertyName);
                PropertyChanged?.Invoke(this, args);
                _propertyChangedEventSource.Raise(this, args);
            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// Has no try/catch, so an exception from a handler such as del_PropertyChangedWeb reaches
        /// the caller.
        /// </summary>
        public void OnPropertyChangedWeb([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChangedWeb?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Static handler that routes a web property change to the owning Delivery's connection and
        /// handler. Children report their own type, while a Delivery itself stays No_Type. The
        /// Parent of a Package, DeliveryProduct, NotificationRequest or PriceItem must be a
        /// Delivery here, because the as-cast result is used directly. Other sender types leave the
        /// handler null, so nothing is forwarded.
        /// </summary>
        public static void del_PropertyChangedWeb(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedTypeWeb propertyChangedTypeWeb = PropertyChangedTypeWeb.No_Type;
            string? connection = "";
            IHandlePropertyChanged webPropertyChangedHandler = null;
            if (sender is Delivery delivery)
            {
                connection = delivery.WebClientConnection;
                webPropertyChangedHandler = delivery.WebPropertyChangedHandler;
            }
            else if (sender is Package package)
            {
                Delivery del = package.Parent as Delivery;
                connection = del.WebClientConnection;
                webPropertyChangedHandler = del.WebPropertyChangedHandler;
                propertyChangedTypeWeb = PropertyChangedTypeWeb.Package;
            }
            else if (sender is DeliveryProduct dp)
            {
                Delivery del = dp.Parent as Delivery;
                connection = del.WebClientConnection;
                webPropertyChangedHandler = del.WebPropertyChangedHandler;
                propertyChangedTypeWeb = PropertyChangedTypeWeb.Product;
            }
            else if (sender is NotificationRequest noti)
            {
                Delivery del = noti.Parent as Delivery;
                connection = del.WebClientConnection;
                webPropertyChangedHandler = del.WebPropertyChangedHandler;
                propertyChangedTypeWeb = PropertyChangedTypeWeb.Notification;
            }
            else if (sender is PriceItem priceItem)
            {
                Delivery del = priceItem.Parent as Delivery;
                connection = del.WebClientConnection;
                webPropertyChangedHandler = del.WebPropertyChangedHandler;
                propertyChangedTypeWeb = PropertyChangedTypeWeb.PriceItem;
            }
            if (connection != null && webPropertyChangedHandler != null)
            {
                webPropertyChangedHandler.HandleOnPropertyChanged(connection, propertyChangedTypeWeb, sender, e);
            }
        }

        /// <summary>
        /// The parent goes to the base wrapper and becomes the target of all upward flag
        /// propagation and forwarded calls. Pass null for a root item.
        /// </summary>
        public OrderDataItem(ICyritiaLogger cyritiaLogger, IOrderDataItem? parent)
            : base(parent)
        {
            this._cyritiaLogger = cyritiaLogger;
        }
        /// <summary>
        /// Maps a column name to its current error message. ValidateField adds or removes entries,
        /// and Error and the indexer read them.
        /// </summary>
        protected Dictionary<string, string> Errors = new();
        public bool SuppressValidation { get => _suppressValidation; set => _suppressValidation = value; }
        /// <summary>
        /// An empty property name is the INotifyPropertyChanged convention for "all properties
        /// changed", so bindings re-read every value.
        /// </summary>
        public virtual void NotifyAllFields()
        {
            this.OnPropertyChanged("");
        }
        /// <summary>
        /// Returns the message of the first entry in the dictionary's enumeration order, or null
        /// when there are none. Unlike the indexer, it does not check SuppressValidation.
        /// </summary>
        public string Error
        {
            get
            {
                if (Errors.Count > 0)
                {
                    return Errors.Values.First();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns null while validation is suppressed, even if Errors holds a message for the
        /// column.
        /// </summary>
        public virtual string this[string columnName]
        {
            get
            {
                if (SuppressValidation)
                {
                    return null;
                }
                if (Errors.TryGetValue(columnName, out _))
                {
                    return Errors[columnName];
                }

                return null;
            }
        }
        /// <summary>
        /// Defaults to false, so unless a derived class overrides it every ValidateField overload
        /// removes the column's error and returns null.
        /// </summary>
        protected virtual bool IsMandatory(string columnName)
        {
            return false;
        }
        /// <summary>
        /// For strings, null and "" count as missing, while whitespace such as " " passes. On
        /// failure the localized mandatory message is stored and returned; on success any earlier
        /// error for the column is removed.
        /// </summary>
        protected virtual string? ValidateField(string columnName, string? data)
        {
            if (IsMandatory(columnName) && string.IsNullOrEmpty(data))
            {
                Errors[columnName] = TerminologyProvider.GetTerminology("COMMON_VAL_Mandatory");
                return Errors[columnName];
            }
            else
            {
                Errors.Remove(columnName);
            }
            return null;
        }
        /// <summary>
        /// Missing means no value; any DateTime passes.
        /// </summary>
        protected virtual string? ValidateField(string columnName, DateTime? data)
        {
            if (IsMandatory(columnName) && !data.HasValue)
            {
                Errors[columnName] = TerminologyProvider.GetTerminology("COMMON_VAL_Mandatory");
                return Errors[columnName];
            }
            else
            {
                Errors.Remove(columnName);
            }
            return null;
        }
        /// <summary>
        /// Missing means no value; any LocalDate passes.
        /// </summary>
        protected virtual string? ValidateField(string columnName, LocalDate? data)
        {
            if (IsMandatory(columnName) && !data.HasValue)
            {
                Errors[columnName] = TerminologyProvider.GetTerminology("COMMON_VAL_Mandatory");
                return Errors[columnName];
            }
            else
            {
                Errors.Remove(columnName);
            }
            return null;
        }
        /// <summary>
        /// Missing means no value; any LocalTime passes, midnight included.
        /// </summary>
        protected virtual string? ValidateField(string columnName, LocalTime? data)
        {
            if (IsMandatory(columnName) && !data.HasValue)
            {
                Errors[columnName] = TerminologyProvider.GetTerminology("COMMON_VAL_Mandatory");
                return Errors[columnName];
            }
            else
            {
                Errors.Remove(columnName);
            }
            return null;
        }
        /// <summary>
        /// Only null counts as missing; a mandatory decimal of 0 passes.
        /// </summary>
        protected virtual string? ValidateField(string columnName, decimal? data)
        {
            if (IsMandatory(columnName) && !data.HasValue)
            {
                Errors[columnName] = TerminologyProvider.GetTerminology("COMMON_VAL_Mandatory");
                return Errors[columnName];
            }
            else
            {
                Errors.Remove(columnName);
            }
            return null;
        }
        /// <summary>
        /// Here zero is also treated as missing, so a mandatory field holding 0 fails just like
        /// null.
        /// </summary>
        protected virtual string? ValidateField(string columnName, int? data)
        {
            if (IsMandatory(columnName) && (!data.HasValue || data == 0))
            {
                Errors[columnName] = TerminologyProvider.GetTerminology("COMMON_VAL_Mandatory");
                return Errors[columnName];
            }
            else
            {
                Errors.Remove(columnName);
            }
            return null;
        }
        /// <summary>
        /// Only true satisfies a mandatory bool; both null and false produce the mandatory error.
        /// </summary>
        protected virtual string? ValidateField(string columnName, bool? data)
        {
            if (IsMandatory(columnName) && !data.GetValueOrDefault(false))
            {
                Errors[columnName] = TerminologyProvider.GetTerminology("COMMON_VAL_Mandatory");
                return Errors[columnName];
            }
            else
            {
                Errors.Remove(columnName);
            }
            return null;
        }
    }
}
