/*
 * Derived, read-mostly values of a delivery order for screens and reports. It merges and sorts
 * query replies from consignment children, resolves the start and end addresses and informational
 * consignor/consignee addresses, and picks tax ids, tax names and report ids. It also builds
 * comma-joined summaries of containers, packages, price items and attachment types, totals income
 * and cost, chooses currencies and raises property-change notifications for UI flags. Income and
 * cost totals are cached behind _summarizeIncomeAndCostNeeded: the five amount getters recompute
 * them only while that flag is set. They stay stale until InvalidateIncomeAndCostSummary is called
 * after shipments or addresses change. Addresses, the original dimension log and report ids are
 * also loaded lazily on first read and kept in fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data.SqlTypes;
using System.Transactions;
using NodaTime;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Common;
using Cyritia.Main.Logic;

//==============================================================================
// Data-klassen for Delivery

namespace Cyritia.Main.Order.Data
{
	[Main.Model.ClassAccess(AOB_AccessObject.Order)]
	public partial class Delivery: OrderDataItem<Model.Order.Delivery>, IDisposable
	{
        /// <summary>
        /// Every read first merges consignment children's replies (once) and then sorts the whole
        /// list in place, so the same list instance is returned and any holder of it sees the order
        /// change. The setter replaces the list but leaves the children-loaded flag as it is, so a
        /// list assigned after the merge does not receive the children's replies again.
        /// </summary>
        public Lists.ListBase<QueryReply> QueryReplies
        {
            get
            {
                LoadQueryReplies();
                // We always sort queryreplies, cause queryreplies added from another order is placed on the top of list,
                // even if it has lesser queryreply ID then the current order
                var comparer = new Comparers.QueryReplyComparer(_cache, this.OFF_Id);
                _queryReplies.Sort(comparer);
                return _queryReplies; 
            }
            set 
            {
                _queryReplies = value; 
            }
        }

        /// <summary>
        /// Only consignments pull in replies from their child orders; for any other order this does
        /// nothing and QueryReplies holds just the order's own replies.
        /// </summary>
        private void LoadQueryReplies()
        {
            // Load queryreplies from association order, if this order is a consolidation
            if (IsConsignment &&
                !_isQueryRepliesFromConsignmentChildrenLoaded)
            {
                // The flag is raised before enumerating, so a repeated or nested call cannot add
                // the same children's replies twice; if the load throws midway, the flag is still
                // set and the rest is not retried.
                _isQueryRepliesFromConsignmentChildrenLoaded = true;
                foreach (var item in LoadQueryRepliesFromConsignmentChildren())
                {
                    _queryReplies.Add(item, false);
                }
            }
        }
 
		/// <summary>
		/// Finds the dimension log of the earliest delivery log that has one. For example, logs at
		/// times 1 (no dimension log), 2 (dimension log A) and 3 (dimension log B) give A. A found
		/// log is cached for later reads. If none has a dimension log, the field stays null and the
		/// search runs again on the next read. With no delivery logs, null is returned at once.
		/// </summary>
		public DeliveryDimensionLog OriginalDeliveryDimensionLog
		{
			get
			{
				if (_originalDeliveryDimensionLog == null)
				{
					if (DeliveryLogs.Count == 0) { return null; }

					// OrderBy is a stable sort, so logs with equal DLO_LogTime keep their order in
					// DeliveryLogs and the first of them with a dimension log wins.
					foreach (var item in DeliveryLogs.OrderBy(x => x.DLO_LogTime))
					{
						if (item.DimensionLog != null)
						{
							_originalDeliveryDimensionLog = item.DimensionLog;
							break;
						}
					}
				}
				return _originalDeliveryDimensionLog;
 			}
		}

        public Lists.ListBase<DeliveryMergedExternalId> DeliveryMergedExternalIds
        {
            get
            {
                return _deliveryMergedExternalIds;
            }
            set
            {
                _deliveryMergedExternalIds = value;
            }
        }

        public Lists.ListBase<DeliveryExternalField> DeliveryExternalFields
        {
            get
            {
                return _deliveryExternalFields;
            }
            set
            {
                _deliveryExternalFields = value;
            }
        }

        /// <summary>
        /// Sub-orders are loaded only for an order that already has a database id (DEL_Id &gt; 0);
        /// an unsaved order returns whatever the field holds. The load is attempted on each read
        /// while _subOrdersConsolidationLoaded is false, as that flag is not set here.
        /// </summary>
        public Common.ObservableCollectionEx<Delivery> SubOrdersConsolidation
        {
            get
            {
                if (!_subOrdersConsolidationLoaded && this.DEL_Id > 0)
                {
                    this.LoadSubOrdersConsolidation();
                }

                return _subOrdersConsolidation;
            }
            set
            {
                _subOrdersConsolidation = value;
            }
        }

        public Lists.ListBase<Delivery> SubOrdersCollectionFreight
        {
            get
            {
                return _subOrdersCollectionFreight;
            }
            set
            {
                _subOrdersCollectionFreight = value;
            }
        }
        
		/// <summary>
		/// The getter looks the start address up in Addresses by office id and DEL_ADR_Id_Start. If
		/// either id is 0 it returns null without caching, so a later read retries once both are
		/// set. The setter does nothing for the same reference. Otherwise it writes members of the
		/// new address, so the value must be non-null.
		/// </summary>
		public Address StartAddress
		{
			get 
			{ 
				if (__startAddress == null)
				{
					if (DEL_ADR_Id_Start == 0 || OFF_Id == 0) { return null; } 
					__startAddress = this.Addresses[OFF_Id, DEL_ADR_Id_Start];
				}
				return __startAddress;	
			}
			set
			{
				if (!ReferenceEquals(__startAddress, value))
				{
					__startAddress = value;
					// The assigned address is cut loose from any ShipmentTo link and retyped as
					// START, so an address taken from elsewhere takes on the start role.
					__startAddress.ShipmentTo = null;
					__startAddress.ADR_ADT_Id = ADT_AddressType.START;
					OnPropertyChanged("StartAddress");
				}
			}
		}
		/// <summary>
		/// Mirrors StartAddress using DEL_ADR_Id_End: lookup by office and end address id, null
		/// without caching when either is 0. The setter clears ShipmentFrom, retypes the address as
		/// END and requires a non-null value.
		/// </summary>
		public Address EndAddress
		{
			get 
			{ 
				if (__endAddress == null)
				{
					if (DEL_ADR_Id_End == 0 || OFF_Id == 0) { return null; } 
					__endAddress = this.Addresses[OFF_Id, DEL_ADR_Id_End];
				}
				return __endAddress;	
			}
			set
			{
				if (!ReferenceEquals(__endAddress, value))
				{
					__endAddress = value;
					__endAddress.ShipmentFrom = null;
					__endAddress.ADR_ADT_Id = ADT_AddressType.END;
					OnPropertyChanged("EndAddress");
				}
			}
		}

		// Special addresses used in US only. However we don't want to set this
		// property here, they are not addresses connected to the Delivery order.
		public Address ConsignorAddress
		{
			// On first read a placeholder is built through the address factory with this delivery
			// as owner. It is typed Consignor and takes the delivery's OFF_Id at that moment, so a
			// later office change is not copied into it. The country comes from StartAddress when
			// one exists. The placeholder is kept until the setter replaces it.
			get 
			{
				if (__consignorAddress == null)
				{
					// Create a new non-shipment related address
					__consignorAddress = _dataAddressFactory.Create(this, null, null, null);
					__consignorAddress.ADR_ADT_Id = ADT_AddressType.Consignor;
					__consignorAddress.OFF_Id = OFF_Id;
					// The previous value is saved and restored instead of being reset to false, so
					// a caller that had already disabled price-data tracking still has it disabled
					// afterwards.
					var setPriceDataChanged = DisableSetPriceDataChanged;
					DisableSetPriceDataChanged = true;

					try
					{
						// This reads StartAddress, so the start address is lazily loaded here; with
						// no start address the country is left unset.
						// DisableSetPriceDataChanged is raised around the assignment so copying
						// the country does not mark price data as changed, and the finally block
						// restores the previous value even if the assignment throws.
						if (StartAddress != null) { __consignorAddress.ADR_COU_Id = StartAddress.ADR_COU_Id; }
					}
					finally
					{
						DisableSetPriceDataChanged = setPriceDataChanged;
					}

					// This address is a dummie not connected to the DataProvider, its just a place holder
					// for normal orders with no economy unit.
					__consignorAddress.DataChanged = false;
					__consignorAddress.PriceDataChanged = false; 
				}
				return __consignorAddress;	
			}
			set
			{
				// The new address must be typed Consignor and not be linked to a shipment, or
				// CheckInformationalAddress throws before the field changes. Assigning null passes
				// the check and clears the field, so the next read builds a fresh placeholder.
				if (!ReferenceEquals(__consignorAddress, value))
				{
					CheckInformationalAddress(value, ADT_AddressType.Consignor);
					__consignorAddress = value;
					OnPropertyChanged("ConsignorAddress");
				}
			}
		}

		/// <summary>
		/// Same lazy placeholder as ConsignorAddress, typed Consignee, with the office id taken at
		/// creation and the country copied from the start address when present.
		/// </summary>
		public Address ConsigneeAddress
		{
			get 
			{
				if (__consigneeAddress == null)
				{
					// Create a new non-shipment related address
					__consigneeAddress = _dataAddressFactory.Create(this, null, null, null);
					__consigneeAddress.ADR_ADT_Id = ADT_AddressType.Consignee;
					__consigneeAddress.OFF_Id = OFF_Id;
					var setPriceDataChanged = DisableSetPriceDataChanged;
					DisableSetPriceDataChanged = true;

					try
					{
						// Same as the consignor address: the country comes from the lazily loaded
						// start address, when there is one, with price change tracking suppressed and
						// restored around the assignment.
						if (StartAddress != null) { __consigneeAddress.ADR_COU_Id = StartAddress.ADR_COU_Id; }
					}
					finally
					{
						DisableSetPriceDataChanged = setPriceDataChanged;
					}

					// This address is a dummie not connected to the DataProvider, its just a place holder
					// for normal orders with no economy unit.
					__consigneeAddress.DataChanged = false;
					__consigneeAddress.PriceDataChanged = false; 
				}
				return __consigneeAddress;	
			}
			set
			{
				if (!ReferenceEquals(__consigneeAddress, value))
				{
					// The same validation as for the consignor applies; null is allowed and leads
					// to a new placeholder on the next read.
					CheckInformationalAddress(value, ADT_AddressType.Consignee);
					__consigneeAddress = value;
					OnPropertyChanged("ConsigneeAddress");
				}
			}
		}

		/// <summary>
		/// Checks the type first, then the shipment links, so an address with the wrong type and a
		/// shipment link reports the type error. A null address passes both checks.
		/// </summary>
		private void CheckInformationalAddress(Address address, ADT_AddressType addressType)
		{
			if (address != null)
			{
				if (address.ADR_ADT_Id != addressType)
				{
					throw new ArgumentException($"Address must be of type {addressType}");
				}
				if (address.ShipmentFrom != null || address.ShipmentTo != null)
				{
					throw new ArgumentException($"Address of type {addressType} must not be associated with a shipment");
				}
			}
		}

		/// <summary>
		/// Returns the first nonzero HUB_TAX_Id among the active addresses, in collection order.
		/// For example, addresses with values 0, 7 and 9 give 7. It returns 0 when none has one or
		/// when ActiveItems is null. ToArray takes a snapshot, so the loop does not run over the
		/// live collection.
		/// </summary>
		public int HUB_TAX_Id
		{
			get
			{
				foreach (var item in this.Addresses.ActiveItems?.ToArray() ?? Enumerable.Empty<Address>())
				{
					// HUB_TAX_Id_Default is diabled, because Hub isn't available on consignor/consignee, and that is more important than setting defaults
					if (item.HUB_TAX_Id != 0) 
					{ 
						return item.HUB_TAX_Id;
					}
				} 
				return 0;
			}
		}

		/// <summary>
		/// Same first-nonzero rule as HUB_TAX_Id, over COU_TAX_Id of the active addresses; the
		/// order of Addresses decides which country tax wins when several are set.
		/// </summary>
		public int COU_TAX_Id
		{
			get
			{
				foreach (var item in this.Addresses.ActiveItems?.ToArray() ?? Enumerable.Empty<Address>())
				{
					if (item.COU_TAX_Id != 0) 
					{ 
						return item.COU_TAX_Id; 
					}
				} 
				return 0; 
			}
		}

        /// <summary>
        /// Construction tax applies only when the price service type is a construction service and
        /// the customer is a construction company; a missing service type or customer means false.
        /// </summary>
        private bool UseConstructionTax
        {
            get
            {
                // Keep the boolean logic at a single place using the generated properties
                if (this.PriceServiceType == null || 
                    this.Customer == null)
                {
                    return false;
                }

                return this.PriceServiceType.PST_ConstructionService && this.Customer.CUS_ConstructionCompany;
            }
        }

        /// <summary>
        /// Empty when construction tax does not apply; otherwise the name of Construction_TAX_Id
        /// for this office from the tax-rate cache.
        /// </summary>
        public string ConstructionTaxName
        {
            get
            {
                return UseConstructionTax ? _cache.TaxRates.GetName(OFF_Id, Construction_TAX_Id) : "";
            }
        }

        /// <summary>
        /// The office's reverse-construction tax id when construction tax applies, and 0 when it
        /// does not or when there is no office.
        /// </summary>
        public int Construction_TAX_Id
        {
            get
            {
                if (UseConstructionTax) 
                { 
                    return Office?.OFF_TAX_Id_ReverseConstruction ?? 0; 
                }
                else 
                { 
                    return 0; 
                }
            }
        }

        /// <summary>
        /// The id is passed to the cache even when HUB_TAX_Id is 0, so the result for 0 depends on
        /// what GetName returns for that id.
        /// </summary>
        public string HUB_TAX_Name
        {
            get { return _cache.TaxRates.GetName(OFF_Id, HUB_TAX_Id); }
        }

        public string COU_TAX_Name
        {
            get { return _cache.TaxRates.GetName(OFF_Id, COU_TAX_Id); }
        }

        /// <summary>
        /// CUS_TAX_Id is used as-is, unlike the hub and country ids, which are searched across
        /// addresses.
        /// </summary>
        public string CUS_TAX_Name
        {
            get { return _cache.TaxRates.GetName(OFF_Id, CUS_TAX_Id); }
        }

        public string OFF_TAX_Name
        {
            // With no office, tax id 0 is looked up.
            get { return _cache.TaxRates.GetName(OFF_Id, Office?.OFF_TAX_Id ?? 0); }
        }

        /// <summary>
        /// A nonzero freight-bill report on the consignment type overrides the loaded report.
        /// Otherwise the value loaded by LoadReports is used. The getter relies on LoadReports
        /// filling _REP_Id_FreightBill, because .Value on a field that is still null throws
        /// InvalidOperationException.
        /// </summary>
        public int REP_Id_FreightBill
        {
            get
            {
                // Check if the consignment type should use a certain report type
                var reportForEmail = ConsignmentType?.CNT_REP_Id_FreightBill;
                // GetValueOrDefault maps both "no consignment type" and a null report column to 0,
                // so both fall through to the loaded report, as does an explicit 0.
                if (reportForEmail.GetValueOrDefault() != 0)
                {
                    return reportForEmail.GetValueOrDefault();
                }

                // Load last report if not loaded
                if (_REP_Id_FreightBill == null) { LoadReports(); }
                return _REP_Id_FreightBill.Value;
            }
        }

        /// <summary>
        /// Same lazy pattern as the freight bill report but with no consignment-type override; each
        /// report field is checked on its own, so LoadReports runs whenever this particular field
        /// is still null.
        /// </summary>
        public int REP_Id_FreightBillInternet
        {
            get
            {
                // Load last report if not loaded
                if (_REP_Id_FreightBillInternet == null) { LoadReports(); }
                return _REP_Id_FreightBillInternet.Value;
            }
        }

        /// <summary>
        /// Lazy checklist report id; relies on LoadReports setting the field before .Value is read.
        /// </summary>
        public int REP_Id_FreightBillChecklist
        {
            get
            {
                // Load last report if not loaded
                if (_REP_Id_FreightBillChecklist == null) { LoadReports(); }
                return _REP_Id_FreightBillChecklist.Value;
            }
        }

        /// <summary>
        /// Lazy package-label report id with the same reliance on LoadReports.
        /// </summary>
        public int REP_Id_PackageLabel
        {
            get
            {
                // Load last report if not loaded
                if (_REP_Id_PackageLabel == null) { LoadReports(); }
                return _REP_Id_PackageLabel.Value;
            }
        }

        public string DeliveryOptionsString 
        {
        get 
        {
            // Active delivery options are ordered by DDO_Id and their names trimmed. Unlike the
            // other summaries, blank names are not skipped, so names "A", " " and "B" give "A, ,
            // B". The assert only runs in debug builds.
            IEnumerable<string> deliveryOptionNames =
                DeliveryOptions
                .ActiveItems
                .OrderBy(d => d.DDO_Id)
                .Select(deo =>
                {
                    System.Diagnostics.Debug.Assert(deo.DEO_Name != null);
                    return deo.DEO_Name.Trim();
                });
            return String.Join(", ", deliveryOptionNames);
        }
        }

        /// <summary>
        /// Joins the non-empty names of active containers in name order. For example, containers
        /// "B", "" and "A" give "A, B". Duplicated names appear each time.
        /// </summary>
        public string ContainerSummary
        {
            get
            {
                var containerSummary = new StringBuilder();
                // first tracks whether anything has been written yet, not the loop position, so
                // skipped empty names at the start do not produce a leading separator.
                var first = true;
                // Concat any container names
                foreach (var container in
                    Containers
                    .ActiveItems
                    .OrderBy(c => c.CON_Name))
                {
                    if (container.CON_Name != "")
                    {
                        if (!first)
                        {
                            containerSummary.Append(", ");
                        }
                        containerSummary.Append(container.CON_Name);
                        first = false;
                    }
                }
                return containerSummary.ToString();
            }
        }

        /// <summary>
        /// Joins non-empty package ids ordered by PAC_Id. For example, packages 3:"X", 1:"" and
        /// 2:"Y" give "Y, X". It reads Packages directly rather than ActiveItems as the container
        /// summary does, and duplicates are kept.
        /// </summary>
        public string PackageIdSummary
        {
            get
            {
                var packageIdSummary = new StringBuilder();
                var first = true;
                foreach (var package in Packages.OrderBy(p => p.PAC_Id))
                {
                    if (package.PAC_PackageId != "")
                    {
                        if (!first)
                        {
                            packageIdSummary.Append(", ");
                        }
                        packageIdSummary.Append(package.PAC_PackageId);
                        first = false;
                    }
                }
                return packageIdSummary.ToString();
            }
        }

        /// <summary>
        /// Same join as PackageIdSummary over PAC_PackageType, in PAC_Id order; repeated types are
        /// listed each time.
        /// </summary>
        public string PackageTypeSummary
        {
            get
            {
                var packageTypeSummary = new StringBuilder();
                var first = true;
                foreach (var package in Packages.OrderBy(p => p.PAC_Id))
                {
                    if (package.PAC_PackageType != "")
                    {
                        if (!first)
                        {
                            packageTypeSummary.Append(", ");
                        }
                        packageTypeSummary.Append(package.PAC_PackageType);
                        first = false;
                    }
                }
                return packageTypeSummary.ToString();
            }
        }

        /// <summary>
        /// Same join over PAC_GoodsType, skipping empty values and keeping the PAC_Id order.
        /// </summary>
        public string PackageGoodsTypeSummary
        {
            get
            {
                var packageGoodsTypeSummary = new StringBuilder();
                var first = true;
                foreach (var package in Packages.OrderBy(p => p.PAC_Id))
                {
                    if (package.PAC_GoodsType != "")
                    {
                        if (!first)
                        {
                            packageGoodsTypeSummary.Append(", ");
                        }
                        packageGoodsTypeSummary.Append(package.PAC_GoodsType);
                        first = false;
                    }
                }
                return packageGoodsTypeSummary.ToString();
            }
        }

        /// <summary>
        /// Same join over PAC_Text; texts that themselves contain commas cannot be told apart from
        /// the separator in the result.
        /// </summary>
        public string PackageTextSummary
        {
            get
            {
                var packageTextSummary = new StringBuilder();
                var first = true;
                foreach (var package in Packages.OrderBy(p => p.PAC_Id))
                {
                    if (package.PAC_Text != "")
                    {
                        if (!first)
                        {
                            packageTextSummary.Append(", ");
                        }
                        packageTextSummary.Append(package.PAC_Text);
                        first = false;
                    }
                }
                return packageTextSummary.ToString();
            }
        }

        #region PriceItemSummary

        /// <summary>
        /// Read straight from the _deliveryPrice field, while WebPrice and the tax amounts go
        /// through the DeliveryPrice property.
        /// </summary>
        public decimal ExpectedCostPriceItems
        {
            get { return _deliveryPrice.ExpectedCost; }
        }

        public decimal ActualCostPriceItems
        {
            get { return _deliveryPrice.ActualCost_Standard; }
        }

        /// <summary>
        /// For each price item in PIT_Id order, the description is used, falling back to PCC_Name
        /// when the description is empty. An item with both empty adds nothing. For example, items
        /// ("Freight", "A"), ("", "Fuel") and ("", "") give "Freight, Fuel".
        /// </summary>
        public string PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();
                
                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_Descr != "")
                    {
                        if (!first)
                        { summary.Append(", "); }
                        
                        summary.Append(priceItem.PIT_Descr);
                        first = false;
                    }
                    else if (priceItem.PCC_Name != "")
                    {
                        if (!first)
                        { summary.Append(", "); }
                        
                        summary.Append(priceItem.PCC_Name);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Uses only PCC_Name, so an item with a description but an empty name is left out here
        /// even though PriceItemSummary shows it.
        /// </summary>
        public string PriceItemNameSummary
        {
            get
            {
                var summary = new StringBuilder();
                
                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PCC_Name != "")
                    {
                        if (!first)
                        { summary.Append(", "); }
                        
                        summary.Append(priceItem.PCC_Name);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Joins the non-empty PIT_ExtraId1 values of all price items in PIT_Id order; ExtraId2 to
        /// ExtraId8 below repeat this rule for their own column.
        /// </summary>
        public string ExtraId1PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();

                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_ExtraId1 != "") {
                        if (!first)
                        { summary.Append(", "); }

                        summary.Append(priceItem.PIT_ExtraId1);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Same join over PIT_ExtraId2.
        /// </summary>
        public string ExtraId2PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();

                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_ExtraId2 != "")
                    {
                        if (!first)
                        { summary.Append(", "); }

                        summary.Append(priceItem.PIT_ExtraId2);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Same join over PIT_ExtraId3.
        /// </summary>
        public string ExtraId3PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();

                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_ExtraId3 != "")
                    {
                        if (!first)
                        { summary.Append(", "); }

                        summary.Append(priceItem.PIT_ExtraId3);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Same join over PIT_ExtraId4.
        /// </summary>
        public string ExtraId4PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();

                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_ExtraId4 != "")
                    {
                        if (!first)
                        { summary.Append(", "); }

                        summary.Append(priceItem.PIT_ExtraId4);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Same join over PIT_ExtraId5.
        /// </summary>
        public string ExtraId5PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();

                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_ExtraId5 != "")
                    {
                        if (!first)
                        { summary.Append(", "); }

                        summary.Append(priceItem.PIT_ExtraId5);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Same join over PIT_ExtraId6.
        /// </summary>
        public string ExtraId6PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();

                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_ExtraId6 != "")
                    {
                        if (!first)
                        { summary.Append(", "); }

                        summary.Append(priceItem.PIT_ExtraId6);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Same join over PIT_ExtraId7.
        /// </summary>
        public string ExtraId7PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();

                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_ExtraId7 != "")
                    {
                        if (!first)
                        { summary.Append(", "); }

                        summary.Append(priceItem.PIT_ExtraId7);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        /// <summary>
        /// Same join over PIT_ExtraId8.
        /// </summary>
        public string ExtraId8PriceItemSummary
        {
            get
            {
                var summary = new StringBuilder();

                var first = true;
                foreach (var priceItem in PriceItems.OrderBy(p => p.PIT_Id))
                {
                    if (priceItem.PIT_ExtraId8 != "") {
                        if (!first)
                        { summary.Append(", "); }

                        summary.Append(priceItem.PIT_ExtraId8);
                        first = false;
                    }
                }
                return summary.ToString();
            }
        }

        #endregion
        #region AttachmentFileTypeSummary

        /// <summary>
        /// Lists each attachment file type name once, in order of first appearance after sorting
        /// active attachments by DEA_FFT_Id. For example, attachments with types (1, "PDF"), (1,
        /// "PDF") and (2, "JPG") give "PDF, JPG". fileTypeList is the record of names already
        /// written, and it also keeps repeats from adding a separator.
        /// </summary>
        public string AttachmentFileTypeSummary
        {
            get
            {
                var fileTypeSummary = new StringBuilder();
                var fileTypeList = new List<string>();
            
                var first = true;
                foreach (var attachment in Attachments.ActiveItems.OrderBy(a => a.DEA_FFT_Id))
                {
                    if (attachment.FFT_Name != "")
                    {
                        if (!first && !fileTypeList.Contains(attachment.FFT_Name))
                        { fileTypeSummary.Append(", "); }

                        // For ensuring the FFT_Name only is shown once - to avoid duplications.
                        if (!fileTypeList.Contains(attachment.FFT_Name))
                        {
                            fileTypeSummary.Append(attachment.FFT_Name);
                            fileTypeList.Add(attachment.FFT_Name);
                        }

                        first = false;
                    }
                }
                return fileTypeSummary.ToString();
            }
        }
        #endregion

        /// <summary>
        /// TotalIncome and Income give the same sum; either read recomputes the cached totals first
        /// when they have been invalidated.
        /// </summary>
        public decimal TotalIncome
		{
			get { return DirectIncome + IndirectIncome; }
		}

		public decimal Income
		{
			get { return DirectIncome + IndirectIncome; }
		}

		public decimal WebPrice
		{
			get { return DeliveryPrice.Price_Customer; }
		}

		public decimal PriceWithoutFuelExtra
		{
			get { return DeliveryPrice.PriceWithoutFuelExtra_Customer; }
		}

        /// <summary>
        /// The format "#0.00####" shows at least two and at most six decimals, using the current
        /// culture's separator. For example, 12.5 gives "12.50" and 0.1234567 gives "0.123457". The
        /// labels come from the terminology provider.
        /// </summary>
        public string TotalIncomeToolTip
        {
            get
            {
                return TerminologyProvider.GetTerminology("ORD_TXT_Direct") + ": " +
                        DirectIncome.ToString("#0.00####") + 
                        " " + TerminologyProvider.GetTerminology("ORD_TXT_Indirect") +
                        ": " + IndirectIncome.ToString("#0.00####");
            }
        }

		/// <summary>
		/// TotalCost and Cost are the same sum of direct and indirect cost.
		/// </summary>
		public decimal TotalCost
		{
			get { return DirectCost + IndirectCost; }
		}

		public decimal Cost
		{
			get { return DirectCost + IndirectCost; }
		}

        public string TotalCostToolTip
        {
            get
            {
                return TerminologyProvider.GetTerminology("ORD_TXT_Direct") + ": " +
                        DirectCost.ToString("#0.00####") + 
                        " " + TerminologyProvider.GetTerminology("ORD_TXT_Indirect") +
                        ": " + IndirectCost.ToString("#0.00####");
            }
        }

        /// <summary>
        /// Income minus cost over both the direct and indirect parts.
        /// </summary>
        public decimal TotalResult
		{
			get { return TotalIncome - TotalCost; }
		}

        /// <summary>
        /// Returns empty for zero income, since decimal division by zero throws. "P2" multiplies by
        /// 100 and keeps two decimals, so a result of 25 on an income of 200 gives 12.50 with the
        /// current culture's percent sign.
        /// </summary>
        public string FormattedContributionMargin
        {
            get
            {
                if (TotalIncome == 0)
                {
                    return string.Empty;
                }

                return ((TotalResult) / (TotalIncome)).ToString("P2");
            }
        }

		/// <summary>
		/// Same value as TotalResult, through the Income and Cost aliases.
		/// </summary>
		public decimal Result
		{
			get { return Income - Cost; }
		}

		#region Direct/Indirect income/cost
		
		/// <summary>
		/// Calculate totals for income and cost.
		/// </summary>
		private void SummarizeIncomeAndCost()
		{
			// Include shipments and addresses.
			var directIncome = 0m;
			var directCost = 0m;
			var indirectIncome = 0m;
			var indirectCost = 0m;
			var resourceValue = 0m;
			// Internal indirect amounts on a shipment count as direct here, and only
			// SHI_IndirectIncome and SHI_IndirectCost feed the indirect totals. Cloned item lists
			// are enumerated, so collection changes during the loop do not break it.
			foreach (var item in this._shipments.ActiveItems.ItemsClone)
			{
				directIncome += item.SHI_Income + item.SHI_InternalIndirectIncome;
                directCost += item.SHI_Cost + item.SHI_InternalIndirectCost;
				resourceValue += item.SHI_ResourceValue + item.SHI_InternalIndirectResourceValue;
				indirectIncome += item.SHI_IndirectIncome;
				indirectCost += item.SHI_IndirectCost;
			}
			// Each address recalculates its own totals before they are read. Addresses add only to
			// direct income, direct cost and resource value, with null amounts counted as 0.
			foreach (var item in Addresses.ActiveItems.ItemsClone)
			{
				item.SummarizeIncomeAndCost();
				directIncome += item.Income.GetValueOrDefault();
				directCost += item.Cost.GetValueOrDefault();
				resourceValue += item.ResourceValue.GetValueOrDefault();
			}
			// Totals are built in locals and stored together, and the flag is cleared last. If
			// anything throws, the previous totals stay and the flag stays set, so the next read
			// tries again.
			_directIncome = directIncome;
			_directCost = directCost;
			_resourceValue = resourceValue;
			_indirectIncome = indirectIncome;
			_indirectCost = indirectCost;

			_summarizeIncomeAndCostNeeded = false;
		}

		/// <summary>
		/// Only marks the totals stale; no property change is raised, so bound views show new
		/// amounts only when they read them again.
		/// </summary>
		internal void InvalidateIncomeAndCostSummary()
		{
			_summarizeIncomeAndCostNeeded = true;
		}

		/// <summary>
		/// Each of the five amount getters recomputes while the flag is set, and one recompute
		/// fills all five fields, so reading several of them in a row costs one pass.
		/// </summary>
		public decimal DirectIncome
		{
			get
			{
				if (_summarizeIncomeAndCostNeeded) { SummarizeIncomeAndCost(); }
				return _directIncome;
			}
		}

		public decimal DirectCost
		{
			get
			{
				if (this._summarizeIncomeAndCostNeeded) { this.SummarizeIncomeAndCost(); }
				return _directCost;
			}
		}

		public decimal ResourceValue
		{
			get
			{
				if (_summarizeIncomeAndCostNeeded) { SummarizeIncomeAndCost(); }
				return _resourceValue;
			}
		}

		public decimal IndirectIncome
		{
			get
			{
				if (_summarizeIncomeAndCostNeeded) { SummarizeIncomeAndCost(); }
				return _indirectIncome;
			}
		}

		public decimal IndirectCost
		{
			get
			{
				if (_summarizeIncomeAndCostNeeded) { SummarizeIncomeAndCost(); }
				return _indirectCost;
			}
		}

		/// <summary>
		/// Direct income minus direct cost, each refreshed if stale.
		/// </summary>
		public decimal DirectResult
		{
			get { return DirectIncome - DirectCost; }
		}

		/// <summary>
		/// Indirect income minus indirect cost.
		/// </summary>
		public decimal IndirectResult
		{
			get { return IndirectIncome - IndirectCost; }
		}

		/// <summary>
		/// True when either indirect amount is nonzero; reading it also refreshes stale totals.
		/// </summary>
		public bool HasIndirectValues =>
				this.IndirectIncome != 0 ||
				this.IndirectCost != 0;

		#endregion

		/// <summary>
		/// Nullable because it passes on SumTax as is; FormattedTax treats null as 0.
		/// </summary>
		public decimal? Tax
		{
			get { return DeliveryPrice.SumTax(); }
		}

		public decimal WebTax
		{
			get { return DeliveryPrice.Tax_Customer; }
		}

		public decimal TaxWithoutFuelExtra
		{
			get { return DeliveryPrice.TaxWithoutFuelExtra_Customer; }
		}

		public string FormattedTax
		{
			get 
			{
				// Without an office or an office currency, there is no currency to format with, so
				// the result is empty.
				if (OFF_Id == 0 || CUR_Id_Standard == 0) { return ""; }

				var tax = Tax.GetValueOrDefault();
				
				// Orders flagged as not to be invoiced always show a zero tax, whatever the price
				// calculation holds.
				if (this.DEL_NotToBeInvoiced)
				{
					tax = 0m;
				}

				return _cache.Currencies.GetSingle(OFF_Id, CUR_Id_Standard, true).GetPriceTaxString(tax);
			}
		}
        #region Important amounts regarded prices

        /// <summary>
        /// The office currency, or 0 when the office is not set; the other currency ids fall back
        /// to this value.
        /// </summary>
        public int CUR_Id_Standard
        {
            get
            {
                return Office != null ? Office.OFF_CUR_Id : 0;
            }
        }

        /// <summary>
        /// Falls back to 2 decimals when the currency is not found or its price decimals lie
        /// outside 0 to 6. For example, 3 stays 3 and 8 gives 2. For a null value the two range
        /// checks are both false, so the explicit null check is what catches it.
        /// </summary>
        internal int CurrencyNumberOfDecimals
        {
            get
            {
                var numberOfDecimals = _cache.Currencies.GetSingle(OFF_Id, CUR_Id_Standard, true)?.CUR_NumberOfDecimalsPrice;

                if (numberOfDecimals < 0 ||
                    numberOfDecimals > 6 ||
                    numberOfDecimals == null)
                { // If this happens, some default value will be returned, and no error will occur, because crashing is not an option
                    return 2;
                }

                return numberOfDecimals.Value;
            }
        }

        /// <summary>
        /// The customer's currency when the customer has a nonzero one, otherwise the office
        /// currency.
        /// </summary>
        public int CUR_Id_Customer
        {
            get
            {
                return Customer != null && Customer.CUS_CUR_Id != 0 ? Customer.CUS_CUR_Id : CUR_Id_Standard;
            }
        }

        /// <summary>
        /// The currency of the price list found by PriceListHelper, or the office currency when no
        /// price list is found.
        /// </summary>
        public int CUR_Id_PriceList
        {
            get
            {
                return PriceListHelper.PriceList != null 
                    ? PriceListHelper.PriceList.PLI_CUR_Id 
                    : CUR_Id_Standard;
            }
        }

        public string PriceListCurrencyCode
        {
            get
            {
                return _cache.Currencies.GetCode(this.OFF_Id, this.CUR_Id_PriceList);
            }
        }

        /// <summary>
        /// True only when both currencies are known and differ. For example, price list currency 2
        /// and customer currency 3 give true. A customer without a currency falls back to the
        /// office currency, so the price list is then compared against the office.
        /// </summary>
        public bool ShowPriceListCurrencyCode
        {
            get
            {
                return this.CUR_Id_PriceList != 0 && 
                    this.CUR_Id_Customer != 0 && 
                    this.CUR_Id_PriceList != this.CUR_Id_Customer;
            }
        }
        #endregion

        /// <summary>
        /// Needed by UI.
        /// </summary>
        /// <remarks>
        /// This filter propagate in cells, so association, refcusotmer are effected
        /// </remarks>
        public int REG_Id_Filter
        {
            get { return _REG_Id_Filter; }
            set
            {
                // Nothing is raised when the same filter is assigned again, so the autocomplete
                // lists are rebuilt only on a real change.
                if (_REG_Id_Filter != value)
                {
                    _REG_Id_Filter = value;
                    OnPropertyChanged("REG_Id_Filter");
                    // All customer dependent autocompletes must be repopulated
                    // if filter is changed. No check agains original filterid 
                    // is needed -- dumb onpropchange is more easy and lazy.
                    OnPropertyChanged("AutoCompleteCustomerCode");
                    OnPropertyChanged("AutoCompleteCustomerName");
                    OnPropertyChanged("AutoCompleteCustomerPhone");
                    OnPropertyChanged("AutoCompleteReferenceCustomerCode");
                    OnPropertyChanged("AutoCompleteReferenceCustomerName");
                }
            }
        }

        public Common.ObservableCollectionEx<object> ShipmentsAndTerminals
        {
            get { return _shipmentsAndTerminals; }
            set { _shipmentsAndTerminals = value; }
        }

        /// <summary>
        /// Gets the invoices summaries associated with the delivery.
        /// </summary>
        public Common.ObservableCollectionEx<DeliveryInvoiceInformation> Invoices
        {
            // Read-only: the collection instance is fixed and callers change its contents, not the
            // reference.
            get { return _invoices; }
        }

        public Common.ObservableCollectionEx<DeliverySupplierBillInformation> SupplierBills
        {
            get { return _supplierBills; }
        }
        
        public Common.ObservableCollectionEx<DeliverySalaryInformation> Salaries
        {
            get { return _salaries; }
        }
        
        public Common.ObservableCollectionEx<DeliveryReceiptInformation> Receipts
        {
            get { return _receipts; }
        }

        // Some design requirement posts could be solved as needed by UI with static ressourcedictionary and layout, but not all
        // Because of this we mapped settings directly to the Order object. 

        public bool ShowPrices
        {
            // False when no settings object has been assigned.
            get { return _settings?.ShowPrices ?? false; }
        }

        /// <summary>
        /// Forwards only a ShowPrices change from the settings object, so bindings on this
        /// delivery's ShowPrices refresh.
        /// </summary>
        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Settings.ShowPrices))
            {
                OnPropertyChanged(nameof(ShowPrices));
            }
        }

        public Settings Settings
        {
            get 
            {
                return _settings;
            }
            // The handler is removed from the old settings before the replacement, so the old
            // object no longer calls into this delivery. Assigning the same instance removes and
            // re-adds it, which keeps exactly one subscription. ShowPrices is raised on every
            // assignment, changed or not.
            set
            {
                if(_settings != null)
                {
                    _settings.PropertyChanged -= Settings_PropertyChanged;
                }

                _settings = value;

                if (_settings != null)
                {
                    _settings.PropertyChanged += Settings_PropertyChanged;
                }

                OnPropertyChanged(nameof(ShowPrices));
            }
        }

        /// <summary>
        /// Gets an object that encapsulate logic for finding price list to use in various contexts.
        /// </summary>
        public PriceListHelper PriceListHelper => _priceListHelper;

        public bool ShowConsignedPackages
        {
            get { return _showConsignedPackages; }

            set
            {
                // PackagesOrConsignedPackages is notified too, since its contents depend on this
                // flag.
                if (_showConsignedPackages != value)
                {
                    _showConsignedPackages = value;
                    OnPropertyChanged(nameof(ShowConsignedPackages));
                    OnPropertyChanged(nameof(PackagesOrConsignedPackages));
                }
            }
        }

        public bool ShowConsignedPODs
        {
            get { return _showConsignedPODs; }

            set
            {
                // PODs is notified as well, since the shown proofs of delivery switch with this
                // flag.
                if (_showConsignedPODs != value)
                {
                    _showConsignedPODs = value;
                    OnPropertyChanged(nameof(ShowConsignedPODs));
                    OnPropertyChanged(nameof(PODs));
                }
            }
        }
    }
}
