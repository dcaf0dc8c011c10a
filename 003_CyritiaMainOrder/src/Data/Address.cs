/*
 * Wraps one stop of a delivery order as a view-model over a Model.Order.Address record. Most
 * setters write the wrapped _model, set DataChanged, raise the recalculation flags the change
 * affects and fire change events for dependent properties. Dates, times and time types are not
 * stored here; they are read from and written to the ShipmentFrom or ShipmentTo shipment at this
 * stop, with ShipmentFrom preferred. Load, Copy, the Load* methods and Clear fill fields and then
 * reset ADR_ManualEdit, because nearly every setter turns it on. Income, cost and sharing factors
 * are split over the resource crediting units, and the Save methods write through the injected
 * data sources.
 */
using Microsoft.Maui.Graphics;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using DEL = Cyritia.Main.Order.Data.Delivery;
using DIS = Cyritia.Main.Model.Tables.DIS_DeliveryInvoiceStatus;
using PIT = Cyritia.Main.Order.Data.PriceItem;
using Tables = Cyritia.Main.Model.Tables;
using Country = Cyritia.Main.Common.CacheItems.SelectableItems.Country;
using GeoZone = Cyritia.Main.Common.CacheItems.SelectableItems.GeoZone;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using PriceServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceType;
using PriceZone = Cyritia.Main.Common.CacheItems.SelectableItems.PriceZone;
using Customer = Cyritia.Main.Common.CacheItems.DataItems.Customer;
using CustomerOpeningHours = Cyritia.Main.Common.CacheItems.DataItems.CustomerOpeningHours;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Only the properties marked DataMember (street, number, zip code, city, coordinates and the
    /// cache-derived names) take part in DataContract serialization. That is why the name
    /// properties further down carry empty private setters.
    /// </summary>
    [DataContract]
    [DebuggerDisplay("OFF_Id: {OFF_Id}, XXX_Id: {XXX_Id}, DataChanged: {DataChanged}, ADR:{Header}")]
    [ClassAccess(Cyritia.Main.Model.Tables.AOB_AccessObject.Order_Address)]
    public class Address : OrderDataItem<Cyritia.Main.Model.Order.Address>, IComparable, IComparable<Address>
    {
        /// <summary>
        /// Factories and data sources come from the constructor and never change afterwards. The
        /// list factories build the owned child collections: the resource crediting units, the
        /// locks, the connections and the lazily loaded hub and country lists.
        /// </summary>
        protected readonly IResourceCreditingUnitListFactory _resourceCreditingUnitListFactory;
        protected readonly IAddressFactory _dataAddressFactory;
        protected readonly IListBaseFactory _listBaseFactory;
        protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory _implementationV2FilteredListFactory;
        protected readonly IResourceCreditingUnitFactory _resourceCreditingUnitFactory;
        protected readonly AutoComplete.IAutoCompleteProviderAddressFactory _autoCompleteProviderAddressFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        /// <summary>
        /// Shared lookup cache for offices, countries, customers, hubs and zones. Many getters go
        /// to it on every read instead of keeping their own copy.
        /// </summary>
        protected readonly ICache _cache;
        protected readonly Server.Interfaces.Orders.IOrderDataStructure _orderDataStructureDataSource;
        protected readonly Server.Interfaces.Addresses.IAddress _addressDataSource;

        /// <summary>
        /// This constructor assigns every dependency and then always throws. An instance can only
        /// be completed through the overload that takes a parent Delivery.
        /// </summary>
        public Address(
            IResourceCreditingUnitListFactory resourceCreditingUnitListFactory,
            IAddressFactory dataAddressFactory
            , IListBaseFactory listBaseFactory,
            Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory
            , IResourceCreditingUnitFactory resourceCreditingUnitFactory
            , AutoComplete.IAutoCompleteProviderAddressFactory autoCompleteProviderAddressFactory
            , IObservableCollectionExFactory observableCollectionExFactory
            , Server.Interfaces.Addresses.IAddress addressDataSource
            , ICyritiaLogger cyritiaLogger
            , ICache cache
            , Server.Interfaces.Orders.IOrderDataStructure orderDataStructureDataSource
            ) :
            base(cyritiaLogger, null)
        {
            _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            _dataAddressFactory = dataAddressFactory;
            _listBaseFactory = listBaseFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _autoCompleteProviderAddressFactory = autoCompleteProviderAddressFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _addressDataSource = addressDataSource;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// Real constructor. It builds the owned lists, attaches the shipments and, when a model is
        /// given, loads it. The shipments are assigned through their setters, so each assignment
        /// runs UpdateActive. Load runs only after the shipments are attached, so the derived
        /// values computed while loading can already see them.
        /// </summary>
        public Address(IResourceCreditingUnitListFactory resourceCreditingUnitListFactory,
            IAddressFactory dataAddressFactory
            , IListBaseFactory listBaseFactory,
            Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory
            , IResourceCreditingUnitFactory resourceCreditingUnitFactory
            , AutoComplete.IAutoCompleteProviderAddressFactory autoCompleteProviderAddressFactory
            , IObservableCollectionExFactory observableCollectionExFactory
            , Server.Interfaces.Addresses.IAddress addressDataSource
            , ICyritiaLogger cyritiaLogger
            , ICache cache
            , Server.Interfaces.Orders.IOrderDataStructure orderDataStructureDataSource
            , Delivery parent, Shipment shipmentFrom = null, Shipment shipmentTo = null,
            Cyritia.Main.Model.Order.Address model = null)
            : base(cyritiaLogger, parent)
        {
            _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            _dataAddressFactory = dataAddressFactory;
            _listBaseFactory = listBaseFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _autoCompleteProviderAddressFactory = autoCompleteProviderAddressFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _addressDataSource = addressDataSource;
            _cache = cache;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            // tmpGuid is a fresh identity for each in-memory instance. ResourceCreditingUnits and
            // _locks are created with this address as their owner, before Load, because the office
            // action run during Load walks ResourceCreditingUnits.
            tmpGuid = Guid.NewGuid();
            ResourceCreditingUnits = _resourceCreditingUnitListFactory.Create(this);
            _locks = _listBaseFactory.Create<Lock>(this, null, false, false, false, false);
            ShipmentFrom = shipmentFrom;
            ShipmentTo = shipmentTo;

            // With no model, Load does not run here. The _model used by every property is then
            // whatever the base class supplies, and derived values such as ADF_Id keep their
            // defaults until a model is loaded.
            if (model != null)
            {
                Load(model);
            }

            // Reading Connections creates the collection here, so it exists for the object's whole
            // life. Dispose depends on that when it unsubscribes.
            Connections.CollectionChanged += Connections_CollectionChanged;
        }

        /// <summary>
        /// Reacts only to additions. Each ConsignmentAddress added to Connections is checked by the
        /// delivery for a valid position relative to this address and is marked changed so it gets
        /// saved. Removals and resets carry no NewItems and return at once.
        /// </summary>
        private void Connections_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null || e.NewItems.Count == 0)
            {
                return;
            }

            foreach (var item in e.NewItems)
            {
                var coAdr = item as ConsignmentAddress;
                if (coAdr != null)
                {
                    Delivery.CheckConnectionOrder(coAdr, this);
                    coAdr.DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Non-generic comparison. Any object that is not an Address, including null, compares as
        /// equal (0), so mixed lists keep such items in place relative to addresses.
        /// </summary>
        public int CompareTo(object o)
        {
            var a = o as Address;

            if (a != null)
            {
                return this.CompareTo(a);
            }

            return 0;
        }

        /// <summary>
        /// Sorts by stop order first and uses ADR_Id only to break ties. Example: orders 1 and 3
        /// give 1 - 3 = -2, so this address sorts first. With equal orders and ids 10 and 7 the
        /// result is 3, so this one sorts after. Unlike the object overload, this one dereferences
        /// adr without a null check.
        /// </summary>
        public int CompareTo(Address adr)
        {
            if (Order == adr.Order)
            {
                return ADR_Id - adr.ADR_Id;
            }

            return (Order - adr.Order);
        }

        /// <summary>
        /// Creates a new address under the target delivery through the factory, then fills it with
        /// the static Copy. The copy is never attached to this address's shipments;
        /// SetShipmentReferences does that separately.
        /// </summary>
        public Address Copy(Delivery target, CopyMode mode, bool userDataOnly = false)
        {
            var adr = _dataAddressFactory.Create(target);

            Address.Copy(this, adr, mode, userDataOnly);

            return adr;
        }

        /// <summary>
        /// Copies x into y field by field. mode decides whether the ids are kept (Exact) or zeroed
        /// so y saves as a new row. userDataOnly leaves out the ids, office, type and crediting
        /// units and copies only the visible address data.
        /// </summary>
        public static void Copy(Address x, Address y, CopyMode mode, bool userDataOnly = false)
        {
            bool keepInfo = true;

            // ADR_Info is copied unless x is the delivery's start or end address and the delivery
            // setting, or the office default when that setting is null, says not to keep it. When
            // x is both start and end, the receiver rule is checked last and wins.
            if (x == x.Delivery?.StartAddress)
            {
                keepInfo = x.Delivery.Settings.KeepSendersInfo ?? x.Office.OFF_KeepSendersInfo;
            }
            if (x == x.Delivery?.EndAddress)
            {
                keepInfo = x.Delivery.Settings.KeepReceiversInfo ?? x.Office.OFF_KeepReceiversInfo;
            }
            // NoActions stops the id actions triggered by the setters below from running rule
            // checks and recalculating the sharing factor while y is only half filled.
            y.NoActions = true;

            if (!userDataOnly)
            {
                // Exact keeps the database ids so y stands for the same stored row. Any other mode
                // zeroes ADR_Id and ADR_DEL_Id, so saving y inserts a new address for its own
                // delivery.
                if (mode == CopyMode.Exact)
                {
                    y.ADR_Id = x.ADR_Id;
                    y.ADR_DEL_Id = x.ADR_DEL_Id;
                }
                else
                {
                    y.ADR_Id = 0;
                    y.ADR_DEL_Id = 0;
                }

                y.OFF_Id = x.OFF_Id;
                y.ADR_ADT_Id = x.ADR_ADT_Id;
            }

            // These assignments go through the public setters, so each one raises change events
            // and flags, and sets ADR_ManualEdit on y. ADR_CUS_Id and ADR_HUB_Id run their actions
            // as they are set, and CustomerCode is copied after them so x's code overrides what
            // those actions derive.
            y.ADR_COU_Id = x.ADR_COU_Id;
            y.ADR_GZO_Id = x.ADR_GZO_Id;
            y.ADR_CUS_Id = x.ADR_CUS_Id;
            y.ADR_HUB_Id = x.ADR_HUB_Id;
            y.ADR_APA_Id = x.ADR_APA_Id;
            y.ADR_Order = x.ADR_Order;
            y.ADR_AddrLine1 = x.ADR_AddrLine1;
            y.ADR_AddrLine2 = x.ADR_AddrLine2;
            y.ADR_AddrLine3 = x.ADR_AddrLine3;
            y.ADR_Company = x.ADR_Company;
            y.ADR_Street = x.ADR_Street;
            y.ADR_StreetNo = x.ADR_StreetNo;
            y.ADR_ZipCode = x.ADR_ZipCode;
            y.ADR_City = x.ADR_City;
            y.ADR_State = x.ADR_State;
            y.ADR_EntreCode = x.ADR_EntreCode;
            y.ADR_Phone = x.ADR_Phone;
            y.ADR_Fax = x.ADR_Fax;
            y.ADR_EmailAddress = x.ADR_EmailAddress;

            if (keepInfo)
                y.ADR_Info = x.ADR_Info;

            y.ADR_Longitude = x.ADR_Longitude;
            y.ADR_Latitude = x.ADR_Latitude;
            y.CustomerCode = x.CustomerCode;
            y.ADR_CustomerVisible = x.ADR_CustomerVisible;
            y.ADR_TimeMinutes = x.ADR_TimeMinutes;
            y.ADR_CustomerTimeMinutes = x.ADR_CustomerTimeMinutes;
            y.ADR_CalculatedTimeMinutes = x.ADR_CalculatedTimeMinutes;
            y.ADR_CalculatedCustomerTimeMinutes = x.ADR_CalculatedCustomerTimeMinutes;
            y.ADR_ServiceTimeFirstStopSeconds = x.ADR_ServiceTimeFirstStopSeconds;
            y.ADR_CalculatedServiceTimeFirstStopSeconds = x.ADR_CalculatedServiceTimeFirstStopSeconds;
            y.ADR_ServiceTimeAdditionalStopSeconds = x.ADR_ServiceTimeAdditionalStopSeconds;
            y.ADR_CalculatedServiceTimeAdditionalStopSeconds = x.ADR_CalculatedServiceTimeAdditionalStopSeconds;

            // A consignment copy starts with no sharing factor and no manual resource price, so
            // both are worked out again for the new context. The address type is copied even when
            // userDataOnly is set, and ZoneDataChanged is cleared so that copying the zip code and
            // city does not ask for a zone lookup.
            if (mode == CopyMode.Consignment)
            {
                y.ADR_SharingFactor = null;
                y.ADR_ManualResourcePrice = null;
                y.ADR_ADT_Id = x.ADR_ADT_Id;
                y.ZoneDataChanged = false;
            }
            else
            {
                y.ADR_SharingFactor = x.ADR_SharingFactor;
                y.ADR_ManualResourcePrice = x.ADR_ManualResourcePrice;
            }

            // Every setter above has turned ADR_ManualEdit on, so it is cleared once the data is
            // in. The copy therefore counts as not edited by hand.
            y.ADR_ManualEdit = false;
            y.NoActions = false; // Must be set before ResourceCreditingUnits copy

            // Crediting units are copied only in full copies. A unit whose RCU_RCT_Id is 2 is
            // copied only in Exact mode. Each copy is made against y's delivery and added with the
            // second argument false.
            if (!userDataOnly)
            {
                for (int n = 0; n < x.ResourceCreditingUnits.Count; n++)
                {
                    if (x.ResourceCreditingUnits[n].RCU_RCT_Id != 2 || mode == CopyMode.Exact)
                    {
                        y.ResourceCreditingUnits.Add(x.ResourceCreditingUnits[n].Copy(y.Delivery, mode), false);
                    }
                }
            }
        }

        private string _customerCode = "";

        /// <summary>
        /// Customer code typed or derived for this stop. Any change marks the address as edited by
        /// hand. Clearing it to an empty string also drops the customer and hub links.
        /// </summary>
        public string CustomerCode
        {
            get { return _customerCode; }
            set
            {
                if (_customerCode != value)
                {
                    _customerCode = value;
                    ADR_ManualEdit = true;

                    // Setting ADR_CUS_Id and ADR_HUB_Id to 0 runs their actions, which call
                    // UpdateCustomerCode. That writes "" again and stops there, because the value
                    // has not changed.
                    if (_customerCode == "")
                    {
                        ADR_CUS_Id = 0;
                        ADR_HUB_Id = 0;
                    }

                    OnPropertyChanged("CustomerCode");
                }
            }
        }

        /// <summary>
        /// Fills the address with the visit data of a cached customer. Nothing happens if the
        /// customer is not in the cache. manualDataChangedAfterLoad becomes the final
        /// ADR_ManualEdit value, whatever the setters on the way set.
        /// </summary>
        public void LoadCustomerData(int OFF_Id, int CUS_Id, bool manualDataChangedAfterLoad)
        {
            var cus = _cache.Customers.GetSingle(OFF_Id, CUS_Id, true);
            bool HUB_Changed = false;

            if (cus == null)
            {
                return;
            }

            // The hub comparison must happen before ADR_HUB_Id is overwritten a few steps further
            // on. Otherwise the change could no longer be detected.
            if (ADR_HUB_Id != cus.CUS_HUB_Id)
            {
                HUB_Changed = true;
            }

            // ADR_CUS_Id is set before the coordinates. Its action can clear latitude, longitude
            // and accuracy for manual or customer positions, and the customer's coordinates are
            // then written after it.
            ADR_COU_Id = cus.CUS_COU_Id_Visit;
            ADR_CUS_Id = cus.CUS_Id;
            ADR_HUB_Id = cus.CUS_HUB_Id;
            ADR_AddrLine1 = cus.CUS_AddrLine1Visit;
            ADR_AddrLine2 = cus.CUS_AddrLine2Visit;
            ADR_AddrLine3 = cus.CUS_AddrLine3Visit;
            ADR_Info = cus.CUS_InfoVisit;
            ADR_Company = cus.CUS_CompanyVisit;
            ADR_Street = cus.CUS_StreetVisit;
            ADR_StreetNo = cus.CUS_StreetNoVisit;
            ADR_ZipCode = cus.CUS_ZipCodeVisit;
            ADR_City = cus.CUS_CityVisit;
            ADR_State = cus.CUS_StateVisit;
            ADR_EntreCode = cus.CUS_EntreCode;
            ADR_Phone = cus.CUS_Phone1;
            ADR_Fax = cus.CUS_FaxNo;
            ADR_EmailAddress = cus.CUS_EmailAddress;
            CustomerCode = cus.CUS_CustomerCode;

            // Coordinates are taken over only when both the longitude and the latitude are
            // non-zero. The accuracy then becomes Customer. Otherwise the current position and
            // accuracy stay as they are. Longitude is set before latitude because only the
            // latitude setter refreshes the shipment waypoints.
            if (cus.CUS_Longitude.GetValueOrDefault(0) != 0)
            {
                if (cus.CUS_Latitude.GetValueOrDefault(0) != 0)
                {
                    ADR_Longitude = cus.CUS_Longitude;
                    ADR_Latitude = cus.CUS_Latitude;
                    ADR_APA_Id = Cyritia.Main.Model.Tables.APA_AddressPositionAccuracy.Customer;
                }
            }

            // Set last because nearly every assignment above forced ADR_ManualEdit to true.
            ADR_ManualEdit = manualDataChangedAfterLoad;

            // Without a parent delivery the load stops here. With one, a hub change makes the
            // delivery rework its address and shipment data. In web mode the model is also added
            // to the delivery model's address list.
            if (Delivery != null)
            {
                if (HUB_Changed)
                {
                    Delivery.UpdateAddressAndShipmentDataAfterChanges(null);
                }

                if (Delivery.WebMode)
                {
                    Delivery.Model.Addresses.Add(_model);
                }
            }
        }

        /// <summary>
        /// Does anything only when the address belongs to a delivery in web mode. It copies a
        /// stored address, clears ADR_ManualEdit, reacts to a hub change and registers _model in
        /// the delivery model's address list. It copies no coordinates and no fax, and it always
        /// ends up not marked as edited by hand.
        /// </summary>
        public void LoadInternetFrequentAddress(Cyritia.Main.Model.Order.Address address)
        {
            // Special case when using web
            if (Delivery != null && Delivery.WebMode)
            {
                bool HUB_Changed = false;
                if (ADR_HUB_Id != address.ADR_HUB_Id)
                {
                    HUB_Changed = true;
                }

                ADR_COU_Id = address.ADR_COU_Id;
                ADR_CUS_Id = Util.IntegerOrZero(address.ADR_CUS_Id);
                ADR_HUB_Id = Util.IntegerOrZero(address.ADR_HUB_Id);
                ADR_AddrLine1 = address.ADR_AddrLine1;
                ADR_AddrLine2 = address.ADR_AddrLine2;
                ADR_AddrLine3 = address.ADR_AddrLine3;
                ADR_Company = address.ADR_Company;
                ADR_Street = address.ADR_Street;
                ADR_StreetNo = address.ADR_StreetNo;
                ADR_ZipCode = address.ADR_ZipCode;
                ADR_City = address.ADR_City;
                ADR_State = address.ADR_State;
                ADR_EntreCode = address.ADR_EntreCode;
                ADR_Phone = address.ADR_Phone;
                ADR_EmailAddress = address.ADR_EmailAddress;
                ADR_Info = address.ADR_Info;
                ADR_ManualEdit = false;

                if (HUB_Changed)
                {
                    Delivery.UpdateAddressAndShipmentDataAfterChanges(null);
                }

                Delivery.Model.Addresses.Add(_model);
            }
        }

        /// <summary>
        /// Fills the address from a cached customer project. It does nothing if the project is not
        /// in the cache. Unlike LoadCustomerData it leaves hub, info, email, coordinates and
        /// accuracy untouched, and it informs neither the delivery nor the web model.
        /// </summary>
        public void LoadCustomerProjectData(int OFF_Id, int CPR_Id, bool manualDataChangedAfterLoad)
        {
            var cpr = _cache.CustomerProjects.GetSingle(OFF_Id, CPR_Id, true);
            if (cpr == null)
            {
                return;
            }

            ADR_COU_Id = cpr.CPR_COU_Id;
            ADR_CUS_Id = cpr.CPR_CUS_Id;
            ADR_AddrLine1 = cpr.CPR_AddrLine1;
            ADR_AddrLine2 = cpr.CPR_AddrLine2;
            ADR_AddrLine3 = cpr.CPR_AddrLine3;
            ADR_Company = cpr.CPR_Company;
            ADR_Street = cpr.CPR_Street;
            ADR_StreetNo = cpr.CPR_StreetNo;
            ADR_ZipCode = cpr.CPR_ZipCode;
            ADR_City = cpr.CPR_City;
            ADR_State = cpr.CPR_State;
            ADR_EntreCode = cpr.CPR_EntreCode;
            ADR_Phone = cpr.CPR_Phone1;
            ADR_Fax = cpr.CPR_FaxNo;
            ADR_ManualEdit = manualDataChangedAfterLoad;
        }

        /// <summary>
        /// Office setting that decides which shipment time fields the Arrival* and Departure*
        /// properties map to. With no office (OFF_Id 0) it falls back to Latest. Each read looks
        /// the office up in the cache again.
        /// </summary>
        private ACT_AddressChainTimeSetting ACT_Id
        {
            get
            {
                if (OFF_Id == 0)
                {
                    return ACT_AddressChainTimeSetting.Latest;
                }
                else
                {
                    return _cache.Offices.GetSingle(OFF_Id).OFF_ACT_Id;
                }
            }
        }

        /// <summary>
        /// Where address autocomplete searches. History search takes priority over plain address
        /// search, and with neither enabled no source is searched. It reads Delivery without a null
        /// check, so it needs a parent delivery.
        /// </summary>
        public AutoCompleteProviderAddress.SearchDataSources SearchDataSource
        {
            get
            {
                if (Delivery.Settings.AddressHistorySearch)
                {
                    return AutoCompleteProviderAddress.SearchDataSources.All;
                }
                else if (Delivery.Settings.AddressSearch)
                {
                    return AutoCompleteProviderAddress.SearchDataSources.OriginOrDestination;
                }
                else
                {
                    return AutoCompleteProviderAddress.SearchDataSources.None;
                }
            }
        }

        /// <summary>
        /// Each read builds a new autocomplete provider for the current office and this address, so
        /// a provider is never shared or cached between bindings.
        /// </summary>
        public AutoCompleteProviderBase AutoCompleteAddressLine1
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressLine1, this); }
        }

        public AutoCompleteProviderBase AutoCompleteAddressLine2
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressLine2, this); }
        }

        public AutoCompleteProviderBase AutoCompleteAddressLine3
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressLine3, this); }
        }

        public AutoCompleteProviderBase AutoCompleteCompany
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressCompany, this); }
        }

        public AutoCompleteProviderBase AutoCompleteStreet
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressStreet, this); }
        }

        public AutoCompleteProviderBase AutoCompleteZipCode
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressZipCode, this); }
        }

        public AutoCompleteProviderBase AutoCompleteCity
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressCity, this); }
        }

        public AutoCompleteProviderBase AutoCompleteCustomerCode
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressCustomerCode, this); }
        }

        /// <summary>
        /// Customer number search uses the customer code search type, the same provider setup as
        /// AutoCompleteCustomerCode.
        /// </summary>
        public AutoCompleteProviderBase AutoCompleteCustomerNumber
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressCustomerCode, this); }
        }

        public AutoCompleteProviderBase AutoCompletePhone
        {
            get { return _autoCompleteProviderAddressFactory.Create(OFF_Id, AutoCompleteProviderAddress.SearchTypes.AddressPhone, this); }
        }

        /// <summary>
        /// True when the address data differs from what was loaded from a customer, project or
        /// copy. The data setters set it, and the loaders and Copy restore or clear it afterwards.
        /// A real change also marks DataChanged, so it is saved.
        /// </summary>
        public bool ADR_ManualEdit
        {
            get { return _model.ADR_ManualEdit; }
            set
            {
                if (_model.ADR_ManualEdit != value)
                {
                    _model.ADR_ManualEdit = value;
                    DataChanged = true;
                    OnPropertyChanged("ADR_ManualEdit");
                }
            }
        }

        /// <summary>
        /// True only when the shipment that starts here has an open credit. The shipment that ends
        /// here is ignored, unlike IsCreditOpen, which checks both.
        /// </summary>
        public bool IsResourceEnabled
        {
            get
            {
                if (_shipmentFrom != null && _shipmentFrom.IsCreditOpen)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The parent delivery. It is null when there is no parent or the parent is of another
        /// type, so callers outside the constructor path should check for null.
        /// </summary>
        public DEL Delivery
        {
            get
            {
                return Parent as DEL;
            }

            set
            {
                Parent = value;
            }
        }

        private Shipment _shipmentFrom;

        /// <summary>
        /// Shipment that departs from this address. Changing it calls UpdateActive, since IsActive
        /// depends on which shipments are attached.
        /// </summary>
        public Shipment ShipmentFrom
        {
            get
            {
                return _shipmentFrom;
            }

            set
            {
                if (_shipmentFrom != value)
                {
                    _shipmentFrom = value;
                    OnPropertyChanged("ShipmentFrom");
                    UpdateActive();
                }
            }
        }

        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<PriceServiceType> FromAddressServiceTypes
        {
            get
            {
                return ShipmentFrom?.ServiceTypes;
            }
        }

        /// <summary>
        /// Resource pricing service type of the departing shipment. It reads 0 and ignores writes
        /// when there is no ShipmentFrom.
        /// </summary>
        public int FromAddress_SHI_PST_Id_ResourcePricing
        {
            get
            {
                return ShipmentFrom?.SHI_PST_Id_ResourcePricing ?? 0;
            }
            set
            {
                if (ShipmentFrom != null)
                {
                    ShipmentFrom.SHI_PST_Id_ResourcePricing = value;
                }
            }
        }

        private Shipment _shipmentTo;

        public Shipment ShipmentTo
        {
            get
            {
                return _shipmentTo;
            }

            set
            {
                if (_shipmentTo != value)
                {
                    _shipmentTo = value;
                    OnPropertyChanged("ShipmentTo");
                    UpdateActive();
                }
            }
        }

        /// <summary>
        /// True when either attached shipment has an open credit. Missing shipments count as not
        /// open.
        /// </summary>
        public bool IsCreditOpen
        {
            get
            {
                return (ShipmentFrom != null && ShipmentFrom.IsCreditOpen) || (ShipmentTo != null && ShipmentTo.IsCreditOpen);
            }
        }

        /// <summary>
        /// Generic id used by the base class. It is the same value as ADR_Id.
        /// </summary>
        public override int XXX_Id
        {
            get { return ADR_Id; }

            set { ADR_Id = value; }
        }

        /// <summary>
        /// Changing the office also moves every crediting unit to the new office. The Office
        /// property is announced as well because it is looked up from OFF_Id.
        /// </summary>
        public override int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("OFF_Id");
                    OnPropertyChanged("Office");
                    OFF_Id_Action(false);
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
                    DataChanged = true;
                    OnPropertyChanged("ADR_Id");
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
                    DataChanged = true;
                    OnPropertyChanged("ADR_DEL_Id");
                }
            }
        }

        /// <summary>
        /// Stored as int in the model and exposed as the ADT enum. A change also announces
        /// IsSender, IsReceiver, IsIntermediate and AddressType, which are all derived from it.
        /// </summary>
        public Tables.ADT_AddressType ADR_ADT_Id
        {
            get { return (Tables.ADT_AddressType)_model.ADR_ADT_Id; }
            set
            {
                if (_model.ADR_ADT_Id != (int)value)
                {
                    _model.ADR_ADT_Id = (int)value;
                    DataChanged = true;
                    OnPropertyChanged("ADR_ADT_Id");
                    OnPropertyChanged("AddressType");
                    OnPropertyChanged("IsSender");
                    OnPropertyChanged("IsReceiver");
                    OnPropertyChanged("IsIntermediate");
                }
            }
        }

        public bool IsSender
        {
            get
            {
                return ADR_ADT_Id == Tables.ADT_AddressType.Sender;
            }
        }

        public bool IsReceiver
        {
            get
            {
                return ADR_ADT_Id == Tables.ADT_AddressType.Receiver;
            }
        }

        public bool IsIntermediate
        {
            get
            {
                return ADR_ADT_Id == Tables.ADT_AddressType.Intermediate;
            }
        }

        /// <summary>
        /// A country change affects dispatch, trail, position accuracy, zone and price, so it
        /// raises each of those flags. Its action then sets ADF_Id, the address format, from the
        /// new country.
        /// </summary>
        public int ADR_COU_Id
        {
            get { return _model.ADR_COU_Id; }
            set
            {
                if (_model.ADR_COU_Id != value)
                {
                    _model.ADR_COU_Id = value;
                    DataChanged = true;
                    AutoDispatchDataChanged = true;
                    AutoTrailDataChanged = true;
                    ADR_ManualEdit = true;
                    PositionAccuracyDataChanged = true;
                    ZoneDataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged("ADR_COU_Id");
                    OnPropertyChanged("COU_Name");
                    OnPropertyChanged("Country");
                    ADR_COU_Id_Action(false);
                }
            }
        }

        /// <summary>
        /// A geo zone change clears the cached price zone through its action so ADR_PZO_Id is
        /// looked up again. It also flags price and time suggestion work.
        /// </summary>
        public int ADR_GZO_Id
        {
            get { return _model.ADR_GZO_Id; }
            set
            {
                if (_model.ADR_GZO_Id != value)
                {
                    _model.ADR_GZO_Id = value;
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    PriceDataChanged = true;
                    OnPropertyChanged("ADR_GZO_Id");
                    OnPropertyChanged("GZO_Name");
                    OnPropertyChanged("GeoZone");
                    ADR_GZO_Id_Action(false);
                    TimeSuggestionDataChanged = true;
                }
            }
        }

        /// <summary>
        /// Changing the customer raises the customer-derived name properties and runs
        /// ADR_CUS_Id_Action. That action refreshes CustomerCode and, outside loading, may clear
        /// the position, load opening hours and run the delivery rules.
        /// </summary>
        public int ADR_CUS_Id
        {
            get { return _model.ADR_CUS_Id; }
            set
            {
                if (_model.ADR_CUS_Id != value)
                {
                    _model.ADR_CUS_Id = value;
                    DataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged("ADR_CUS_Id");
                    OnPropertyChanged("CUS_CustomerCode");
                    OnPropertyChanged("CUS_CustomerNumber");
                    OnPropertyChanged("Customer");
                    ADR_CUS_Id_Action(false);
                }
            }
        }

        /// <summary>
        /// Hub changes feed dispatch, service time, sharing and price, so those flags are raised.
        /// The action refreshes the customer code and shipment type and, outside loading, the
        /// sharing factor and the delivery's terminal list.
        /// </summary>
        public int ADR_HUB_Id
        {
            get { return _model.ADR_HUB_Id; }
            set
            {
                if (_model.ADR_HUB_Id != value)
                {
                    _model.ADR_HUB_Id = value;
                    DataChanged = true;
                    AutoDispatchDataChanged = true;
                    ServiceTimeDataChanged = true;
                    SharingDataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged("ADR_HUB_Id");
                    OnPropertyChanged("HUB_Code");
                    OnPropertyChanged("HUB_Name");
                    OnPropertyChanged("HUB_TAX_Id");
                    OnPropertyChanged("Hub");
                    OnPropertyChanged("Terminal");
                    OnPropertyChanged("AddressLabel");
                    OnPropertyChanged("AddressLabelTooltip");
                    ADR_HUB_Id_Action(false);
                }
            }
        }

        /// <summary>
        /// Accuracy of the stored position. Setting null stores 0 in the model. A change flags
        /// distance and emission work and refreshes the accuracy image, tooltip and lookup.
        /// </summary>
        public APA_AddressPositionAccuracy? ADR_APA_Id
        {
            get { return (Tables.APA_AddressPositionAccuracy)_model.ADR_APA_Id; }
            set
            {
                // A null value is compared as the enum default, so replacing a stored 0 with null
                // is not a change and raises nothing.
                if (_model.ADR_APA_Id != (int)(value ?? default(APA_AddressPositionAccuracy)))
                {
                    if (value.HasValue)
                    {
                        _model.ADR_APA_Id = (int)value.Value;
                    }
                    else
                    {
                        _model.ADR_APA_Id = 0;
                    }
                    DataChanged = true;
                    DistanceDataChanged = true;
                    EmissionEstimateDataChanged = true;
                    EmissionForecastDataChanged = true;
                    OnPropertyChanged("ADR_APA_Id");
                    OnPropertyChanged("AddressPositionAccuracyImage");
                    OnPropertyChanged("AddressPositionAccuracyToolTip");
                    OnPropertyChanged("AddressPositionAccuracy");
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
                    DataChanged = true;
                    OnPropertyChanged("ADR_Order");
                }
            }
        }

        public string ADR_AddrLine1
        {
            get { return _model.ADR_AddrLine1; }
            set
            {
                if (_model.ADR_AddrLine1 != value)
                {
                    _model.ADR_AddrLine1 = value;
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_AddrLine1");
                    OnPropertyChanged("Header");
                    OnPropertyChanged("AddressLabel");
                    OnPropertyChanged("AddressLabelTooltip");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_AddrLine2");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_AddrLine3");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_Company");
                }
            }
        }

        [DataMember]
        public string ADR_Street
        {
            get { return _model.ADR_Street; }
            set
            {
                if (_model.ADR_Street != value)
                {
                    _model.ADR_Street = value;
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    PositionAccuracyDataChanged = true;
                    AutoDispatchDataChanged = true;
                    AutoTrailDataChanged = true;
                    OnPropertyChanged("ADR_Street");
                    OnPropertyChanged("Body");
                }
            }
        }

        [DataMember]
        public string ADR_StreetNo
        {
            get { return _model.ADR_StreetNo; }
            set
            {
                if (_model.ADR_StreetNo != value)
                {
                    _model.ADR_StreetNo = value;
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    PositionAccuracyDataChanged = true;
                    AutoDispatchDataChanged = true;
                    OnPropertyChanged("ADR_StreetNo");
                    OnPropertyChanged("Body");
                }
            }
        }

        /// <summary>
        /// The zip code affects zone, price, distance, emissions and position, so setting it raises
        /// each of those flags and TimeSuggestionDataChanged.
        /// </summary>
        [DataMember]
        public string ADR_ZipCode
        {
            get { return _model.ADR_ZipCode; }
            set
            {
                if (_model.ADR_ZipCode != value)
                {
                    // Spaces are removed before storing, so "123 45" is kept as "12345". The
                    // comparison above uses the raw value, so re-entering the same code with
                    // spaces still counts as a change.
                    _model.ADR_ZipCode = value.Replace(" ", "");
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    AutoDispatchDataChanged = true;
                    AutoTrailDataChanged = true;
                    PriceDataChanged = true;
                    DistanceDataChanged = true;
                    EmissionEstimateDataChanged = true;
                    PositionAccuracyDataChanged = true;
                    ZoneDataChanged = true;
                    OnPropertyChanged("ADR_ZipCode");
                    OnPropertyChanged("Body");
                    TimeSuggestionDataChanged = true;
                }
            }
        }

        [DataMember]
        public string ADR_City
        {
            get { return _model.ADR_City; }
            set
            {
                if (_model.ADR_City != value)
                {
                    _model.ADR_City = value;
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    PriceDataChanged = true;
                    DistanceDataChanged = true;
                    EmissionEstimateDataChanged = true;
                    PositionAccuracyDataChanged = true;
                    ZoneDataChanged = true;
                    AutoDispatchDataChanged = true;
                    AutoTrailDataChanged = true;
                    OnPropertyChanged("ADR_City");
                    OnPropertyChanged("Header");
                    OnPropertyChanged("Body");
                    TimeSuggestionDataChanged = true;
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_State");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_EntreCode");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    NotificationDataChanged = true;
                    OnPropertyChanged("ADR_Phone");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_Fax");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    NotificationDataChanged = true;
                    OnPropertyChanged("ADR_EmailAddress");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_Info");
                }
            }
        }

        /// <summary>
        /// Changing the longitude refreshes the derived position properties and clears the
        /// fallback-search marker. It does not rebuild the shipment waypoints; that happens only
        /// when the latitude is set.
        /// </summary>
        [DataMember]
        public decimal? ADR_Longitude
        {
            get { return _model.ADR_Longitude; }
            set
            {
                if (_model.ADR_Longitude != value)
                {
                    _model.ADR_Longitude = value;
                    DataChanged = true;
                    OnPropertyChanged("ADR_Longitude");
                    OnPropertyChanged("AddressPosition");
                    OnPropertyChanged("Point");
                    OnPropertyChanged("AdjustedPoint");
                    IsCoordinateResultOfFallbackSearch = false;
                }
            }
        }

        /// <summary>
        /// Setters elsewhere assign the longitude first and the latitude second. The waypoint
        /// rebuild at the end of this setter then sees both new coordinates.
        /// </summary>
        [DataMember]
        public decimal? ADR_Latitude
        {
            get { return _model.ADR_Latitude; }
            set
            {
                if (_model.ADR_Latitude != value)
                {
                    _model.ADR_Latitude = value;
                    DataChanged = true;
                    OnPropertyChanged("ADR_Latitude");
                    OnPropertyChanged("AddressPosition");
                    OnPropertyChanged("Point");
                    OnPropertyChanged("AdjustedPoint");
                    IsCoordinateResultOfFallbackSearch = false;

                    // Both attached shipments rebuild their GIS waypoints, since this position may
                    // be the start of one and the end of the other.
                    _shipmentFrom?.CreateOrUpdateGisProviderWaypoints();
                    _shipmentTo?.CreateOrUpdateGisProviderWaypoints();
                }
            }
        }

        public bool ADR_CustomerVisible
        {
            get { return _model.ADR_CustomerVisible; }
            set
            {
                if (_model.ADR_CustomerVisible != value)
                {
                    _model.ADR_CustomerVisible = value;
                    DistanceDataChanged = true;
                    EmissionEstimateDataChanged = true;
                    PriceDataChanged = true;
                    DataChanged = true;
                    OnPropertyChanged("ADR_CustomerVisible");
                }
            }
        }

        /// <summary>
        /// The entered time at the stop, which CalculateTimes copies into
        /// ADR_CalculatedTimeMinutes. It marks duration and price work but not ADR_ManualEdit.
        /// </summary>
        public decimal? ADR_TimeMinutes
        {
            get { return _model.ADR_TimeMinutes; }
            set
            {
                if (ADR_TimeMinutes != value)
                {
                    _model.ADR_TimeMinutes = value;
                    DurationTimeDataChanged = true;
                    PriceDataChanged = true;
                    DataChanged = true;
                    OnPropertyChanged("ADR_TimeMinutes");
                }
            }
        }

        public decimal? ADR_CustomerTimeMinutes
        {
            get { return _model.ADR_CustomerTimeMinutes; }
            set
            {
                if (ADR_CustomerTimeMinutes != value)
                {
                    _model.ADR_CustomerTimeMinutes = value;
                    DurationTimeDataChanged = true;
                    PriceDataChanged = true;
                    DataChanged = true;
                    OnPropertyChanged("ADR_CustomerTimeMinutes");
                }
            }
        }

        public decimal? ADR_CalculatedTimeMinutes
        {
            get { return _model.ADR_CalculatedTimeMinutes; }
            set
            {
                if (ADR_CalculatedTimeMinutes != value)
                {
                    _model.ADR_CalculatedTimeMinutes = value;
                    PriceDataChanged = true;
                    DataChanged = true;
                    OnPropertyChanged("ADR_CalculatedTimeMinutes");
                }
            }
        }

        public decimal? ADR_CalculatedCustomerTimeMinutes
        {
            get { return _model.ADR_CalculatedCustomerTimeMinutes; }
            set
            {
                if (ADR_CalculatedCustomerTimeMinutes != value)
                {
                    _model.ADR_CalculatedCustomerTimeMinutes = value;
                    PriceDataChanged = true;
                    DataChanged = true;
                    OnPropertyChanged("ADR_CalculatedCustomerTimeMinutes");
                    OnPropertyChanged("ADR_CalculatedCustomerTimeHoursAndMinutes");
                }
            }
        }

        /// <summary>
        /// Share of the delivery's pooled cost credited to this address. CalculateIncomeRCU divides
        /// it by the sum of all active sharing factors, and null counts as 0 there.
        /// </summary>
        public decimal? ADR_SharingFactor
        {
            get { return _model.ADR_SharingFactor; }
            set
            {
                if (_model.ADR_SharingFactor != value)
                {
                    _model.ADR_SharingFactor = value;
                    PriceDataChanged = true;
                    DataChanged = true;
                    SharingDataChanged = true;
                    OnPropertyChanged("ADR_SharingFactor");
                }
            }
        }

        public decimal? ADR_ManualResourcePrice
        {
            get { return _model.ADR_ManualResourcePrice; }
            set
            {
                if (_model.ADR_ManualResourcePrice != value)
                {
                    _model.ADR_ManualResourcePrice = value;
                    PriceDataChanged = true;
                    DataChanged = true;
                    OnPropertyChanged("ADR_ManualResourcePrice");
                }
            }
        }

        /// <summary>
        /// Service time entered for the first stop. Unlike the calculated variants it also raises
        /// ServiceTimeDataChanged so the service time is worked out again.
        /// </summary>
        public int? ADR_ServiceTimeFirstStopSeconds
        {
            get { return _model.ADR_ServiceTimeFirstStopSeconds; }
            set
            {
                if (_model.ADR_ServiceTimeFirstStopSeconds != value)
                {
                    _model.ADR_ServiceTimeFirstStopSeconds = value;
                    ServiceTimeDataChanged = true;
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_ServiceTimeFirstStopSeconds");
                }
            }
        }

        /// <summary>
        /// Calculated service time. Writing it sets DataChanged and ADR_ManualEdit but no
        /// recalculation flag, so it does not trigger its own recalculation.
        /// </summary>
        public int? ADR_CalculatedServiceTimeFirstStopSeconds
        {
            get { return _model.ADR_CalculatedServiceTimeFirstStopSeconds; }
            set
            {
                if (_model.ADR_CalculatedServiceTimeFirstStopSeconds != value)
                {
                    _model.ADR_CalculatedServiceTimeFirstStopSeconds = value;
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_CalculatedServiceTimeFirstStopSeconds");
                }
            }
        }

        public int? ADR_ServiceTimeAdditionalStopSeconds
        {
            get { return _model.ADR_ServiceTimeAdditionalStopSeconds; }
            set
            {
                if (_model.ADR_ServiceTimeAdditionalStopSeconds != value)
                {
                    _model.ADR_ServiceTimeAdditionalStopSeconds = value;
                    DataChanged = true;
                    ServiceTimeDataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_ServiceTimeAdditionalStopSeconds");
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
                    DataChanged = true;
                    ADR_ManualEdit = true;
                    OnPropertyChanged("ADR_CalculatedServiceTimeAdditionalStopSeconds");
                }
            }
        }

        /// <summary>
        /// True when either attached shipment is connected to a ferry. A missing shipment counts as
        /// false.
        /// </summary>
        public bool ConnectedToFerry
        {
            get
            {
                return (ShipmentFrom?.ConnectedToFerry ?? false) || (ShipmentTo?.ConnectedToFerry ?? false);
            }
        }

        /// <summary>
        /// Read-only logged service time taken straight from the model. Nothing in this class
        /// writes it.
        /// </summary>
        public int? ADR_LoggedServiceTimeSeconds
        {
            get { return _model.ADR_LoggedServiceTimeSeconds; }
        }

        /// <summary>
        /// An address takes part in resource pricing only when it has a sharing factor and at least
        /// one active crediting unit. CalculateSharingFactor raises a change for it.
        /// </summary>
        public bool AvailableForResourcePricing
        {
            get
            {
                return ADR_SharingFactor.HasValue && ResourceCreditingUnits.ActiveItems.Count > 0;
            }
        }

        /// <summary>
        /// Derives the address format from the country. An unknown country or one not in the cache
        /// gives ADF_AddressFormat.GlobalId.
        /// </summary>
        private void ADR_COU_Id_Action(bool load)
        {
            ADF_Id = _cache.Countries.GetSingle(OFF_Id, _model.ADR_COU_Id, true)?.COU_ADF_Id ?? ADF_AddressFormat.GlobalId;
        }

        /// <summary>
        /// Drops the cached price zone. The ADR_PZO_Id getter then looks it up again for the new
        /// geo zone the next time it is read.
        /// </summary>
        private void ADR_GZO_Id_Action(bool load)
        {
            ADR_PZO_Id = null;
        }

        /// <summary>
        /// load is true only when called from Load. In that case only the customer code is
        /// refreshed, with no position clearing, opening hours or rule checks.
        /// </summary>
        private void ADR_CUS_Id_Action(bool load)
        {
            UpdateCustomerCode();

            if (!load)
            {
                if (ADR_CUS_Id == 0 && ADR_APA_Id == APA_AddressPositionAccuracy.Customer || ADR_APA_Id == APA_AddressPositionAccuracy.Manual)
                {
                    ADR_Longitude = null;
                    ADR_Latitude = null;
                    ADR_APA_Id = null;
                    PositionAccuracyDataChanged = true;
                }

                // Opening hours load whenever the delivery applies actions. The rule check and
                // notification flag are skipped while NoActions is set, as during Copy.
                if (Delivery != null && Delivery.Settings.ApplyActions)
                {
                    LoadOpeningHours();

                    if (!NoActions)
                    {
                        Delivery.CheckRules(this);
                        NotificationDataChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Always refreshes the customer code and the shipment types. Outside loading it
        /// recalculates sharing, unless NoActions is set, and rebuilds the delivery's shipment and
        /// terminal list. That needs a parent Delivery.
        /// </summary>
        private void ADR_HUB_Id_Action(bool load)
        {
            UpdateCustomerCode();
            UpdateShipmentType();

            if (!load)
            {
                if (!NoActions)
                {
                    CalculateSharingFactor();
                }

                Delivery.UpdateShipmentAndTerminalList();
            }
        }

        /// <summary>
        /// Sets ADR_SharingFactor and the crediting units from the hub. A hub with resource pricing
        /// gets a factor and at least one normal unit. Otherwise the factor is cleared, unsaved
        /// units are removed, saved ones are deactivated, and automatic cost price items are
        /// refreshed for each unit.
        /// </summary>
        internal void CalculateSharingFactor()
        {
            if (Hub != null && Hub.HUB_ResourcePricing)
            {
                // With auto-dispatch points the factor is HUB_SharingPoints × remaining credit
                // part ÷ total points. Example: 10 points × 0.5 ÷ 20 = 0.25. Without points, an
                // existing factor is kept, and only a missing one takes the hub's manual split
                // factor.
                if (AutoDispatchTotalPoints != 0)
                {
                    ADR_SharingFactor = Hub.HUB_SharingPoints * AutoDispatchRemainingCreditPart / AutoDispatchTotalPoints;
                }
                else if (ADR_SharingFactor == null)
                {
                    ADR_SharingFactor = Hub.HUB_ManualSplitSharingFactor;
                }

                // With no normal unit, an inactive, undeleted unit of type 1 is reused if there is
                // one. Only otherwise is a new unit created and added. This stops repeated hub
                // changes from piling up units.
                if (ResourceCreditingUnits.NormalItems.Count == 0)
                {
                    ResourceCreditingUnit rcu = ResourceCreditingUnits.FirstOrDefault(r => r.RCU_RCT_Id == 1 && !r.RCU_Active && r.Delete == false);
                    if (rcu == null)
                    {
                        rcu = _resourceCreditingUnitFactory.Create(Delivery);
                        ResourceCreditingUnits.Add(rcu, false);
                    }

                    rcu.OFF_Id = OFF_Id;
                    rcu.RCU_RCS_Id = 2;
                    rcu.RCU_RCT_Id = 1;
                    rcu.RCU_CreditPart = (decimal)1.0;
                    rcu.RCU_Active = true;
                    rcu.Delete = false;
                    rcu.Address = this;
                    rcu.RCU_ADR_Id = ADR_Id;

                    // The resource is set from the hub only when the hub has a non-zero
                    // HUB_SCO_Id. The other ids are passed as 0.
                    if (Hub.HUB_SCO_Id != 0)
                    {
                        rcu.SetResource(OFF_Id, default(int), default(int), Hub.HUB_SCO_Id, default(int));
                    }
                }
            }
            else
            {
                ADR_SharingFactor = default(decimal?);

                // The loop walks backwards because Delete(n) removes by index. A forward loop
                // would skip the entry that slides into the deleted slot.
                for (int n = ResourceCreditingUnits.Count - 1; n >= 0; n--)
                {
                    var rcuNew = ResourceCreditingUnits[n];
                    if (rcuNew.RCU_Id == 0)
                    {
                        ResourceCreditingUnits.Delete(n);
                    }
                    else if (rcuNew.RCU_Active)
                    {
                        rcuNew.RCU_Active = false;
                    }

                    // Runs for every unit, including the one just deleted by index, so the
                    // delivery can drop the automatic cost price item tied to it.
                    Delivery.CreateOrRemoveAutomaticCostPriceItem(rcuNew, default, true);
                }
            }

            OnPropertyChanged("AvailableForResourcePricing");
        }

        /// <summary>
        /// Calculated customer time formatted by Util.MinutesToString. It is announced together
        /// with ADR_CalculatedCustomerTimeMinutes.
        /// </summary>
        public string ADR_CalculatedCustomerTimeHoursAndMinutes
        {
            get
            {
                return Util.MinutesToString(ADR_CalculatedCustomerTimeMinutes);
            }
        }

        /// <summary>
        /// Code of the linked customer, read from the cache on each access. It returns "" when
        /// there is no office or no customer.
        /// </summary>
        public string CUS_CustomerCode
        {
            get
            {
                if (OFF_Id == 0 || ADR_CUS_Id == 0)
                {
                    return "";
                }
                else
                {
                    return _cache.Customers.GetSingle(OFF_Id, ADR_CUS_Id, true).CUS_CustomerCode;
                }
            }
        }

        public string CUS_CustomerNumber
        {
            get
            {
                if (OFF_Id == 0 || ADR_CUS_Id == 0)
                {
                    return "";
                }
                else
                {
                    return _cache.Customers.GetSingle(OFF_Id, ADR_CUS_Id, true).CUS_CustomerNumber;
                }
            }
        }

        /// <summary>
        /// Asks each attached shipment to work out its type again from its addresses. This runs
        /// after a hub change.
        /// </summary>
        private void UpdateShipmentType()
        {
            if (_shipmentFrom != null)
            {
                _shipmentFrom.SetShipmentTypeBasedOnAddresses();
            }

            if (_shipmentTo != null)
            {
                _shipmentTo.SetShipmentTypeBasedOnAddresses();
            }
        }

        /// <summary>
        /// Chooses the displayed code in this order: the customer's code if a customer is set,
        /// otherwise the hub code if a hub is set, otherwise "". Without an office it is always "".
        /// The CustomerCode setter then marks ADR_ManualEdit, which Load restores afterwards.
        /// </summary>
        private void UpdateCustomerCode()
        {
            if (OFF_Id == 0)
            {
                CustomerCode = "";
            }
            else
            {
                if (ADR_CUS_Id != 0)
                {
                    CustomerCode = CUS_CustomerCode;
                }
                else
                {
                    if (ADR_HUB_Id != 0)
                    {
                        CustomerCode = HUB_Code;
                    }
                    else
                    {
                        CustomerCode = "";
                    }
                }
            }
        }

        private int? _ADR_PZO_Id;

        /// <summary>
        /// Price zone for the geo zone, computed lazily. When it is unset and there is a delivery,
        /// the getter asks the price list helper and stores the result through the setter, so
        /// PZO_Name is announced too. If the helper returns null, the lookup repeats on each read.
        /// </summary>
        public int? ADR_PZO_Id
        {
            get
            {
                if (!_ADR_PZO_Id.HasValue && Delivery != null)
                {
                    ADR_PZO_Id = Delivery.PriceListHelper.GetPriceZoneForGeoZone(OFF_Id, ADR_GZO_Id);
                }

                return _ADR_PZO_Id;
            }
            set
            {
                if (_ADR_PZO_Id != value)
                {
                    _ADR_PZO_Id = value;
                    OnPropertyChanged("ADR_PZO_Id");
                    OnPropertyChanged("PZO_Name");
                }
            }
        }

        /// <summary>
        /// Hub name from the cache. It returns "" when the office or hub is 0.
        /// </summary>
        public string HUB_Name
        {
            get
            {
                if (OFF_Id == 0 || ADR_HUB_Id == 0)
                {
                    return "";
                }

                return _cache.Hubs.GetSingle(OFF_Id, ADR_HUB_Id, true).HUB_Name;
            }
        }

        public string HUB_Code
        {
            get
            {
                if (OFF_Id == 0 || ADR_HUB_Id == 0)
                {
                    return "";
                }
                return _cache.Hubs.GetSingle(OFF_Id, ADR_HUB_Id, true).HUB_Code;
            }
        }

        public int HUB_TAX_Id
        {
            get
            {
                if (OFF_Id == 0 || ADR_HUB_Id == 0)
                {
                    return 0;
                }
                return _cache.Hubs.GetSingle(OFF_Id, ADR_HUB_Id, true).HUB_TAX_Id;
            }
        }

        /// <summary>
        /// Tax id of the country, or 0 when no country is set. Unlike the hub getters it does not
        /// require an office.
        /// </summary>
        public int COU_TAX_Id
        {
            get
            {
                if (ADR_COU_Id != 0)
                {
                    return _cache.Countries.GetSingle(OFF_Id, ADR_COU_Id, true).COU_TAX_Id;
                }
                return 0;
            }
        }

        /// <summary>
        /// Country name looked up from the cache on each read, so it follows ADR_COU_Id without
        /// being stored.
        /// </summary>
        [DataMember]
        public string COU_Name
        {
            get { return _cache.Countries.GetName(OFF_Id, ADR_COU_Id); }
            private set { } // Dummy setter needed for serialization
        }

        [DataMember]
        public string GZO_Name
        {
            get { return _cache.GeoZones.GetName(OFF_Id, ADR_GZO_Id); }
            private set { } // Dummy setter needed for serialization
        }

        [DataMember]
        public string PZO_Name
        {
            get { return _cache.PriceZones.GetName(OFF_Id, ADR_PZO_Id ?? 0); }
            private set { } // Dummy setter needed for serialization
        }

        private ADF_AddressFormat _ADF_Id;

        /// <summary>
        /// Address format derived from the country by ADR_COU_Id_Action. Together with ADS_Id it
        /// selects the format elements IsMandatory checks.
        /// </summary>
        public Tables.ADF_AddressFormat ADF_Id
        {
            get { return _ADF_Id; }

            set
            {
                if (_ADF_Id != value)
                {
                    _ADF_Id = value;
                    OnPropertyChanged("ADF_Id");
                }
            }
        }

        /// <summary>
        /// The tuple is ordered latitude first, then longitude.
        /// </summary>
        public Tuple<decimal?, decimal?> AddressPosition
        {
            get
            {
                return new Tuple<decimal?, decimal?>(ADR_Latitude, ADR_Longitude);
            }
        }

        /// <summary>
        /// Address format set for this stop. Sender, consignor and consignee use their own delivery
        /// setting. Every other type, receiver and intermediate included, uses ADS_Id_To. Without a
        /// delivery it is 0.
        /// </summary>
        public int ADS_Id
        {
            get
            {
                if (Delivery == null)
                {
                    return 0;
                }

                if (ADR_ADT_Id == Tables.ADT_AddressType.Sender)
                {
                    return Delivery.ADS_Id_From;
                }

                if (ADR_ADT_Id == Tables.ADT_AddressType.Consignor)
                {
                    return Delivery.ADS_Id_Consignor;
                }

                if (ADR_ADT_Id == Tables.ADT_AddressType.Consignee)
                {
                    return Delivery.ADS_Id_Consignee;
                }

                return Delivery.ADS_Id_To;
            }
        }

        /// <summary>
        /// Drops the accuracy marker only for positions that came from a customer or were placed by
        /// hand. The coordinates stay.
        /// </summary>
        private void ClearAddressManualEditPosition()
        {
            if (HasManualOrCustomerPosition)
            {
                ADR_APA_Id = null;
                PositionAccuracyDataChanged = true;
            }
        }

        public bool HasManualOrCustomerPosition
        {
            get
            {
                return ADR_APA_Id == APA_AddressPositionAccuracy.Customer || ADR_APA_Id == APA_AddressPositionAccuracy.Manual;
            }
        }

        /// <summary>
        /// How shipment time setters tag the time type. Reading prefers ShipmentFrom. Writing sets
        /// both shipments. LoadOpeningHours switches it around each assignment it makes.
        /// </summary>
        public Shipment.ApplyTimeTypeModes ApplyTimeTypeMode
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.ApplyTimeTypeMode;
                }

                if (_shipmentTo != null)
                {
                    return _shipmentTo.ApplyTimeTypeMode;
                }

                return Shipment.ApplyTimeTypeModes.KeepPrevious;
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.ApplyTimeTypeMode = value;
                }

                if (_shipmentTo != null)
                {
                    _shipmentTo.ApplyTimeTypeMode = value;
                }
            }
        }

        /// <summary>
        /// Earliest pickup date when a shipment departs here, else earliest delivery date. The
        /// setter writes only that shipment. Outside an opening hours load it then reloads opening
        /// hours, since the customer's hours depend on the date.
        /// </summary>
        public LocalDate? EarliestDate
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.EarliestPickupDate;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.EarliestDeliveryDate;
                }
                else
                {
                    return null;
                }
            }
            set
            {

                if (_shipmentFrom != null)
                {
                    _shipmentFrom.EarliestPickupDate = value;
                }
                else if (_shipmentTo != null)
                {
                    _shipmentTo.EarliestDeliveryDate = value;
                }

                // The guard stops LoadOpeningHours from re-entering itself when it sets
                // EarliestDate.
                if (_isLoadingOpeningHours)
                {
                    return;
                }

                LoadOpeningHours();
            }
        }

        public LocalDate? LatestDate
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.LatestPickupDate;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.LatestDeliveryDate;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.LatestPickupDate = value;
                }
                else if (_shipmentTo != null)
                {
                    _shipmentTo.LatestDeliveryDate = value;
                }

                if (_isLoadingOpeningHours)
                {
                    return;
                }

                LoadOpeningHours();
            }
        }

        /// <summary>
        /// Unlike the date setters, the time setters do not reload opening hours, since opening
        /// hours are picked by date.
        /// </summary>
        public LocalTime? EarliestTime
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.EarliestPickupTime;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.EarliestDeliveryTime;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.EarliestPickupTime = value;
                }
                else if (_shipmentTo != null)
                {
                    _shipmentTo.EarliestDeliveryTime = value;
                }
            }
        }

        public LocalTime? LatestTime
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.LatestPickupTime;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.LatestDeliveryTime;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.LatestPickupTime = value;
                }
                else if (_shipmentTo != null)
                {
                    _shipmentTo.LatestDeliveryTime = value;
                }
            }
        }

        /// <summary>
        /// Combines EarliestDate with EarliestTime. With no date it is null. The time is added
        /// through AddLocalTime, whose handling of a null time is not shown here.
        /// </summary>
        public DateTime? EarliestDateAndTime
        {
            get
            {
                var tmp = EarliestDate;
                if (!tmp.HasValue)
                {
                    return null;
                }

                return tmp.Value.ToDateTime().AddLocalTime(EarliestTime);
            }
        }

        public DateTime? LatestDateAndTime
        {
            get
            {
                var tmp = LatestDate;
                if (!tmp.HasValue)
                {
                    return null;
                }

                return tmp.Value.ToDateTime().AddLocalTime(LatestTime);
            }
        }

        /// <summary>
        /// Time type of the earliest date, from ShipmentFrom first, then ShipmentTo, and Undef
        /// without a shipment. LoadOpeningHours checks it to decide whether it may overwrite the
        /// date.
        /// </summary>
        public Tables.TTY_TimeType TTY_Id_EarliestDate
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.SHI_TTY_Id_EarliestPickupDate;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.SHI_TTY_Id_EarliestDeliveryDate;
                }
                else
                {
                    return TTY_TimeType.Undef;
                }
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.SHI_TTY_Id_EarliestPickupDate = value;
                }
                else if (_shipmentTo != null)
                {
                    _shipmentTo.SHI_TTY_Id_EarliestDeliveryDate = value;
                }
            }
        }

        public Tables.TTY_TimeType TTY_Id_LatestDate
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.SHI_TTY_Id_LatestPickupDate;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.SHI_TTY_Id_LatestDeliveryDate;
                }
                else
                {
                    return TTY_TimeType.Undef;
                }
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.SHI_TTY_Id_LatestPickupDate = value;
                }
                else if (_shipmentTo != null)
                {
                    _shipmentTo.SHI_TTY_Id_LatestDeliveryDate = value;
                }
            }
        }

        public Tables.TTY_TimeType TTY_Id_EarliestTime
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.SHI_TTY_Id_EarliestPickupTime;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.SHI_TTY_Id_EarliestDeliveryTime;
                }
                else
                {
                    return TTY_TimeType.Undef;
                }
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.SHI_TTY_Id_EarliestPickupTime = value;
                }
                else if (_shipmentTo != null)
                {
                    _shipmentTo.SHI_TTY_Id_EarliestDeliveryTime = value;
                }
            }
        }

        public Tables.TTY_TimeType TTY_Id_LatestTime
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.SHI_TTY_Id_LatestPickupTime;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.SHI_TTY_Id_LatestDeliveryTime;
                }
                else
                {
                    return TTY_TimeType.Undef;
                }
            }
            // Unlike the other time type setters, this one writes both shipments when they differ
            // from the value. It raises a change only when at least one was actually changed.
            set
            {
                bool changed = false;
                if (_shipmentFrom != null && _shipmentFrom.SHI_TTY_Id_LatestPickupTime != value)
                {
                    changed = true;
                    _shipmentFrom.SHI_TTY_Id_LatestPickupTime = value;
                }

                if (_shipmentTo != null && _shipmentTo.SHI_TTY_Id_LatestDeliveryTime != value)
                {
                    changed = true;
                    _shipmentTo.SHI_TTY_Id_LatestDeliveryTime = value;
                }

                if (changed)
                {
                    OnPropertyChanged("TTY_Id_LatestTime");
                }
            }
        }

        /// <summary>
        /// True when the earliest date's time type is ManualEdit. The other three *ManualEdit flags
        /// apply the same test to their own time types.
        /// </summary>
        public bool EarliestDateManualEdit
        {
            get
            {
                return TTY_Id_EarliestDate == TTY_TimeType.ManualEdit;
            }
        }

        public bool EarliestTimeManualEdit
        {
            get
            {
                return TTY_Id_EarliestTime == TTY_TimeType.ManualEdit;
            }
        }

        public bool LatestDateManualEdit
        {
            get
            {
                return TTY_Id_LatestDate == TTY_TimeType.ManualEdit;
            }
        }

        public bool LatestTimeManualEdit
        {
            get
            {
                return TTY_Id_LatestTime == TTY_TimeType.ManualEdit;
            }
        }

        /// <summary>
        /// Display name of the earliest date's time type, taken from the same shipment the TTY_Id
        /// getter uses. It is "" without a shipment.
        /// </summary>
        public string TTY_Name_EarliestDate
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.TTY_Name_EarliestPickupDate;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.TTY_Name_EarliestDeliveryDate;
                }
                else
                {
                    return "";
                }
            }
        }

        public string TTY_Name_LatestDate
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.TTY_Name_LatestPickupDate;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.TTY_Name_LatestDeliveryDate;
                }
                else
                {
                    return "";
                }
            }
        }

        public string TTY_Name_EarliestTime
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.TTY_Name_EarliestPickupTime;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.TTY_Name_EarliestDeliveryTime;
                }
                else
                {
                    return "";
                }
            }
        }

        public string TTY_Name_LatestTime
        {
            get
            {
                if (_shipmentFrom != null)
                {
                    return _shipmentFrom.TTY_Name_LatestPickupTime;
                }
                else if (_shipmentTo != null)
                {
                    return _shipmentTo.TTY_Name_LatestDeliveryTime;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Arrival at this stop under the office's ACT setting. Latest and Earliest read only
        /// ShipmentTo's latest or earliest delivery, so a pure pickup stop has none.
        /// EarliestAndLatest reads the earliest delivery, or the earliest pickup when nothing is
        /// delivered here.
        /// </summary>
        public DateTime? ArrivalDateTime
        {
            get
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo?.SHI_EarliestDeliveryDateTime;
                        }
                        else if (_shipmentFrom != null)
                        {
                            return _shipmentFrom?.SHI_EarliestPickupDateTime;
                        }
                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.SHI_LatestDeliveryDateTime;
                        }
                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.SHI_EarliestDeliveryDateTime;
                        }
                        break;
                }

                return null;
            }
        }

        /// <summary>
        /// Follows the same ACT mapping as ArrivalDateTime, but for the date part only.
        /// </summary>
        public LocalDate? ArrivalDate
        {
            get
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.EarliestDeliveryDate;
                        }
                        else if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.EarliestPickupDate;
                        }
                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:

                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.LatestDeliveryDate;
                        }
                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.EarliestDeliveryDate;
                        }
                        break;
                }

                return null;
            }
            // Under EarliestAndLatest the date is written to both the earliest delivery and the
            // earliest pickup. Latest and Earliest write only the delivering shipment.
            set
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:

                        if (_shipmentTo != null)
                        {
                            _shipmentTo.EarliestDeliveryDate = value;
                        }
                        if (_shipmentFrom != null)
                        {
                            _shipmentFrom.EarliestPickupDate = value;
                        }
                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentTo != null)
                        {
                            _shipmentTo.LatestDeliveryDate = value;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentTo != null)
                        {
                            _shipmentTo.EarliestDeliveryDate = value;
                        }

                        break;
                }
            }
        }

        public LocalTime? ArrivalTime
        {
            get
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.EarliestDeliveryTime;
                        }
                        else if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.EarliestPickupTime;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.LatestDeliveryTime;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.EarliestDeliveryTime;
                        }

                        break;
                }

                return null;
            }
            // Under EarliestAndLatest the time goes to ShipmentTo when there is one, and otherwise
            // to ShipmentFrom.
            set
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:
                        if (_shipmentTo != null)
                        {
                            _shipmentTo.EarliestDeliveryTime = value;
                        }
                        else if (_shipmentFrom != null)
                        {
                            _shipmentFrom.EarliestPickupTime = value;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentTo != null)
                        {
                            _shipmentTo.LatestDeliveryTime = value;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentTo != null)
                        {
                            _shipmentTo.EarliestDeliveryTime = value;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Departure from this stop. Latest and Earliest read ShipmentFrom's latest or earliest
        /// pickup. EarliestAndLatest reads ShipmentTo's latest delivery first and falls back to
        /// ShipmentFrom's latest pickup.
        /// </summary>
        public DateTime? DepartureDateTime
        {
            get
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.SHI_LatestDeliveryDateTime;
                        }
                        else if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.SHI_LatestPickupDateTime;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.SHI_LatestPickupDateTime;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.SHI_EarliestPickupDateTime;
                        }

                        break;
                }

                return null;
            }
        }

        public LocalDate? DepartureDate
        {
            get
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.LatestDeliveryDate;
                        }
                        else if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.LatestPickupDate;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.LatestPickupDate;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.EarliestPickupDate;
                        }

                        break;
                }

                return null;
            }
            // Under EarliestAndLatest the date is written to both shipments. Latest and Earliest
            // write only ShipmentFrom.
            set
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:

                        if (_shipmentTo != null)
                        {
                            _shipmentTo.LatestDeliveryDate = value;
                        }
                        if (_shipmentFrom != null)
                        {
                            _shipmentFrom.LatestPickupDate = value;
                        }
                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentFrom != null)
                        {
                            _shipmentFrom.LatestPickupDate = value;
                        }
                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentFrom != null)
                        {
                            _shipmentFrom.EarliestPickupDate = value;
                        }
                        break;
                }
            }
        }

        public LocalTime? DepartureTime
        {
            get
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:
                        if (_shipmentTo != null)
                        {
                            return _shipmentTo.LatestDeliveryTime;
                        }
                        else if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.LatestPickupTime;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.LatestPickupTime;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentFrom != null)
                        {
                            return _shipmentFrom.EarliestPickupTime;
                        }

                        break;
                }

                return null;
            }
            set
            {
                switch (ACT_Id)
                {
                    case Tables.ACT_AddressChainTimeSetting.EarliestAndLatest:
                        if (_shipmentTo != null)
                        {
                            _shipmentTo.LatestDeliveryTime = value;
                        }
                        if (_shipmentFrom != null)
                        {
                            _shipmentFrom.LatestPickupTime = value;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Latest:
                        if (_shipmentFrom != null)
                        {
                            _shipmentFrom.LatestPickupTime = value;
                        }

                        break;
                    case Tables.ACT_AddressChainTimeSetting.Earliest:
                        if (_shipmentFrom != null)
                        {
                            _shipmentFrom.EarliestPickupTime = value;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Lets a shipment tell this address which of its time fields changed. Pickup and delivery
        /// variants map to the same address properties. Each date or time also refreshes its
        /// combined value and the arrival and departure properties, which read those fields.
        /// </summary>
        public void NotifyTimeFields(Shipment.TimeChangeSource source)
        {
            switch (source)
            {
                case Shipment.TimeChangeSource.EarliestPickupDate:
                case Shipment.TimeChangeSource.EarliestDeliveryDate:
                    OnPropertyChanged("EarliestDateAndTime");
                    OnPropertyChanged("EarliestDate");
                    OnPropertyChanged("ArrivalDateTime");
                    OnPropertyChanged("ArrivalDate");
                    OnPropertyChanged("DepartureDateTime");
                    OnPropertyChanged("DepartureDate");
                    break;

                case Shipment.TimeChangeSource.EarliestPickupTime:
                case Shipment.TimeChangeSource.EarliestDeliveryTime:
                    OnPropertyChanged("EarliestDateAndTime");
                    OnPropertyChanged("EarliestTime");
                    OnPropertyChanged("ArrivalDateTime");
                    OnPropertyChanged("ArrivalTime");
                    OnPropertyChanged("DepartureDateTime");
                    OnPropertyChanged("DepartureTime");
                    break;

                case Shipment.TimeChangeSource.LatestPickupDate:
                case Shipment.TimeChangeSource.LatestDeliveryDate:
                    OnPropertyChanged("LatestDate");
                    OnPropertyChanged("LatestDateAndTime");
                    OnPropertyChanged("ArrivalDateTime");
                    OnPropertyChanged("ArrivalDate");
                    OnPropertyChanged("DepartureDateTime");
                    OnPropertyChanged("DepartureDate");
                    break;

                case Shipment.TimeChangeSource.LatestPickupTime:
                case Shipment.TimeChangeSource.LatestDeliveryTime:
                    OnPropertyChanged("LatestTime");
                    OnPropertyChanged("LatestDateAndTime");
                    OnPropertyChanged("ArrivalDateTime");
                    OnPropertyChanged("ArrivalTime");
                    OnPropertyChanged("DepartureDateTime");
                    OnPropertyChanged("DepartureTime");
                    break;

                case Shipment.TimeChangeSource.TTY_Id_EarliestPickupDate:
                case Shipment.TimeChangeSource.TTY_Id_EarliestDeliveryDate:
                    OnPropertyChanged("TTY_Id_EarliestDate");
                    OnPropertyChanged("TTY_Name_EarliestDate");
                    break;

                case Shipment.TimeChangeSource.TTY_Id_EarliestPickupTime:
                case Shipment.TimeChangeSource.TTY_Id_EarliestDeliveryTime:
                    OnPropertyChanged("TTY_Id_EarliestTime");
                    OnPropertyChanged("TTY_Name_EarliestTime");
                    break;

                case Shipment.TimeChangeSource.TTY_Id_LatestPickupDate:
                case Shipment.TimeChangeSource.TTY_Id_LatestDeliveryDate:
                    OnPropertyChanged("TTY_Id_LatestDate");
                    OnPropertyChanged("TTY_Name_LatestDate");
                    break;

                case Shipment.TimeChangeSource.TTY_Id_LatestPickupTime:
                case Shipment.TimeChangeSource.TTY_Id_LatestDeliveryTime:
                    OnPropertyChanged("TTY_Id_LatestTime");
                    OnPropertyChanged("TTY_Name_LatestTime");
                    break;
            }
        }

        /// <summary>
        /// Marks a position found by a fallback search. It is set from outside and cleared whenever
        /// either coordinate changes. Background shows it.
        /// </summary>
        public bool IsCoordinateResultOfFallbackSearch
        {
            get { return _isCoordinateResultOfFallbackSearch; }
            set
            {
                if (_isCoordinateResultOfFallbackSearch != value)
                {
                    _isCoordinateResultOfFallbackSearch = value;
                    OnPropertyChanged("IsCoordinateResultOfFallbackSearch");
                }
            }
        }

        public static string IsCoordinateResultOfFallbackSearchTooltip
        {
            get
            {
                return TerminologyProvider.GetTerminology("ADR_TTT_CoorindateIsResultOfFallbackSearch");
            }
        }

        /// <summary>
        /// Highlight colour for addresses created by hand or placed by a fallback search. All
        /// others are transparent.
        /// </summary>
        public Color Background
        {
            get
            {
                if (IsManuallyCreated || IsCoordinateResultOfFallbackSearch)
                {
                    return Colors.Tomato;
                }

                return Colors.Transparent;
            }
        }

        /// <summary>
        /// Pass-through to the departing shipment. Without one, writes are dropped, but the change
        /// event still fires.
        /// </summary>
        public decimal? ShipmentFromTimeMinutes
        {
            get
            {
                return _shipmentFrom?.SHI_TimeMinutes;
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.SHI_TimeMinutes = value;
                }

                OnPropertyChanged("ShipmentFromTimeMinutes");
            }
        }

        public decimal? ShipmentFromCustomerTimeMinutes
        {
            get
            {
                return _shipmentFrom?.SHI_CustomerTimeMinutes;
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.SHI_CustomerTimeMinutes = value;
                }

                OnPropertyChanged("ShipmentFromCustomerTimeMinutes");
            }
        }

        public decimal? ShipmentFromDistanceKM
        {
            get
            {
                return _shipmentFrom?.SHI_DistanceKM;
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.SHI_DistanceKM = value;
                }

                OnPropertyChanged("ShipmentFromDistanceKM");
            }
        }

        public decimal? ShipmentFromCustomerDistanceKM
        {
            get
            {
                return _shipmentFrom?.SHI_CustomerDistanceKM;
            }
            set
            {
                if (_shipmentFrom != null)
                {
                    _shipmentFrom.SHI_CustomerDistanceKM = value;
                }

                OnPropertyChanged("ShipmentFromCustomerDistanceKM");
            }
        }

        /// <summary>
        /// Set by SummarizeIncomeAndCost. A change invalidates the delivery's income and cost
        /// summary, as Income and ResourceValue do. Result does not.
        /// </summary>
        public decimal? Cost
        {
            get
            {
                return _cost;
            }
            set
            {
                if (_cost != value)
                {
                    _cost = value;
                    Delivery?.InvalidateIncomeAndCostSummary();
                    OnPropertyChanged("Cost");
                }
            }
        }

        public decimal? Income
        {
            get
            {
                return _income;
            }
            set
            {
                if (_income != value)
                {
                    _income = value;
                    Delivery?.InvalidateIncomeAndCostSummary();
                    OnPropertyChanged("Income");
                }
            }
        }

        /// <summary>
        /// Income minus cost, set by SummarizeIncomeAndCost. Changing it does not invalidate the
        /// delivery summary.
        /// </summary>
        public decimal? Result
        {
            get
            {
                return _result;
            }
            set
            {
                if (_result != value)
                {
                    _result = value;
                    OnPropertyChanged("Result");
                }
            }
        }

        public decimal? ResourceValue
        {
            get
            {
                return _resourceValue;
            }
            set
            {
                if (_resourceValue != value)
                {
                    _resourceValue = value;
                    Delivery?.InvalidateIncomeAndCostSummary();
                    OnPropertyChanged("ResourceValue");
                }
            }
        }

        /// <summary>
        /// Short title "Line1, City" when both are non-blank. Otherwise the two are joined without
        /// a separator, so "Acme" with an empty city gives "Acme".
        /// </summary>
        public string Header
        {
            get
            {
                if (ADR_AddrLine1.Trim().Length > 0 && ADR_City.Trim().Length > 0)
                {
                    return ADR_AddrLine1 + ", " + ADR_City;
                }

                return ADR_AddrLine1 + ADR_City;
            }
        }

        /// <summary>
        /// Two-line street and zip/city block. Example: Main, 5, 12345, Town gives "Main 5" and
        /// "12345 Town", each followed by a newline.
        /// </summary>
        public string Body
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(ADR_Street);
                sb.Append(' ');
                sb.Append(ADR_StreetNo);
                sb.Append(Environment.NewLine);
                sb.Append(ADR_ZipCode);
                sb.Append(' ');
                sb.Append(ADR_City);
                sb.Append(Environment.NewLine);

                if (string.IsNullOrWhiteSpace(sb.ToString()))
                {
                    return ADR_AddrLine1;
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Geo zones offered by the delivery's price list helper. It is null without a delivery.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<GeoZone> GeoZones
        {
            get
            {
                return Delivery?.PriceListHelper.GeoZones;
            }
        }

        /// <summary>
        /// Geo zone lookups shared by all addresses in the process, keyed by office, zone class,
        /// country, zip code and city. Together with the timestamp below it acts as a cache that is
        /// cleared every five minutes.
        /// </summary>
        static private readonly ConcurrentDictionary<(int OFF_Id, int GZC_Id, int COU_Id, string ZipCode, string City), int> zones = new();
        static private DateTime zonesTimeStamp = Time.Now;

        /// <summary>
        /// Looks up the geo zone for the current country, zip code and city and assigns it. It
        /// reads Delivery.PriceListHelper first, so it needs a parent delivery, and it returns
        /// quietly when there is no price list helper.
        /// </summary>
        public void SetZoneFromAddressData()
        {
            if (Delivery.PriceListHelper == null)
            {
                return;
            }

            // The whole cache is cleared at once when the last clear was five minutes or more ago.
            // Entries are not timed one by one.
            if (Time.Now >= zonesTimeStamp.AddMinutes(5))
            {
                zones.Clear();
                zonesTimeStamp = Time.Now;
            }

            var gzcId = Delivery.PriceListHelper.GZC_Id;
            // Spaces are removed here as well, so the key matches the way the zip code is stored.
            var zip = ADR_ZipCode.Replace(" ", "");
            // Assigning ADR_GZO_Id turns ADR_ManualEdit on. The value from before the lookup is
            // saved here and restored afterwards, so a zone lookup never counts as a manual edit.
            bool manualEdit = ADR_ManualEdit;
            int geozoneid = ADR_GZO_Id;

            // A cache hit skips the data source. On a miss the data source result is stored, and
            // TryAdd keeps any entry another caller added first.
            if (zones.TryGetValue((OFF_Id, gzcId, ADR_COU_Id, zip, ADR_City), out int newGeoZoneId))
            {
                ADR_GZO_Id = newGeoZoneId;
            }
            else
            {
                ADR_GZO_Id = _addressDataSource.GetGeoZoneForZipCode(OFF_Id, gzcId, ADR_COU_Id, zip, ADR_City);
                zones.TryAdd((OFF_Id, gzcId, ADR_COU_Id, zip, ADR_City), ADR_GZO_Id);
            }

            ADR_ManualEdit = manualEdit;

            // Only a real change of zone queues the delivery's zone task.
            if (Delivery != null && geozoneid != ADR_GZO_Id)
            {
                Delivery.AddPendingWorkerTimerTaskTypesChange(DEL.PendingWorkerTimerTaskTypes.Zone);
            }
            // Cleared last because setting the geo zone itself does not raise this flag, while the
            // zip code and city changes that led here did.
            ZoneDataChanged = false;
        }

        public int IFA_Id;

        /// <summary>
        /// Alias of ADR_Order. CompareTo uses it as the primary sort key.
        /// </summary>
        public int Order
        {
            get
            {
                return ADR_Order;
            }

            set
            {
                ADR_Order = value;
            }
        }

        public Office Office
        {
            get
            {
                return _cache.Offices.GetSingle(OFF_Id);
            }
        }

        public Country Country
        {
            get
            {
                return _cache.Countries.GetSingle(OFF_Id, ADR_COU_Id, true);
            }
        }

        public GeoZone GeoZone
        {
            get
            {
                return _cache.GeoZones.GetSingle(OFF_Id, ADR_GZO_Id, true);
            }
        }

        /// <summary>
        /// Finds a country by trimmed, case-insensitive text. A code match wins over an alpha-3
        /// match, which wins over a name match. Example: " abc " matches a country whose COU_Code
        /// is "ABC" even if another country has "abc" as its name. Null cache, blank text or no
        /// country list give null.
        /// </summary>
        public static Country FindCountryByCodeOrName(ICache cache, int OFF_Id, string codeOrName)
        {
            if (cache == null || string.IsNullOrWhiteSpace(codeOrName))
            {
                return null;
            }

            var countries = cache.Countries.GetAll(OFF_Id, false);
            if (countries == null)
            {
                return null;
            }

            string value = codeOrName.Trim();

            return countries.FirstOrDefault(c => SameCountryText(c.COU_Code, value))
                ?? countries.FirstOrDefault(c => SameCountryText(c.COU_Alpha3, value))
                ?? countries.FirstOrDefault(c => SameCountryText(c.COU_Name, value));
        }

        private static bool SameCountryText(string registerValue, string value)
        {
            return string.Equals(registerValue, value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sets the country only when a country is found and has a positive id. Otherwise the
        /// current country stays.
        /// </summary>
        public void SetCountryFromCodeOrName(string codeOrName)
        {
            var country = FindCountryByCodeOrName(_cache, OFF_Id, codeOrName);

            if (country != null && country.COU_Id > 0)
            {
                ADR_COU_Id = country.COU_Id;
            }
        }

        /// <summary>
        /// Cached price zone. It is null when there is no office or no price zone id (null or 0
        /// both count).
        /// </summary>
        public PriceZone PriceZone
        {
            get
            {
                if (OFF_Id == 0 || (ADR_PZO_Id ?? 0) == 0)
                {
                    return null;
                }

                return _cache.PriceZones.GetSingle(OFF_Id, ADR_PZO_Id.Value, true);
            }
        }

        public Customer Customer
        {
            get
            {
                return _cache.Customers.GetSingle(OFF_Id, ADR_CUS_Id, true);
            }
        }

        /// <summary>
        /// Hubs selectable for addresses. The list is filled once, for the office current at first
        /// access, and later office changes do not reload it.
        /// </summary>
        private FilteredList<ISelectableHub, Model.Cache.Hub> _hubs;

        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<ISelectableHub> Hubs
        {
            get
            {
                if (_hubs == null)
                {
                    _hubs = _implementationV2FilteredListFactory.Create<ISelectableHub, Model.Cache.Hub>();
                    _cache.Hubs.LoadSelectableItems(OFF_Id, SelectableItem.Types.AddressOnly, _hubs);
                }

                return _hubs.View;
            }
        }

        public ISelectableHub Hub
        {
            get
            {
                return _cache.Hubs.GetSingle(OFF_Id, ADR_HUB_Id, true);
            }
        }

        /// <summary>
        /// Alias of Hub, announced together with it when ADR_HUB_Id changes.
        /// </summary>
        public ISelectableHub Terminal
        {
            get
            {
                return Hub; ;
            }
        }

        public AddressType AddressType
        {
            get
            {
                return _cache.AddressTypes.GetSingle(OFF_Id, (int)ADR_ADT_Id, true);
            }
        }

        public AddressPositionAccuracy AddressPositionAccuracy
        {
            get
            {
                return _cache.AddressPositionAccuracies.GetSingle(OFF_Id, (int)ADR_APA_Id, true);
            }
        }

        public ResourceCreditingUnitList ResourceCreditingUnits { get; set; }

        private Shipment.ProgressStatuses __progressStatus;

        /// <summary>
        /// Credit state taken from the crediting units. Any closed unit makes the status
        /// CreditedClosed, even when other units are open. Otherwise any unit with an SBI_Id makes
        /// it CreditedOpen, and with neither it is Free.
        /// </summary>
        private Shipment.ProgressStatuses ProgressStatus
        {
            get
            {
                foreach (var i in ResourceCreditingUnits)
                {
                    if (i.SBP_Closed)
                    {
                        __progressStatus = Shipment.ProgressStatuses.CreditedClosed;
                        return __progressStatus;
                    }
                }

                // Find open credit
                foreach (var i in ResourceCreditingUnits)
                {
                    if (i.SBI_Id != 0)
                    {
                        __progressStatus = Shipment.ProgressStatuses.CreditedOpen;
                        return __progressStatus; // Return if found, it will be lowest order
                    }
                }

                __progressStatus = Shipment.ProgressStatuses.Free;
                return __progressStatus;
            }
        }

        public string AddressLabel
        {
            get
            {
                string address;
                if (ADR_HUB_Id != 0)
                {
                    address = "[" + HUB_Code + "]";
                }
                else if (ADR_AddrLine1.Length > 10)
                {
                    address = $"[{ADR_AddrLine1.AsSpan()[..10]}]";
                }
                else
                {
                    address = "[" + ADR_AddrLine1 + "]";
                }

                if (ProgressStatus == Shipment.ProgressStatuses.CreditedOpen ||
                    ProgressStatus == Shipment.ProgressStatuses.CreditedClosed)
                {
                    address = address + " " + TerminologyProvider.GetTerminology("ORD_TXT_ShipmentCreditedCode");
                }

                return address + ":";
            }
        }

        public string AddressLabelTooltip
        {
            get
            {
                if (ProgressStatus == Shipment.ProgressStatuses.CreditedOpen ||
                    ProgressStatus == Shipment.ProgressStatuses.CreditedClosed)
                {
                    return TerminologyProvider.GetTerminology("ORD_TXT_ShipmentCreditedTooltip");
                }
                else
                {
                    return null;
                }
            }
        }
        public string AddessIdentifier
        {
            get
            {
                if (ADR_HUB_Id > 0)
                {
                    return (ADR_HUB_Id).ToString();
                }

                StringBuilder sb = new StringBuilder();
                if (!String.IsNullOrEmpty(ADR_AddrLine1))
                {
                    sb.Append(ADR_AddrLine1);
                    if (!String.IsNullOrEmpty(ADR_ZipCode) || !String.IsNullOrEmpty(ADR_Street) || !String.IsNullOrEmpty(ADR_State))
                    {
                        sb.Append('-');
                    }
                }

                if (!String.IsNullOrEmpty(ADR_ZipCode))
                {
                    sb.Append(ADR_ZipCode);
                    if (!String.IsNullOrEmpty(ADR_Street) || !String.IsNullOrEmpty(ADR_State))
                    {
                        sb.Append('-');
                    }
                }

                if (!String.IsNullOrEmpty(ADR_Street))
                {
                    sb.Append(ADR_Street);
                    if (!String.IsNullOrEmpty(ADR_State))
                    {
                        sb.Append('-');
                    }
                }

                if (!String.IsNullOrEmpty(ADR_State))
                {
                    sb.Append(ADR_State);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Inputs to CalculateSharingFactor: a total of 0 switches it to the hub's manual split
        /// factor. Only code within this assembly can set them.
        /// </summary>
        internal int AutoDispatchTotalPoints { get; set; }
        internal decimal AutoDispatchRemainingCreditPart { get; set; }

        /// <summary>
        /// Tooltip text for a position accuracy. Null returns null only when nullIsBlank is true.
        /// Otherwise null and any value not listed fall through to the "none" text.
        /// </summary>
        static public string AddressPositionAccuracyToolTipString(APA_AddressPositionAccuracy? APA_Id, bool nullIsBlank)
        {
            if (!APA_Id.HasValue && nullIsBlank)
            {
                return null;
            }

            if (APA_Id.HasValue)
            {
                switch (APA_Id.Value)
                {
                    case APA_AddressPositionAccuracy.StreetNumber:
                        return TerminologyProvider.GetTerminology("ADR_TOO_PositionAccuracyStreetNumber");

                    case APA_AddressPositionAccuracy.Street:
                        return TerminologyProvider.GetTerminology("ADR_TOO_PositionAccuracyStreet");

                    case APA_AddressPositionAccuracy.ZipCode:
                        return TerminologyProvider.GetTerminology("ADR_TOO_PositionAccuracyZipCode");

                    case APA_AddressPositionAccuracy.City:
                        return TerminologyProvider.GetTerminology("ADR_TOO_PositionAccuracyCity");

                    case APA_AddressPositionAccuracy.Customer:
                        return TerminologyProvider.GetTerminology("ADR_TOO_PositionAccuracyCustomer");

                    case APA_AddressPositionAccuracy.Manual:
                        return TerminologyProvider.GetTerminology("ADR_TOO_PositionAccuracyManual");

                    case APA_AddressPositionAccuracy.ManualCache:
                        return TerminologyProvider.GetTerminology("ADR_TOO_PositionAccuracyManualCache");
                }
            }

            return TerminologyProvider.GetTerminology("ADR_TOO_PositionAccuracyNone");
        }

        public string AddressPositionAccuracyToolTip
        {
            get
            {
                return AddressPositionAccuracyToolTipString(ADR_APA_Id, false);
            }
        }

        /// <summary>
        /// Image slot for a position accuracy, following the same rules as the tooltip. Zip code
        /// and city share a slot. Null with nullIsBlank gives NoImage, and anything else unlisted
        /// keeps the starting slot.
        /// </summary>
        public static ImagePositions AddressPositionAccuracyImagePosition(Main.Model.Tables.APA_AddressPositionAccuracy? APA_Id, bool nullIsBlank)
        {
            ImagePositions imagePos = ImagePositions.x01;

            if (!APA_Id.HasValue && nullIsBlank)
            {
                return ImagePositions.NoImage;
            }

            if (APA_Id.HasValue)
            {
                switch (APA_Id.Value)
                {
                    case Main.Model.Tables.APA_AddressPositionAccuracy.StreetNumber:
                        imagePos = ImagePositions.x04;
                        break;

                    case Main.Model.Tables.APA_AddressPositionAccuracy.Street:
                        imagePos = ImagePositions.x03;
                        break;

                    case Main.Model.Tables.APA_AddressPositionAccuracy.ZipCode:
                    case Main.Model.Tables.APA_AddressPositionAccuracy.City:
                        imagePos = ImagePositions.x02;
                        break;

                    case Main.Model.Tables.APA_AddressPositionAccuracy.Customer:
                        imagePos = ImagePositions.x014;
                        break;

                    case Main.Model.Tables.APA_AddressPositionAccuracy.Manual:
                        imagePos = ImagePositions.x032;
                        break;

                    case Main.Model.Tables.APA_AddressPositionAccuracy.ManualCache:
                        imagePos = ImagePositions.x0D;
                        break;
                }
            }

            return imagePos;
        }

        public ImagePositions AddressPositionAccuracyImage
        {
            get
            {
                return AddressPositionAccuracyImagePosition(ADR_APA_Id, false);
            }
        }

        private bool _isCoordinateResultOfFallbackSearch;
        private ObservableCollectionEx<ConsignmentAddress> _connections;
        private ListBase<Lock> _locks;
        private bool _isManuallyCreated;
        /// <summary>
        /// tmpGuid is a fresh value each time an address is constructed. IFA_Id and SaveAddress are
        /// public fields that nothing in this class reads.
        /// </summary>
        public Guid tmpGuid;
        public bool SaveAddress = false;

        public bool IsManuallyCreated
        {
            get { return _isManuallyCreated; }
            set
            {
                if (_isManuallyCreated != value)
                {
                    _isManuallyCreated = value;
                    OnPropertyChanged("IsManuallyCreated");
                }
            }
        }

        /// <summary>
        /// Consignment addresses linked to this one. The constructor creates the collection and
        /// subscribes to it, so additions are always checked by Connections_CollectionChanged.
        /// </summary>
        public ObservableCollectionEx<ConsignmentAddress> Connections
        {
            get
            {
                if (_connections == null)
                {
                    _connections = _observableCollectionExFactory.Create<ConsignmentAddress>();
                }

                return _connections;
            }
        }

        public ListBase<Lock> Locks
        {
            get { return _locks; }
            set { _locks = value; }
        }

        /// <summary>
        /// All price objects of all crediting units, active or not, flattened into a single array
        /// in unit order.
        /// </summary>
        public PriceObject[] ResourcePriceObjects
        {
            get
            {
                List<PriceObject> oList = new List<PriceObject>();

                foreach (var rcu in this.ResourceCreditingUnits)
                {
                    oList.AddRange(rcu.ResourcePrice.Prices);
                }

                return oList.ToArray();
            }
        }

        public int TemporaryRoutingId { get; set; }

        /// <summary>
        /// Keeps every crediting unit on the same office as the address. It is skipped during Load,
        /// where the units already match the stored data.
        /// </summary>
        private void OFF_Id_Action(bool load)
        {
            if (!load)
            {
                foreach (var rcu in ResourceCreditingUnits)
                {
                    rcu.OFF_Id = OFF_Id;
                }
            }
        }

        public static void DeleteFromDB()
        {
        }

        /// <summary>
        /// Installs a model and records its id as the database id. The id actions run with load
        /// set, so they only compute derived values such as the format, price zone and customer
        /// code, with no rule checks or recalculation.
        /// </summary>
        internal override void Load(Model.Order.Address adr)
        {
            _model = adr;
            XXX_Id_Database = XXX_Id;
            // ADR_ManualEdit is saved before the actions run because UpdateCustomerCode goes
            // through the CustomerCode setter, which turns it on. Restoring it and clearing
            // DataChanged makes a freshly loaded address look unchanged.
            bool oldManualEdit = _model.ADR_ManualEdit;

            ADR_COU_Id_Action(true);
            ADR_GZO_Id_Action(true);
            ADR_CUS_Id_Action(true);
            ADR_HUB_Id_Action(true);
            OFF_Id_Action(true);

            ADR_ManualEdit = oldManualEdit;
            DataChanged = false;
        }

        /// <summary>
        /// Saves ADR object to database (updates object XXX_Id if needed)
        /// </summary>
        [Cyritia.Main.Model.MethodAccess(Cyritia.Main.Model.Tables.ACL_AccessLevel.Write)]
        internal void SaveToDB()
        {
            // Writes the address row and takes the office and id the server returns. An empty
            // result or a returned id of 0 throws ErrorSavingException, so a failed save never
            // leaves a zero id in place unnoticed.
            int priceZone = 0;
            int customerId = 0;
            DataSet dataSet;
            DataRow dataRow;

            // Hack for now 
            if (Delivery != null)
            {
                priceZone = Delivery.DEL_CUS_Id;
                // For the start address the customer passed is the end address's customer, and for
                // the end address it is the start address's customer. Intermediate stops and
                // addresses without a delivery pass 0.
                if (ReferenceEquals(this, Delivery.StartAddress))
                {
                    customerId = Delivery.EndAddress.ADR_CUS_Id;
                }
                else if (ReferenceEquals(this, Delivery.EndAddress))
                {
                    customerId = Delivery.StartAddress.ADR_CUS_Id;
                }
                else
                {
                    customerId = 0;
                }
            }

            dataSet = _orderDataStructureDataSource.SaveAddress(OFF_Id, ADR_Id, ADR_DEL_Id,
            ADR_ADT_Id, ADR_COU_Id, ADR_GZO_Id,
            ADR_CUS_Id, ADR_HUB_Id, priceZone,
            customerId, ADR_APA_Id, ADR_Order,
            ADR_AddrLine1, ADR_AddrLine2, ADR_AddrLine3,
            ADR_Company, ADR_Street, ADR_StreetNo,
            ADR_ZipCode, ADR_City, ADR_State,
            ADR_EntreCode, ADR_Phone, ADR_Fax,
            ADR_EmailAddress, ADR_Info, ADR_Longitude,
            ADR_Latitude, ADR_CustomerVisible, ADR_TimeMinutes,
            ADR_CustomerTimeMinutes, ADR_CalculatedTimeMinutes,
            ADR_CalculatedCustomerTimeMinutes, ADR_SharingFactor,
            ADR_ManualResourcePrice, ADR_ManualEdit,
            ADR_ServiceTimeFirstStopSeconds,
            ADR_CalculatedServiceTimeFirstStopSeconds,
            ADR_ServiceTimeAdditionalStopSeconds,
            ADR_CalculatedServiceTimeAdditionalStopSeconds);

            // The first row of the first table carries the saved OFF_Id and ADR_Id. Setting ADR_Id
            // marks DataChanged again through its setter.
            if (Util.DataSetEmpty(dataSet))
            {
                throw new ErrorSavingException(true, "SaveAddress");
            }
            else
            {
                dataRow = dataSet.Tables[0].Rows[0];
                OFF_Id = Convert.ToInt32(dataRow["OFF_Id"]);
                ADR_Id = Convert.ToInt32(dataRow["ADR_Id"]);
                if (ADR_Id == 0)
                {
                    throw new ErrorSavingException(true, "SaveAddress");
                }
            }
        }

        /// <summary>
        /// Try to save customer with given customer code, or current data in form if no arguments
        /// Returns true if success/false if failure
        /// </summary>
        [Cyritia.Main.Model.MethodAccess(Cyritia.Main.Model.Tables.ACL_AccessLevel.Write)]
        public bool SaveCustomer(string customerCode = null)
        {
            // Creates or updates a customer from this address, using the given code or the trimmed
            // CustomerCode. A non-zero id links the customer, which runs the customer action, and
            // refreshes that customer in the cache. 0 means failure and leaves the address
            // unchanged.
            int cusId = _addressDataSource.SaveCustomer(OFF_Id, ADR_CUS_Id, ADR_COU_Id, customerCode ?? CustomerCode.Trim(),
                ADR_AddrLine1, ADR_AddrLine1, ADR_AddrLine2, ADR_AddrLine3, ADR_Info,
                ADR_Company, ADR_Street, ADR_StreetNo, ADR_ZipCode, ADR_City, ADR_State,
                ADR_Phone, "", ADR_EntreCode);

            if (cusId != 0)
            {
                ADR_CUS_Id = cusId;
                _cache.Customers.TriggerGlobalCacheRefresh(OFF_Id, ADR_CUS_Id);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Try to save customer with given customer code, or current data in form if no arguments
        /// Returns true if success/false if failure
        /// </summary>
        [Cyritia.Main.Model.MethodAccess(Cyritia.Main.Model.Tables.ACL_AccessLevel.Write)]
        public bool SavePayingCustomer(string customerCode = null)
        {
            // Same as SaveCustomer, except that without an explicit code it uses the linked
            // customer's cached code instead of the typed CustomerCode.
            int cusId = _addressDataSource.SavePayingCustomer(OFF_Id, ADR_CUS_Id, ADR_COU_Id, customerCode ?? CUS_CustomerCode.Trim(),
                ADR_AddrLine1, ADR_AddrLine1, ADR_AddrLine2, ADR_AddrLine3, ADR_Info,
                ADR_Company, ADR_Street, ADR_StreetNo, ADR_ZipCode, ADR_City, ADR_State,
                ADR_Phone, "", ADR_EntreCode);

            if (cusId != 0)
            {
                ADR_CUS_Id = cusId;
                _cache.Customers.TriggerGlobalCacheRefresh(OFF_Id, ADR_CUS_Id);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resets the address to blank data in the office's default country. Customer and hub go to
        /// 0, so their actions run. The flags at the end make the cleared address count as
        /// unchanged and unedited.
        /// </summary>
        public void Clear()
        {
            ADR_COU_Id = _cache.Offices.GetSingle(OFF_Id).OFF_COU_Id;
            ADR_CUS_Id = 0;
            ADR_HUB_Id = 0;
            ADR_AddrLine1 = "";
            ADR_AddrLine2 = "";
            ADR_AddrLine3 = "";
            ADR_Company = "";
            ADR_Street = "";
            ADR_StreetNo = "";
            ADR_ZipCode = "";
            ADR_City = "";
            ADR_State = "";
            ADR_EntreCode = "";
            ADR_Phone = "";
            ADR_Fax = "";
            ADR_EmailAddress = "";
            ADR_Info = "";
            // Accuracy is cleared before the coordinates, so the coordinate setters see no
            // position marker.
            ADR_APA_Id = null;
            ADR_Longitude = null;
            ADR_Latitude = null;
            ClearAddressManualEditPosition();
            ADR_ManualEdit = false;
            // DataChanged and DurationTimeDataChanged are cleared after all the setters that
            // raised them.
            DataChanged = false;
            DurationTimeDataChanged = false;
        }

        /// <summary>
        /// Reports whether the changed model fields affect the shipment sync. Any address, contact,
        /// type, visibility or time field sets changes.Shipment. Hub, geo zone, coordinates,
        /// accuracy, order and sharing fields do not.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            var changes = new SyncChanges();
            var modelChanges = _model.GetChanges<Model.Order.Address>();

            foreach (var change in modelChanges)
            {
                switch (change.Name)
                {
                    case "ADR_ADT_Id":
                    case "ADR_COU_Id":
                    case "ADR_CUS_Id":
                    case "ADR_Street":
                    case "ADR_AddrLine1":
                    case "ADR_AddrLine2":
                    case "ADR_AddrLine3":
                    case "ADR_EntreCode":
                    case "ADR_Company":
                    case "ADR_ZipCode":
                    case "ADR_StreetNo":
                    case "ADR_City":
                    case "ADR_Info":
                    case "ADR_State":
                    case "ADR_Phone":
                    case "ADR_Fax":
                    case "ADR_EmailAddress":
                    case "ADR_CustomerVisible":
                    case "ADR_TimeMinutes":
                    case "ADR_CustomerTimeMinutes":
                    case "ADR_CalculatedTimeMinutes":
                    case "ADR_CalculatedCustomerTimeMinutes":
                    case "ADR_ServiceTimeFirstStopSeconds":
                    case "ADR_CalculatedServiceTimeFirstStopSeconds":
                    case "ADR_ServiceTimeAdditionalStopSeconds":
                    case "ADR_CalculatedServiceTimeAdditionalStopSeconds":
                        changes.Shipment = true;
                        break;
                }
            }

            return changes;
        }

        /// <summary>
        /// Fills both calculated time fields from the entered values, or from the arrival and
        /// departure span. Example: arrival 08:00 and departure 08:45 on the same date, with
        /// nothing entered, give 45. Departure earlier than arrival gives null. A missing arrival
        /// or departure date-time gives 0.
        /// </summary>
        internal void CalculateTimes()
        {
            decimal? oldAmountCustomer = ADR_CalculatedCustomerTimeMinutes;
            decimal? oldAmountAmbulance = ADR_CalculatedTimeMinutes;

            /*
             * The ADR_CalculatedCustomerTimeMinutes is calculated from the ADR_CustomerTimeMinutes (eg. loading in the workshop) or if it's still missing,
             * it's calculated based on the arrival and departure times and dates. 0 is a legal value that means that the loading happened while passing by.
             * When the ArrivalDateTime and DepartureDateTime are in error state, no calculation is done and ADR_CalculatedCustomerTimeMinutes
             * is set to NULL.
             */
            if (ADR_CustomerTimeMinutes != null)
            {
                ADR_CalculatedCustomerTimeMinutes = ADR_CustomerTimeMinutes;
            }
            else if (ArrivalTime != null  && DepartureTime != null && DepartureTime >= ArrivalTime)
            {
                // The check compares times only; the span uses the full date-times. A null
                // difference, when either date-time is missing, counts as 0 minutes.
                double? minutes = (DepartureDateTime - ArrivalDateTime)?.TotalMinutes;
                ADR_CalculatedCustomerTimeMinutes = (decimal?)(minutes ?? 0);
            }
            else
            {
                ADR_CalculatedCustomerTimeMinutes = null;
            }

            /*
             * The ADR_CalculatedTimeMinutes is calculated from the ADR_TimeMinutes (time used for the operation, e.g. in the warehouse or for unloading)
             * or if it's still missing, it's calculated based on the arrival and departure times and dates. 0 is a legal value that means that the loading
             * happened while passing by. When the ArrivalDateTime and DepartureDateTime are in error state, no calculation is done and
             * ADR_CalculatedTimeMinutes is set to NULL.
             */
            if (ADR_TimeMinutes != null)
            {
                ADR_CalculatedTimeMinutes = ADR_TimeMinutes;
            }
            else if (ArrivalTime !=null && DepartureTime !=null  && DepartureTime >= ArrivalTime)
            {
                double? minutes = (DepartureDateTime - ArrivalDateTime)?.TotalMinutes;
                ADR_CalculatedTimeMinutes = (decimal?)(minutes ?? 0);
            }
            else
            {
                ADR_CalculatedTimeMinutes = null;
            }

            // Null and 0 count as equal here, so going from null to 0 does not queue the
            // delivery's duration task. Any other change of either value does.
            if (Delivery != null && ((oldAmountCustomer ?? 0) != (ADR_CalculatedCustomerTimeMinutes ?? 0) || (oldAmountAmbulance ?? 0) != (ADR_CalculatedTimeMinutes ?? 0)))
            {
                Delivery.AddPendingWorkerTimerTaskTypesChange(DEL.PendingWorkerTimerTaskTypes.DurationTime);
            }
        }

        /// <summary>
        /// Points y at the shipments in its own delivery that sit at the same list positions as x's
        /// shipments in x's delivery. The private fields are set directly, so no change events or
        /// UpdateActive run. It always returns true.
        /// </summary>
        public static bool SetShipmentReferences(Address x, Address y)
        {
            int index = x.GetShipmentIndex(x.ShipmentFrom);
            if (index != -1 && y.Delivery != null)
            {
                y._shipmentFrom = y.Delivery.Shipments[index];
            }

            index = x.GetShipmentIndex(x.ShipmentTo);
            if (index != -1 && y.Delivery != null)
            {
                y._shipmentTo = y.Delivery.Shipments[index];
            }

            return true;
        }

        private int GetShipmentIndex(Shipment shipment)
        {
            return Delivery.Shipments.IndexOf(shipment);
        }

        /// <summary>
        /// When a save is rolled back for an address that was never stored (database id 0), its
        /// delivery link is reset to 0 as well.
        /// </summary>
        public override void HandleIdAfterSave(bool rollback)
        {
            base.HandleIdAfterSave(rollback);

            if (rollback && XXX_Id_Database == 0)
            {
                ADR_DEL_Id = 0;
            }
        }

        private bool _isLoadingOpeningHours;

        /// <summary>
        /// Fills the dates and times from the linked customer's opening hours when the delivery
        /// setting asks for it. Values already tagged with another time type are left alone, as
        /// CanReplaceDateOrTime decides. Errors are logged and swallowed, and the finally block
        /// clears the re-entry guard even on the early returns.
        /// </summary>
        public void LoadOpeningHours()
        {
            // The date setters call this method again. The flag makes those nested calls return at
            // once.
            if (_isLoadingOpeningHours)
            {
                return;
            }

            try
            {
                _isLoadingOpeningHours = true;

                bool oldDurationTimeDataChanged = DurationTimeDataChanged;

                if (!Delivery.Settings.SetTimeByOpeningHours || !(OFF_Id != 0))
                {
                    return;
                }

                // Without a customer, only values that came from opening hours are cleared, so
                // entered or other derived values survive a customer removal.
                if (ADR_CUS_Id == 0)
                {
                    if (TTY_Id_EarliestDate == TTY_TimeType.OpeningHours)
                    {
                        EarliestDate = null;
                    }

                    if (TTY_Id_EarliestTime == TTY_TimeType.OpeningHours)
                    {
                        EarliestTime = null;
                    }

                    if (TTY_Id_LatestDate == TTY_TimeType.OpeningHours)
                    {
                        LatestDate = null;
                    }


                    if (TTY_Id_LatestTime == TTY_TimeType.OpeningHours)
                    {
                        LatestTime = null;
                    }

                    return;
                }

                var customer = _cache.Customers.GetSingle(OFF_Id, ADR_CUS_Id, true);

                CustomerOpeningHours coh = null;
                CustomerOpeningHours cohLatest = null;

                // Looks up to seven days ahead, starting at the order date plus the configured
                // extra days. Example: extra days 1 tries order date +1 through +7. The first day
                // with opening hours sets both dates, provided the earliest date may be replaced.
                if (Delivery.Settings.SetDateByNextOpeningHours)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        int diff = Delivery.Settings.SetDateByNextOpeningHoursExtraDays + i;

                        var tmp = customer.GetOpeningHours(Delivery.DEL_OrderDate.AddDays(diff));

                        if (tmp != null && DEL.CanReplaceDateOrTime(TTY_Id_EarliestDate, TTY_TimeType.OpeningHours))
                        {
                            // The mode is set before each assignment so the shipment tags the
                            // value as coming from opening hours. It is then set back to
                            // SetManualChange so later user edits are tagged as manual.
                            ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.OpeningHours;
                            EarliestDate = Delivery.DEL_OrderDate.AddDays(diff);

                            ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.OpeningHours;
                            LatestDate = EarliestDate;

                            ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;

                            coh = tmp;
                            cohLatest = tmp;
                            break;
                        }
                    }
                }

                // If the forward search found nothing, the hours come from the chosen dates, or
                // from the order date when a date is empty.
                coh = coh ?? customer.GetOpeningHours(EarliestDate ?? Delivery.DEL_OrderDate);
                cohLatest = cohLatest ?? customer.GetOpeningHours(LatestDate ?? Delivery.DEL_OrderDate);

                if (coh != null && coh.COH_Open != null)
                {
                    // Opening hours overwrite the earliest time only when no duration edit is
                    // pending or the time is empty. Restoring DurationTimeDataChanged keeps this
                    // automatic write from counting as a duration change.
                    if (!DurationTimeDataChanged || EarliestTime == null)
                    {
                        if (DEL.CanReplaceDateOrTime(TTY_Id_EarliestTime, TTY_TimeType.OpeningHours))
                        {
                            ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.OpeningHours;
                            EarliestTime = coh.COH_Open;
                            ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;

                            DurationTimeDataChanged = oldDurationTimeDataChanged;
                        }
                    }
                }

                if (cohLatest != null && cohLatest.COH_Close != null)
                {
                    if (!DurationTimeDataChanged || LatestTime == null)
                    {
                        if (DEL.CanReplaceDateOrTime(TTY_Id_LatestTime, TTY_TimeType.OpeningHours))
                        {
                            ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.OpeningHours;
                            LatestTime = cohLatest.COH_Close;
                            ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;

                            DurationTimeDataChanged = oldDurationTimeDataChanged;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e);
            }
            finally
            {
                _isLoadingOpeningHours = false;
            }
        }

        /// <summary>
        /// Decides whether a field must be filled. The earliest and latest times follow the price
        /// service time flags for the delivery's start or end address. Everything else, and times
        /// those flags do not require, goes to the address format elements.
        /// </summary>
        protected override bool IsMandatory(string columnName)
        {
            if (columnName == "EarliestTime" && Delivery != null && Delivery.PriceListHelper != null && Delivery.PriceServiceTime != null)
            {
                if (Delivery.StartAddress == this)
                {
                    if (Delivery.PriceServiceTime.PSM_PickupEarliestMandatory)
                    {
                        return true;
                    }
                }
                else if (Delivery.EndAddress == this)
                {
                    if (Delivery.PriceServiceTime.PSM_DeliveryEarliestMandatory)
                    {
                        return true;
                    }
                }
            }
            else if (columnName == "LatestTime" && Delivery != null && Delivery.PriceListHelper != null && Delivery.PriceServiceTime != null)
            {
                if (Delivery.StartAddress == this)
                {
                    if (Delivery.PriceServiceTime.PSM_PickupLatestMandatory)
                    {
                        return true;
                    }
                }
                else if (Delivery.EndAddress == this)
                {
                    if (Delivery.PriceServiceTime.PSM_DeliveryLatestMandatory)
                    {
                        return true;
                    }
                }
            }

            // Elements are chosen by office, address format and address format set. An element
            // matches when its binding name ends with the column name, so any path in front of the
            // name does not matter. The first match decides.
            var elms = _cache.AddressFormatElements.GetAll(OFF_Id, ADF_Id, ADS_Id);

            foreach (var elm in elms)
            {
                string boundColumnName = global::Cyritia.Main.Order.Data.AutoComplete.AutoCompleteOrderBase.GetBindingName(elm.AFE_AET_Id);
                if (boundColumnName.EndsWith(columnName))
                {
                    return elm.ASE_Mandatory;
                }
            }

            return false;
        }

        private decimal? _cost;
        private decimal? _income;
        public decimal? _result;
        private decimal? _resourceValue;

        /// <summary>
        /// Recalculates the unit figures from scratch. Summaries are cleared first because the cost
        /// pass adds onto the existing RCU_Cost. Income is computed before cost.
        /// </summary>
        public void CalculateIncomeAndCost()
        {
            foreach (var rcu in ResourceCreditingUnits.ActiveItems)
            {
                rcu.ClearSummaries();
            }

            CalculateIncomeRCU();
            CalculateCostRCU();
            OnPropertyChanged("ResourcePriceObjects");
        }

        /// <summary>
        /// Rebuilds the address totals from the active units, each rounded to 6 decimals. Every +=
        /// goes through a setter, so the delivery summary is invalidated once per step.
        /// </summary>
        public void SummarizeIncomeAndCost()
        {
            Income = 0;
            Cost = 0;
            ResourceValue = 0;

            foreach (var rcu in ResourceCreditingUnits.ActiveItems)
            {
                Income += Math.Round(rcu.RCU_Income, 6);
                Cost += Math.Round(rcu.RCU_Cost, 6);
                ResourceValue += Math.Round(rcu.RCU_ResourceValue, 6);
            }

            Result = Income - Cost;
        }

        /// <summary>
        /// Works out the income and resource value of each active type-1 unit from the delivery's
        /// prices. Prices on this address count fully as income. Prices not tied to an address,
        /// shipment or extra are pooled as cost and shared by ADR_SharingFactor over the
        /// delivery-wide sharing sum.
        /// </summary>
        private void CalculateIncomeRCU()
        {
            decimal income = 0;
            decimal cost = 0;
            decimal resourceValue = 0;
            decimal bothIncomeAndCost = 0;
            decimal sharingSum = 0;
            bool punishResource = false;

            // The sharing sum adds every active shipment's factor and the factors of active
            // addresses that have active units. A sum of 0 becomes 1 so the division below cannot
            // fail.
            foreach (Shipment s in Delivery.Shipments.ActiveItems) sharingSum += s.SHI_SharingFactor;
            foreach (Address a in Delivery.Addresses.ActiveItems)
            {
                if (a.ResourceCreditingUnits.ActiveItems.Count > 0)
                {
                    sharingSum += a.ADR_SharingFactor ?? 0;
                }
            }

            if (sharingSum == 0) sharingSum = 1;

            // DEL_IncludeInStatistics true forces inclusion and false forces exclusion. With null,
            // prices count only when the delivery is ready for invoice or invoiced.
            if (Delivery.DEL_IncludeInStatistics == true ||
                ((Delivery.DEL_DIS_Id == DIS.ReadForInvoice || Delivery.DEL_DIS_Id == DIS.Invoiced) && Delivery.DEL_IncludeInStatistics != false))
            {
                foreach (PriceObject pri in Delivery.DeliveryPrice.GetPrices())
                {
                    bool skipRemaining = false;
                    // Only non-credit prices without an extra are considered. Prices from
                    // corrections of the listed kinds, or whose status is not or no invoice, are
                    // skipped.
                    if (pri.PRI_PPT_Id != Tables.PPT_PricePriceType.Credit && pri.PRI_DEX_Id == 0)
                    {
                        if (pri.PRI_DCO_Id != 0 && Delivery.DeliveryCorrections[pri.OFF_Id, pri.PRI_DCO_Id] is DeliveryCorrection c)
                        {
                            punishResource = c.DCO_PunishResource;

                            if (c.DCO_CTY_Id == Tables.CTY_CorrectionType.PUNISHPENALTY ||
                                c.DCO_CTY_Id == Tables.CTY_CorrectionType.PASS ||
                                c.DCO_CTY_Id == Tables.CTY_CorrectionType.DRIVERNOSHOW ||
                                c.DCO_DIS_Id == Tables.DIS_DeliveryInvoiceStatus.NotReadForInvoice ||
                                c.DCO_DIS_Id == Tables.DIS_DeliveryInvoiceStatus.NoInvoice)
                            {
                                continue;
                            }
                        }

                        // A price tied to a saved price item counts only when that item is marked
                        // NoResource. Unless statistics are forced on, the item must also be ready
                        // for invoice or invoiced, and not excluded.
                        if (pri.PRI_PIT_Id != 0)
                        {
                            // Delivery price
                            if (Delivery.PriceItems[Delivery.OFF_Id, pri.PRI_PIT_Id] is PriceItem tmp)
                            {
                                if (Delivery.DEL_IncludeInStatistics != true)
                                {
                                    if (tmp.PIT_DIS_Id != Tables.DIS_DeliveryInvoiceStatus.ReadForInvoice &&
                                        tmp.PIT_DIS_Id != Tables.DIS_DeliveryInvoiceStatus.Invoiced)
                                    {
                                        continue;
                                    }

                                    if (Delivery.DEL_IncludeInStatistics == false)
                                    {
                                        continue;
                                    }
                                }

                                if (!tmp.NoResource)
                                {
                                    continue;
                                }
                            }
                        }
                        else if (pri.PRI_Id == 0)
                        {
                            // An unsaved price is matched to its item by tmpGuid, ignoring
                            // contractor items. It is kept only when a matched item qualifies for
                            // statistics and is marked NoResource. Any other matched item causes
                            // it to be skipped, and with no match it is kept.
                            foreach (var tmp in Delivery.PriceItems.ActiveItems)
                            {
                                if (tmp.tmpGuid.ToString() == pri.targetGUID && tmp.PIT_PIY_Id != PIY_PriceItemType.ContractorBrg)
                                {
                                    if (Delivery.DEL_IncludeInStatistics == true ||
                                        ((tmp.PIT_DIS_Id == DIS.ReadForInvoice || tmp.PIT_DIS_Id == DIS.Invoiced) && Delivery.DEL_IncludeInStatistics != false))
                                    {
                                        if (tmp.NoResource)
                                        {
                                            break;
                                        }

                                        skipRemaining = true;
                                        break;
                                    }

                                    skipRemaining = true;
                                    break;
                                }
                            }
                        }

                        if (!skipRemaining)
                        {
                            // Address-bound prices count only for this address and only when it
                            // has any crediting units. Their resource value is left out for
                            // corrections unless the correction punishes the resource.
                            if (pri.PRI_ADR_Id != 0)
                            {
                                if (pri.PRI_ADR_Id == this.ADR_Id && this.ResourceCreditingUnits.Count > 0)
                                {
                                    // Action
                                    income += pri.PRI_Price_Standard;
                                    if (pri.PRI_DCO_Id == 0 || punishResource)
                                    {
                                        resourceValue += pri.PRI_ResourceValue_Standard;
                                    }
                                }
                            }
                            else if (pri.PRI_PAS_Id == 0 && pri.PRI_SHI_Id == 0 && pri.PRI_DEX_Id == 0 && !Delivery.DEL_ExternalCreditDone)
                            {
                                // Pooled cost is gathered only while the external credit is not
                                // done. Once it is done, the block below replaces both pools with
                                // the external calculated price.
                                cost += pri.PRI_Price_Standard;
                                if (pri.PRI_DCO_Id == 0 || punishResource)
                                {
                                    bothIncomeAndCost += pri.PRI_ResourceValue_Standard;
                                }
                            }
                        }
                    }
                }
            }

            if (Delivery.DEL_ExternalCreditDone)
            {
                cost = Delivery.DEL_ExternalCreditCalculatedPrice ?? 0;
                bothIncomeAndCost = Delivery.DEL_ExternalCreditCalculatedPrice ?? 0;
            }

            // Example: income 100, pooled cost 200, sharing factor 0.5, sharing sum 2, credit part
            // 1. This gives (100 + 200 × 0.25) × 1 = 150. The resource value is shared the same
            // way.
            foreach (ResourceCreditingUnit rcu in ResourceCreditingUnits.ActiveItems)
            {
                if (rcu.RCU_RCT_Id == 1)
                {
                    rcu.RCU_Income = (income + cost * (decimal.Divide(ADR_SharingFactor ?? 0, sharingSum))) * rcu.RCU_CreditPart;
                    rcu.RCU_ResourceValue = (resourceValue + bothIncomeAndCost * (decimal.Divide(ADR_SharingFactor ?? 0, sharingSum))) * rcu.RCU_CreditPart;
                }
            }
        }

        /// <summary>
        /// Adds cost to the units. Units with RCU_RCS_Id 2, 3 or 7 add their own standard price.
        /// Contractor price items bound to a unit of this address add their summed price, or the
        /// expected contractor cost when that sum is 0.
        /// </summary>
        private void CalculateCostRCU()
        {
            foreach (ResourceCreditingUnit rcu in ResourceCreditingUnits.ActiveItems)
            {
                if (rcu.RCU_RCS_Id == 2 || rcu.RCU_RCS_Id == 3 || rcu.RCU_RCS_Id == 7)
                {
                    rcu.RCU_Cost += rcu.PRI_PriceStandard ?? 0;
                }
            }

            foreach (PriceItem p in Delivery.PriceItems.ActiveItems)
            {
                decimal tmp = 0;
                if (p.PIT_PIY_Id == PIY_PriceItemType.ContractorBrg)
                {
                    if (p.ResourceCreditingUnit?.Address == this)
                    {
                        tmp = p.Price.SumPrice(true);
                        if (tmp != 0)
                        {
                            p.ResourceCreditingUnit.RCU_Cost += tmp;
                        }
                        else
                        {
                            p.ResourceCreditingUnit.RCU_Cost += p.PIT_ContractorExpectedCost ?? 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validation messages for data binding, by column name. Suppressed validation reports no
        /// errors. Country and geo zone ids are checked under their name keys. Unlisted columns go
        /// to the base class.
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
                    case "ADR_AddrLine1":
                        return ValidateField("ADR_AddrLine1", ADR_AddrLine1);

                    case "ADR_AddrLine2":
                        return ValidateField("ADR_AddrLine2", ADR_AddrLine2);

                    case "ADR_AddrLine3":
                        return ValidateField("ADR_AddrLine3", ADR_AddrLine3);

                    case "ADR_Company":
                        return ValidateField("ADR_Company", ADR_Company);

                    case "ADR_Street":
                        return ValidateField("ADR_Street", ADR_Street);

                    case "ADR_StreetNo":
                        return ValidateField("ADR_StreetNo", ADR_StreetNo);

                    case "ADR_ZipCode":
                        return ValidateField("ADR_ZipCode", ADR_ZipCode);

                    case "ADR_City":
                        return ValidateField("ADR_City", ADR_City);

                    case "ADR_State":
                        return ValidateField("ADR_State", ADR_State);

                    case "ADR_EntreCode":
                        return ValidateField("ADR_EntreCode", ADR_EntreCode);

                    case "ADR_Phone":
                        return ValidateField("ADR_Phone", ADR_Phone);

                    case "CUS_CustomerCode":
                        return ValidateField("CUS_CustomerCode", CUS_CustomerCode);

                    case "EarliestDate":
                        return ValidateField("EarliestDate", EarliestDate);

                    case "LatestDate":
                        return ValidateField("LatestDate", LatestDate);

                    case "EarliestTime":
                        return ValidateField("EarliestTime", EarliestTime);

                    case "LatestTime":
                        return ValidateField("LatestTime", LatestTime);

                    case "ADR_COU_Id":
                        return ValidateField("COU_Name", ADR_COU_Id);

                    case "ADR_GZO_Id":
                        return ValidateField("GZO_Name", ADR_GZO_Id);

                    case "ADR_Info":
                        return ValidateField("ADR_Info", ADR_Info);

                    case "ADR_EmailAddress":
                        return ValidateField("ADR_EmailAddress", ADR_EmailAddress);

                    // The error is stored in Errors as well as returned, and removed again once
                    // every connection has a valid order.
                    case "Connections":
                        if (Connections.Any(x => !x.ValidOrder))
                        {
                            Errors["Connections"] = TerminologyProvider.GetTerminology("ADR_CouldNotMoveAddressSenderOrder");
                            return Errors["Connections"];
                        }

                        Errors.Remove("Connections");
                        return null;

                    default:
                        return base[columnName];
                }
            }
        }

        /// <summary>
        /// An address with no shipment is inactive. With both shipments present and both trashed it
        /// is inactive too. Otherwise the base class decides.
        /// </summary>
        public override bool IsActive
        {
            get
            {
                if (ShipmentFrom == null && ShipmentTo == null)
                {
                    return false;
                }

                if (ShipmentFrom != null && ShipmentFrom.SHI_Trashed && ShipmentTo != null && ShipmentTo.SHI_Trashed)
                {
                    return false;
                }

                return base.IsActive;
            }
        }

        /// <summary>
        /// Detaches the handlers and empties the owned lists so they stop referring to this
        /// address. The lazily created hub and country lists are cleared only if they were ever
        /// built.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (_connections != null)
            {
                Connections.CollectionChanged -= Connections_CollectionChanged;
            }

            if (_countries != null)
            {
                _countries.ClearEvents();
            }

            _hubs?.ClearEvents();
            ResourceCreditingUnits.Clear();
            ResourceCreditingUnits.ClearEvents();
            _locks.Clear();
            _locks.ClearEvents();
        }

        /// <summary>
        /// Replaces an invalid position with a fixed fallback coordinate so map views always have a
        /// point to show. Valid positions pass through unchanged.
        /// </summary>
        public static SimpleCoordinate AdjustZeroLocation(SimpleCoordinate p)
        {
            if (!p.IsValidPosition)
            {
                return new SimpleCoordinate(62.23m, 16.19m);
            }

            return p;
        }


        public SimpleCoordinate AdjustedPoint
        {
            get
            {
                return AdjustZeroLocation(Point);
            }
        }

        /// <summary>
        /// Built from latitude and longitude on each read. AdjustedPoint applies the fallback
        /// position on top of it.
        /// </summary>
        public SimpleCoordinate Point
        {
            get
            {
                return new SimpleCoordinate(ADR_Latitude, ADR_Longitude);
            }
        }

        private FilteredList<Country, Model.Cache.Country> _countries;

        /// <summary>
        /// Countries selectable for postal addresses. The list is loaded once, for the office
        /// current at first access, and Dispose clears its events.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Country> Countries
        {
            get
            {
                if (_countries == null)
                {
                    _countries = _implementationV2FilteredListFactory.Create<Country, Model.Cache.Country>();
                    _cache.Countries.LoadSelectableItems(OFF_Id, SelectableItem.Types.PostalAddress, _countries);
                }

                return _countries.View;
            }
        }
    }
}
