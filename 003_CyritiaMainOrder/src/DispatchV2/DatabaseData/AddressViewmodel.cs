/*
 * Wraps one Address record for binding: the primitive properties read and write the record
 * directly, and when a value actually differs they raise a change notification and set
 * DataChanged. Five id fields are paired with resolved objects (country, geo zone, hub and
 * position accuracy from the cache, customer from the dispatch view model), which are looked up in
 * the constructor and again whenever their id changes; the zone direction code is then derived
 * from the geo zone. Lookup failures are logged and leave the previous object in place. UpdateData
 * syncs a fresh record into the wrapper, and AddressString builds multi-line display text.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;
using System;
using System.Text;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    /// <summary>
    /// AddressViewModelFactory builds instances by passing its own logger and cache through
    /// unchanged.
    /// </summary>
    public class AddressViewModel : SyncChangesViewModel
    {
        /// <summary>
        /// Receives every exception caught while resolving related objects; each is logged with an
        /// empty message.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Source of the country, geo zone, hub and position-accuracy lookups, each keyed by office
        /// id plus the record's own id.
        /// </summary>
        protected readonly ICache _cache;
        /// <summary>
        /// Customer is looked up through its Customers indexer, not through the cache.
        /// </summary>
        private readonly DispatchViewModel _dispatchViewModel;
        private readonly DeliveryViewModel _parent;
        /// <summary>
        /// The primitive properties read and write this record directly rather than keeping fields
        /// of their own.
        /// </summary>
        private Address _model;
        private ShipmentViewModel _shipmentFrom;
        private ShipmentViewModel _shipmentTo;
        /// <summary>
        /// Resolved objects for the id fields; each is replaced through its property so that
        /// bindings are notified.
        /// </summary>
        private Country _country;
        private GeoZone _geoZone;
        private ZoneDirectionCode _zoneDirectionCode;
        private ISelectableHub _hub;
        private AddressPositionAccuracy _addressPositionAccuracy;
        private CustomerViewModel _customer;

        /// <summary>
        /// Exposes the record the primitive properties write through to; it is null after Clear.
        /// </summary>
        public Address Model { get => _model; private set { } }

        /// <summary>
        /// The record must be assigned before the Set calls, and the calls run in dependency order.
        /// </summary>
        public AddressViewModel(
            ICyritiaLogger cyritiaLogger,
            ICache cache,
            DispatchViewModel dispatchViewModel,
            DeliveryViewModel parent,
            Address model)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _dispatchViewModel = dispatchViewModel;
            _parent = parent;
            _model = model;

            // Every lookup reads OFF_Id and an id from _model, which is why _model is assigned
            // above before these calls.
            SetCountry();
            SetGeoZone();
            // Runs after SetGeoZone because it reads GeoZone; the GeoZone setter derives the code
            // only when the zone changes, so this call also covers a zone that stays null.
            SetZoneDirectionCode();
            // Customer comes from the dispatch view model, which is already stored at this point.
            SetCustomer();
            SetHub();
            SetAddressPositionAccuracy();
        }
        #region foregin
        /// <summary>
        /// Plain notifying property: it is not stored in the record, does not set DataChanged and
        /// is not touched by UpdateData or Clear.
        /// </summary>
        public ShipmentViewModel ShipmentFrom
        {
            get { return _shipmentFrom; }
            set
            {
                if (_shipmentFrom != value)
                {
                    _shipmentFrom = value;
                    this.OnPropertyChanged("ShipmentFrom");
                }
            }
        }

        /// <summary>
        /// Same pattern as ShipmentFrom.
        /// </summary>
        public ShipmentViewModel ShipmentTo
        {
            get { return _shipmentTo; }
            set
            {
                if (_shipmentTo != value)
                {
                    _shipmentTo = value;
                    this.OnPropertyChanged("ShipmentTo");
                }
            }
        }

        #region Country
        /// <summary>
        /// Setting this directly does not change ADR_COU_Id; the ADR_COU_Id setter is what keeps
        /// the two in step.
        /// </summary>
        public Country Country
        {
            get { return _country; }
            set
            {
                if (_country != value)
                {
                    _country = value;
                    this.OnPropertyChanged("Country");
                }
            }
        }
        /// <summary>
        /// Resolves the country for OFF_Id and ADR_COU_Id. Unlike the other lookups it has no zero
        /// check, so an id of 0 is passed to GetSingle as is.
        /// </summary>
        private void SetCountry()
        {
            try
            {
                Country = _cache.Countries.GetSingle(OFF_Id, ADR_COU_Id);
            }
            catch (Exception exc)
            {
                // The error is logged and swallowed; Country keeps whatever it held before, even
                // if the id has already changed.
                _cyritiaLogger.LogError(exc, "");
            }
        }
        #endregion
        #region GeoZone
        public GeoZone GeoZone
        {
            get { return _geoZone; }
            set
            {
                if (_geoZone != value)
                {
                    _geoZone = value;
                    this.OnPropertyChanged("GeoZone");
                    // Keeps the direction code derived from the zone; this runs only when the zone
                    // reference actually changes.
                    SetZoneDirectionCode();
                }
            }
        }
        /// <summary>
        /// An id of 0 means no geo zone: the cache is not queried and GeoZone becomes null, which
        /// in turn clears ZoneDirectionCode.
        /// </summary>
        private void SetGeoZone()
        {
            try
            {
                if(ADR_GZO_Id != 0)
                {
                    GeoZone = _cache.GeoZones.GetSingle(OFF_Id, ADR_GZO_Id);
                }
                else
                {
                    GeoZone = null;
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
            }
        }
        #endregion
        #region ZoneDirectionCode
        /// <summary>
        /// Derived value; SetZoneDirectionCode overwrites anything set here the next time the geo
        /// zone changes.
        /// </summary>
        public ZoneDirectionCode ZoneDirectionCode
        {
            get { return _zoneDirectionCode; }
            set
            {
                if (_zoneDirectionCode != value)
                {
                    _zoneDirectionCode = value;
                    this.OnPropertyChanged("ZoneDirectionCode");
                }
            }
        }

        private void SetZoneDirectionCode()
        {
            try
            {
                // A null zone yields a null code. For example, ADR_GZO_Id going from 5 to 0 sets
                // GeoZone to null, and that setter then sets this to null.
                ZoneDirectionCode = GeoZone?.ZoneDirectionCode;
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
            }
        }
        #endregion
        #region Hub
        /// <summary>
        /// Setting this directly leaves ADR_HUB_Id unchanged.
        /// </summary>
        public ISelectableHub Hub
        {
            get { return _hub; }
            set
            {
                if (_hub != value)
                {
                    _hub = value;
                    this.OnPropertyChanged("Hub");
                }
            }
        }
        /// <summary>
        /// Same zero rule as SetGeoZone: 0 clears Hub without a cache query, and a failed lookup
        /// keeps the old hub.
        /// </summary>
        private void SetHub()
        {
            try
            {
                if (ADR_HUB_Id != 0)
                {
                    Hub = _cache.Hubs.GetSingle(OFF_Id, ADR_HUB_Id);
                }
                else
                {
                    Hub = null;
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
            }
        }
        #endregion
        #region AddressPositionAccuracy
        public AddressPositionAccuracy AddressPositionAccuracy
        {
            get { return _addressPositionAccuracy; }
            set
            {
                if (_addressPositionAccuracy != value)
                {
                    _addressPositionAccuracy = value;
                    this.OnPropertyChanged("AddressPositionAccuracy");
                }
            }
        }
        /// <summary>
        /// Same zero rule: 0 clears the accuracy without a cache query, and a failed lookup keeps
        /// the old value.
        /// </summary>
        private void SetAddressPositionAccuracy()
        {
            try
            {
                if (ADR_APA_Id != 0)
                {
                    AddressPositionAccuracy = _cache.AddressPositionAccuracies.GetSingle(OFF_Id, ADR_APA_Id);
                }
                else
                {
                    AddressPositionAccuracy = null;
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
            }
        }
        #endregion
        #region Customer
        public CustomerViewModel Customer
        {
            get { return _customer; }
            set
            {
                if (_customer != value)
                {
                    _customer = value;
                    this.OnPropertyChanged("Customer");
                }
            }
        }
        /// <summary>
        /// Looks the customer up by office id and customer id in the dispatch view model; 0 clears
        /// Customer. An indexer error is logged and the previous customer stays.
        /// </summary>
        private void SetCustomer()
        {
            try
            {
                if (ADR_CUS_Id != 0)
                {
                    Customer = _dispatchViewModel.Customers[OFF_Id, ADR_CUS_Id];
                }
                else
                {
                    Customer = null;
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
            }
        }
        #endregion
        #endregion

        #region primitives

        /// <summary>
        /// Every lookup is keyed on OFF_Id, but this setter re-runs none of them; related objects
        /// refresh only when their own id property changes, so after changing only OFF_Id they
        /// still reflect the previous office.
        /// </summary>
        public int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    this.OnPropertyChanged("OFF_Id");
                    DataChanged = true;
                }
            }
        }
        public int ADR_Id
        {
            get { return _model.ADR_Id; }
            set
            {
                if (_model.ADR_Id != value)
                {
                    _model.ADR_Id = value;
                    this.OnPropertyChanged("ADR_Id");
                    DataChanged = true;
                }
            }
        }
        public int ADR_DEL_Id
        {
            get { return _model.ADR_DEL_Id; }
            set
            {
                if (_model.ADR_DEL_Id != value)
                {
                    _model.ADR_DEL_Id = value;
                    this.OnPropertyChanged("ADR_DEL_Id");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Country is re-resolved only after the ADR_COU_Id notification is raised, and it raises
        /// its own notification if the result differs.
        /// </summary>
        public int ADR_COU_Id
        {
            get { return _model.ADR_COU_Id; }
            set
            {
                if (_model.ADR_COU_Id != value)
                {
                    _model.ADR_COU_Id = value;
                    this.OnPropertyChanged("ADR_COU_Id");
                    SetCountry();
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Starts the chain GeoZone then ZoneDirectionCode; each link notifies only if its value
        /// changes.
        /// </summary>
        public int ADR_GZO_Id
        {
            get { return _model.ADR_GZO_Id; }
            set
            {
                if (_model.ADR_GZO_Id != value)
                {
                    _model.ADR_GZO_Id = value;
                    this.OnPropertyChanged("ADR_GZO_Id");
                    SetGeoZone();
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Re-resolves Customer through the dispatch view model rather than the cache.
        /// </summary>
        public int ADR_CUS_Id
        {
            get { return _model.ADR_CUS_Id; }
            set
            {
                if (_model.ADR_CUS_Id != value)
                {
                    _model.ADR_CUS_Id = value;
                    this.OnPropertyChanged("ADR_CUS_Id");
                    SetCustomer();
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Re-resolves Hub, with 0 clearing it.
        /// </summary>
        public int ADR_HUB_Id
        {
            get { return _model.ADR_HUB_Id; }
            set
            {
                if (_model.ADR_HUB_Id != value)
                {
                    _model.ADR_HUB_Id = value;
                    this.OnPropertyChanged("ADR_HUB_Id");
                    SetHub();
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Re-resolves AddressPositionAccuracy, with 0 clearing it.
        /// </summary>
        public int ADR_APA_Id
        {
            get { return _model.ADR_APA_Id; }
            set
            {
                if (_model.ADR_APA_Id != value)
                {
                    _model.ADR_APA_Id = value;
                    this.OnPropertyChanged("ADR_APA_Id");
                    SetAddressPositionAccuracy();
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Strings compare by value here, so replacing null with an empty string counts as a change
        /// and sets DataChanged.
        /// </summary>
        public string ADR_AddrLine1
        {
            get { return _model.ADR_AddrLine1; }
            set
            {
                if (_model.ADR_AddrLine1 != value)
                {
                    _model.ADR_AddrLine1 = value;
                    this.OnPropertyChanged("ADR_AddrLine1");
                    DataChanged = true;
                }
            }
        }
        public string ADR_AddrLine2
        {
            get { return _model.ADR_AddrLine2; }
            set
            {
                if (_model.ADR_AddrLine2 != value)
                {
                    _model.ADR_AddrLine2 = value;
                    this.OnPropertyChanged("ADR_AddrLine2");
                    DataChanged = true;
                }
            }
        }
        public string ADR_AddrLine3
        {
            get { return _model.ADR_AddrLine3; }
            set
            {
                if (_model.ADR_AddrLine3 != value)
                {
                    _model.ADR_AddrLine3 = value;
                    this.OnPropertyChanged("ADR_AddrLine3");
                    DataChanged = true;
                }
            }
        }
        public string ADR_Company
        {
            get { return _model.ADR_Company; }
            set
            {
                if (_model.ADR_Company != value)
                {
                    _model.ADR_Company = value;
                    this.OnPropertyChanged("ADR_Company");
                    DataChanged = true;
                }
            }
        }
        public string ADR_Street
        {
            get { return _model.ADR_Street; }
            set
            {
                if (_model.ADR_Street != value)
                {
                    _model.ADR_Street = value;
                    this.OnPropertyChanged("ADR_Street");
                    DataChanged = true;
                }
            }
        }
        public string ADR_StreetNo
        {
            get { return _model.ADR_StreetNo; }
            set
            {
                if (_model.ADR_StreetNo != value)
                {
                    _model.ADR_StreetNo = value;
                    this.OnPropertyChanged("ADR_StreetNo");
                    DataChanged = true;
                }
            }
        }
        public string ADR_ZipCode
        {
            get { return _model.ADR_ZipCode; }
            set
            {
                if (_model.ADR_ZipCode != value)
                {
                    _model.ADR_ZipCode = value;
                    this.OnPropertyChanged("ADR_ZipCode");
                    DataChanged = true;
                }
            }
        }
        public string ADR_City
        {
            get { return _model.ADR_City; }
            set
            {
                if (_model.ADR_City != value)
                {
                    _model.ADR_City = value;
                    this.OnPropertyChanged("ADR_City");
                    DataChanged = true;
                }
            }
        }
        public string ADR_State
        {
            get { return _model.ADR_State; }
            set
            {
                if (_model.ADR_State != value)
                {
                    _model.ADR_State = value;
                    this.OnPropertyChanged("ADR_State");
                    DataChanged = true;
                }
            }
        }
        public string ADR_EntreCode
        {
            get { return _model.ADR_EntreCode; }
            set
            {
                if (_model.ADR_EntreCode != value)
                {
                    _model.ADR_EntreCode = value;
                    this.OnPropertyChanged("ADR_EntreCode");
                    DataChanged = true;
                }
            }
        }
        public string ADR_Phone
        {
            get { return _model.ADR_Phone; }
            set
            {
                if (_model.ADR_Phone != value)
                {
                    _model.ADR_Phone = value;
                    this.OnPropertyChanged("ADR_Phone");
                    DataChanged = true;
                }
            }
        }
        public string ADR_Fax
        {
            get { return _model.ADR_Fax; }
            set
            {
                if (_model.ADR_Fax != value)
                {
                    _model.ADR_Fax = value;
                    this.OnPropertyChanged("ADR_Fax");
                    DataChanged = true;
                }
            }
        }
        public string ADR_EmailAddress
        {
            get { return _model.ADR_EmailAddress; }
            set
            {
                if (_model.ADR_EmailAddress != value)
                {
                    _model.ADR_EmailAddress = value;
                    this.OnPropertyChanged("ADR_EmailAddress");
                    DataChanged = true;
                }
            }
        }
        public string ADR_Info
        {
            get { return _model.ADR_Info; }
            set
            {
                if (_model.ADR_Info != value)
                {
                    _model.ADR_Info = value;
                    this.OnPropertyChanged("ADR_Info");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Nullable comparison: going from null to 0 counts as a change, while equal values do not.
        /// </summary>
        public decimal? ADR_Longitude
        {
            get { return _model.ADR_Longitude; }
            set
            {
                if (_model.ADR_Longitude != value)
                {
                    _model.ADR_Longitude = value;
                    this.OnPropertyChanged("ADR_Longitude");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Same nullable rule as ADR_Longitude; the two coordinates are set independently.
        /// </summary>
        public decimal? ADR_Latitude
        {
            get { return _model.ADR_Latitude; }
            set
            {
                if (_model.ADR_Latitude != value)
                {
                    _model.ADR_Latitude = value;
                    this.OnPropertyChanged("ADR_Latitude");
                    DataChanged = true;
                }
            }
        }
        public int ADR_Order
        {
            get { return _model.ADR_Order; }
            set
            {
                if (_model.ADR_Order != value)
                {
                    _model.ADR_Order = value;
                    this.OnPropertyChanged("ADR_Order");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Null is a distinct value here, so going from 0 to null raises a notification and sets
        /// DataChanged.
        /// </summary>
        public int? ADR_CalculatedServiceTimeFirstStopSeconds
        {
            get { return _model.ADR_CalculatedServiceTimeFirstStopSeconds; }
            set
            {
                if (_model.ADR_CalculatedServiceTimeFirstStopSeconds != value)
                {
                    _model.ADR_CalculatedServiceTimeFirstStopSeconds = value;
                    this.OnPropertyChanged("ADR_CalculatedServiceTimeFirstStopSeconds");
                    DataChanged = true;
                }
            }
        }
        public int? ADR_CalculatedServiceTimeAdditionalStopSeconds
        {
            get { return _model.ADR_CalculatedServiceTimeAdditionalStopSeconds; }
            set
            {
                if (_model.ADR_CalculatedServiceTimeAdditionalStopSeconds != value)
                {
                    _model.ADR_CalculatedServiceTimeAdditionalStopSeconds = value;
                    this.OnPropertyChanged("ADR_CalculatedServiceTimeAdditionalStopSeconds");
                    DataChanged = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Computed on each read, and no notification for it is raised in this class when
        /// ADR_Street or ADR_StreetNo changes. For example, "Main" and "5" give "Main 5", and two
        /// nulls give a single space.
        /// </summary>
        public string StreetAndStreetNumber
        {
            get => ADR_Street + " " + ADR_StreetNo;
        }

        /// <summary>
        /// Copies every field through the setters, so only fields that differ raise notifications,
        /// set DataChanged and re-run lookups. OFF_Id is copied first, so the later id setters
        /// resolve against the new value.
        /// </summary>
        public void UpdateData(Address model)
        {
            OFF_Id = model.OFF_Id;
            ADR_Id = model.ADR_Id;
            ADR_DEL_Id = model.ADR_DEL_Id;
            ADR_COU_Id = model.ADR_COU_Id;
            // Changing the geo zone id here also re-derives ZoneDirectionCode through the GeoZone
            // setter.
            ADR_GZO_Id = model.ADR_GZO_Id;
            // Customer resolution reads the dispatch view model, not the cache.
            ADR_CUS_Id = model.ADR_CUS_Id;
            ADR_HUB_Id = model.ADR_HUB_Id;
            ADR_APA_Id = model.ADR_APA_Id;
            ADR_AddrLine1 = model.ADR_AddrLine1;
            ADR_AddrLine2 = model.ADR_AddrLine2;
            ADR_AddrLine3 = model.ADR_AddrLine3;
            ADR_Company = model.ADR_Company;
            ADR_Street = model.ADR_Street;
            ADR_StreetNo = model.ADR_StreetNo;
            ADR_ZipCode = model.ADR_ZipCode;
            ADR_City = model.ADR_City;
            ADR_State = model.ADR_State;
            ADR_EntreCode = model.ADR_EntreCode;
            ADR_Phone = model.ADR_Phone;
            ADR_Fax = model.ADR_Fax;
            ADR_EmailAddress = model.ADR_EmailAddress;
            ADR_Longitude = model.ADR_Longitude;
            ADR_Latitude = model.ADR_Latitude;
            ADR_Order = model.ADR_Order;
            ADR_Info = model.ADR_Info;
            ADR_CalculatedServiceTimeFirstStopSeconds = model.ADR_CalculatedServiceTimeFirstStopSeconds;
            ADR_CalculatedServiceTimeAdditionalStopSeconds = model.ADR_CalculatedServiceTimeAdditionalStopSeconds;
        }
        /// <summary>
        /// Builds a display block with one line per part, each line ending in a newline.
        /// </summary>
        public string AddressString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Written unconditionally, so an empty or null first line still produces a leading
                // blank line.
                sb.AppendLine(this.ADR_AddrLine1);
                if (!string.IsNullOrWhiteSpace(this.ADR_AddrLine2))
                    sb.AppendLine(this.ADR_AddrLine2);
                if (!string.IsNullOrWhiteSpace(this.ADR_AddrLine3))
                    sb.AppendLine(this.ADR_AddrLine3);
                // The pair is joined with a space before the check, so it is skipped only when
                // both parts are empty or whitespace; for example, Street "Main" with a null
                // number still writes "Main ".
                if (!string.IsNullOrWhiteSpace(this.ADR_Street + " " + this.ADR_StreetNo))
                    sb.AppendLine(this.ADR_Street + " " + this.ADR_StreetNo);
                // Same rule: ZipCode "1234" and City "Town" give "1234 Town", and the line is
                // skipped when both are empty.
                if (!string.IsNullOrWhiteSpace(this.ADR_ZipCode + " " + this.ADR_City))
                    sb.AppendLine(this.ADR_ZipCode + " " + this.ADR_City);
                // Phone and EntreCode share one line under the same joined check.
                if (!string.IsNullOrWhiteSpace(this.ADR_Phone + " " + this.ADR_EntreCode))
                    sb.AppendLine(this.ADR_Phone + " " + this.ADR_EntreCode);
                if (!string.IsNullOrWhiteSpace(this.ADR_Info))
                    sb.AppendLine(this.ADR_Info);
                // The result ends with a line break after the last part written.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Held only on this wrapper, not in the record, and set without a notification.
        /// </summary>
        public int GridRow { get; set; }

        /// <summary>
        /// Resets the five related references to null, each notifying if it held a value, and then
        /// drops the record; Customer and the shipments are left as they are.
        /// </summary>
        public void Clear()
        {
            Country = null;
            GeoZone = null;
            ZoneDirectionCode = null;
            Hub = null;
            AddressPositionAccuracy = null;
            _model = null;
        }
    }
}
