/*
 * Wraps one delivery row of a supplier bill so report templates can read it. Most scalar
 * properties read and write straight through to the model object. Names and codes for customers,
 * countries, service and vehicle types, price lists, statuses, tax rates and regions are instead
 * looked up in the shared cache on every read, keyed by the office id. The constructor creates the
 * child lists for shipments, addresses, price items, products, packages and PODs empty, and
 * outside code fills them through the public fields. Derived members format time, join product
 * lists, pick the dominant pricing dimension and pull accounting rows from the header's sales
 * ledger items, so they reflect whatever those lists and the header hold at the moment of reading.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;

using Country = Cyritia.Main.Common.CacheItems.SelectableItems.Country;
using CustomerReference = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerReference;
using Status = Cyritia.Main.Common.CacheItems.SelectableItems.Status;
using TaxRate = Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate;
using Customer = Cyritia.Main.Common.CacheItems.DataItems.Customer;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using PriceList = Cyritia.Main.Common.CacheItems.SelectableItems.PriceList;
using PriceServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceType;
using PriceVehicleType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceVehicleType;
using TimeFailureReason = Cyritia.Main.Common.CacheItems.SelectableItems.TimeFailureReason;
using NodaTime;

namespace Cyritia.Main.Order.ReportData.SupplierBills {
   /// <summary>
   /// Extends BillItem. ItemId and OFF_Id are overridden to come from the wrapped model, and the
   /// Header set in the constructor is the one that the accounting rows and the lazily built
   /// consignment POD list read from.
   /// </summary>
   public class Delivery : BillItem {
      /// <summary>
      /// Held by reference and never replaced. Every pass-through setter below writes into this
      /// object, so changes made through the wrapper are seen by anything else holding the same
      /// model.
      /// </summary>
      private readonly Cyritia.Main.Model.ReportData.SupplierBills.Delivery _model;
      /// <summary>
      /// Deliveries combined under this one. AddCombinationChild fills it and sets each child's
      /// CombinationParent in the same step.
      /// </summary>
      public BillItemList<Delivery> CombinationChildren;

      /// <summary>
      /// Back reference set by AddCombinationChild on the parent. It stays null for a delivery that
      /// was never added as a child.
      /// </summary>
      public Delivery CombinationParent  { get; set; }

      /// <summary>
      /// Walked by ConsignmentPODs, which follows each entry's ConsignedShipments to the PODs of
      /// their deliveries.
      /// </summary>
      public ShipmentList Shipments;
      /// <summary>
      /// Built with the header like Shipments, but ConsignmentPODs does not read this list; it
      /// reads the ConsignedShipments of the entries in Shipments instead.
      /// </summary>
      public ShipmentList ConsignedShipments;
      public BillItemList<Address> Addresses;
      /// <summary>
      /// Created with both the header and this delivery as owner, like Addresses.
      /// </summary>
      public BillItemList<PriceItem> PriceItems;
      public BillItemList<Product> Products;
      public BillItemList<Package> Packages;
      /// <summary>
      /// LatestPod returns the last element of this list, so the latest POD is whichever one was
      /// added last, not the one with the newest date.
      /// </summary>
      public BillItemList<POD> PODs;
      /// <summary>
      /// Lazy store for ConsignmentPODs, where null means not yet built. Once built it is never
      /// cleared, so later changes to the shipment lists or their PODs are not picked up.
      /// </summary>
      private BillItemList<POD> _consignmentPODs = null;

      /// <summary>
      /// Asked for a new helper on every read of Accounting; the helper itself is not kept.
      /// </summary>
      protected readonly IAccountingRowHelperFactory _supplierBillsAccountingRowHelperFactory;
      /// <summary>
      /// Source of every lookup property below. Each lookup passes OFF_Id first, so cached entries
      /// are resolved per office.
      /// </summary>
      protected readonly ICache _cache;

      /// <summary>
      /// Read by Accounting for its ledger items and by ConsignmentPODs when it creates its list.
      /// </summary>
      public override Header Header { get; set; }

      /// <summary>
      /// Looked up again on every read, not stored. The code and name properties below each repeat
      /// the lookup.
      /// </summary>
      public Country CountryFrom => _cache.Countries.GetSingle(OFF_Id, DEL_COU_Id_From);
      public Country CountryTo => _cache.Countries.GetSingle(OFF_Id, DEL_COU_Id_To);

      /// <summary>
      /// Identity of the delivery. ItemId and the Accounting filter both read it, so changing it
      /// changes which ledger items count as this delivery's.
      /// </summary>
      public int DEL_Id
        {
            get => _model.DEL_Id;
            set => _model.DEL_Id = value;
        }
      /// <summary>
      /// Set from the model in the constructor. Because the setter writes into _model, _model must
      /// already be assigned when it runs.
      /// </summary>
      public override int OFF_Id
        {
            get => _model.OFF_Id;
            protected set => _model.OFF_Id = value;
        }
      /// <summary>
      /// BillItem's generic id for this item is the delivery id.
      /// </summary>
      internal override int ItemId => DEL_Id;

      /// <summary>
      /// Stored as-is. AddCombinationChild does not update this id or the CombinationChild flag; it
      /// only links the in-memory objects.
      /// </summary>
      public int DEL_Id_Combination  { get => _model.DEL_Id_Combination; set => _model.DEL_Id_Combination = value; }
		public bool RegularOrder  { get => _model.RegularOrder; set => _model.RegularOrder = value; }
		public bool CombinationChild  { get => _model.CombinationChild; set => _model.CombinationChild = value; }
      public bool ConsignmentMember  { get => _model.ConsignmentMember; set => _model.ConsignmentMember = value; }
      public bool ConsignmentParent { get => _model.ConsignmentParent; set => _model.ConsignmentParent = value; }
      public int DEL_Id_CollectionFreight  { get => _model.DEL_Id_CollectionFreight; set => _model.DEL_Id_CollectionFreight = value; }
      public string DEL_FreightBill_CollectionFreight  { get => _model.DEL_FreightBill_CollectionFreight; set => _model.DEL_FreightBill_CollectionFreight = value; }
		public int DEL_Id_Presentation  { get => _model.DEL_Id_Presentation; set => _model.DEL_Id_Presentation = value; }
		public int DEL_COU_Id_From  { get => _model.DEL_COU_Id_From; set => _model.DEL_COU_Id_From = value; }
		public int DEL_COU_Id_To  { get => _model.DEL_COU_Id_To; set => _model.DEL_COU_Id_To = value; }

      /// <summary>
      /// These four use null-conditional access, so each gives null when the country lookup returns
      /// null.
      /// </summary>
      public string DEL_COU_Code_From => CountryFrom?.Code;
      public string DEL_COU_Code_To => CountryTo?.Code;
      public string DEL_COU_Name_From => CountryFrom?.Name;
      public string DEL_COU_Name_To => CountryTo?.Name;

      public string ADR_AddrLine1_From  { get => _model.ADR_AddrLine1_From; set => _model.ADR_AddrLine1_From = value; }
		public string ADR_AddrLine2_From  { get => _model.ADR_AddrLine2_From; set => _model.ADR_AddrLine2_From = value; }
		public string ADR_AddrLine3_From  { get => _model.ADR_AddrLine3_From; set => _model.ADR_AddrLine3_From = value; }
		public string ADR_Street_From  { get => _model.ADR_Street_From; set => _model.ADR_Street_From = value; }
		public string ADR_StreetNo_From  { get => _model.ADR_StreetNo_From; set => _model.ADR_StreetNo_From = value; }
		public string ADR_ZipCode_From  { get => _model.ADR_ZipCode_From; set => _model.ADR_ZipCode_From = value; }
		public string ADR_City_From  { get => _model.ADR_City_From; set => _model.ADR_City_From = value; }
		public string ADR_AddrLine1_To  { get => _model.ADR_AddrLine1_To; set => _model.ADR_AddrLine1_To = value; }
		public string ADR_AddrLine2_To  { get => _model.ADR_AddrLine2_To; set => _model.ADR_AddrLine2_To = value; }
		public string ADR_AddrLine3_To  { get => _model.ADR_AddrLine3_To; set => _model.ADR_AddrLine3_To = value; }
		public string ADR_Street_To  { get => _model.ADR_Street_To; set => _model.ADR_Street_To = value; }
		public string ADR_StreetNo_To  { get => _model.ADR_StreetNo_To; set => _model.ADR_StreetNo_To = value; }
		public string ADR_ZipCode_To  { get => _model.ADR_ZipCode_To; set => _model.ADR_ZipCode_To = value; }
		public string ADR_City_To  { get => _model.ADR_City_To; set => _model.ADR_City_To = value; }
		public LocalDate DEL_OrderDate  { get => _model.DEL_OrderDate; set => _model.DEL_OrderDate = value; }
		public LocalDate DEL_SenderReferenceDate  { get => _model.DEL_SenderReferenceDate; set => _model.DEL_SenderReferenceDate = value; }

		public bool DEL_CollectionFreight  { get => _model.DEL_CollectionFreight; set => _model.DEL_CollectionFreight = value; }

		public string DEL_ProjectNumber  { get => _model.DEL_ProjectNumber; set => _model.DEL_ProjectNumber = value; }
		public string DEL_GoodsType  { get => _model.DEL_GoodsType; set => _model.DEL_GoodsType = value; }
		public string DEL_Text  { get => _model.DEL_Text; set => _model.DEL_Text = value; }
		public string DEL_ExtraText  { get => _model.DEL_ExtraText; set => _model.DEL_ExtraText = value; }
      public string DEL_ExternalMessage  { get => _model.DEL_ExternalMessage; set => _model.DEL_ExternalMessage = value; }

      public string DEL_SenderInstruction { get => _model.DEL_SenderInstruction; set => _model.DEL_SenderInstruction = value; }
		public decimal DEL_OffTimeFactor  { get => _model.DEL_OffTimeFactor; set => _model.DEL_OffTimeFactor = value; }
		public decimal? DEL_Volume  { get => _model.DEL_Volume; set => _model.DEL_Volume = value; }
		public decimal? DEL_Area  { get => _model.DEL_Area; set => _model.DEL_Area = value; }
		public decimal? DEL_LoadMeter  { get => _model.DEL_LoadMeter; set => _model.DEL_LoadMeter = value; }
		public decimal? DEL_Weight  { get => _model.DEL_Weight; set => _model.DEL_Weight = value; }
		public decimal? DEL_ExtraDimension1  { get => _model.DEL_ExtraDimension1; set => _model.DEL_ExtraDimension1 = value; }
		public decimal? DEL_ExtraDimension2  { get => _model.DEL_ExtraDimension2; set => _model.DEL_ExtraDimension2 = value; }
		public decimal? DEL_ExtraDimension3  { get => _model.DEL_ExtraDimension3; set => _model.DEL_ExtraDimension3 = value; }
		public decimal? DEL_ExtraDimension4  { get => _model.DEL_ExtraDimension4; set => _model.DEL_ExtraDimension4 = value; }
		public decimal? DEL_ExtraDimension5  { get => _model.DEL_ExtraDimension5; set => _model.DEL_ExtraDimension5 = value; }
		public int? DEL_Packages  { get => _model.DEL_Packages; set => _model.DEL_Packages = value; }
		public decimal? DEL_CalculatedVolume  { get => _model.DEL_CalculatedVolume; set => _model.DEL_CalculatedVolume = value; }
		public decimal? DEL_CalculatedArea  { get => _model.DEL_CalculatedArea; set => _model.DEL_CalculatedArea = value; }
		public decimal? DEL_CalculatedLoadMeter  { get => _model.DEL_CalculatedLoadMeter; set => _model.DEL_CalculatedLoadMeter = value; }
		public decimal? DEL_CalculatedWeight  { get => _model.DEL_CalculatedWeight; set => _model.DEL_CalculatedWeight = value; }
		public decimal? DEL_CalculatedExtraDimension1  { get => _model.DEL_CalculatedExtraDimension1; set => _model.DEL_CalculatedExtraDimension1 = value; }
		public decimal? DEL_CalculatedExtraDimension2  { get => _model.DEL_CalculatedExtraDimension2; set => _model.DEL_CalculatedExtraDimension2 = value; }
		public decimal? DEL_CalculatedExtraDimension3  { get => _model.DEL_CalculatedExtraDimension3; set => _model.DEL_CalculatedExtraDimension3 = value; }
		public decimal? DEL_CalculatedExtraDimension4  { get => _model.DEL_CalculatedExtraDimension4; set => _model.DEL_CalculatedExtraDimension4 = value; }
		public decimal? DEL_CalculatedExtraDimension5  { get => _model.DEL_CalculatedExtraDimension5; set => _model.DEL_CalculatedExtraDimension5 = value; }
		public int? DEL_CalculatedPackages  { get => _model.DEL_CalculatedPackages; set => _model.DEL_CalculatedPackages = value; }
		public decimal? DEL_VolumeWeight  { get => _model.DEL_VolumeWeight; set => _model.DEL_VolumeWeight = value; }
		public decimal? DEL_AreaWeight  { get => _model.DEL_AreaWeight; set => _model.DEL_AreaWeight = value; }
		public decimal? DEL_LoadMeterWeight  { get => _model.DEL_LoadMeterWeight; set => _model.DEL_LoadMeterWeight = value; }
		public decimal? DEL_ExtraDimension1Weight  { get => _model.DEL_ExtraDimension1Weight; set => _model.DEL_ExtraDimension1Weight = value; }
		public decimal? DEL_ExtraDimension2Weight  { get => _model.DEL_ExtraDimension2Weight; set => _model.DEL_ExtraDimension2Weight = value; }
		public decimal? DEL_ExtraDimension3Weight  { get => _model.DEL_ExtraDimension3Weight; set => _model.DEL_ExtraDimension3Weight = value; }
		public decimal? DEL_ExtraDimension4Weight  { get => _model.DEL_ExtraDimension4Weight; set => _model.DEL_ExtraDimension4Weight = value; }
		public decimal? DEL_ExtraDimension5Weight  { get => _model.DEL_ExtraDimension5Weight; set => _model.DEL_ExtraDimension5Weight = value; }
		public decimal? DEL_PricingWeight  { get => _model.DEL_PricingWeight; set => _model.DEL_PricingWeight = value; }
		public decimal? DEL_TimeMinutes  { get => _model.DEL_TimeMinutes; set => _model.DEL_TimeMinutes = value; }
		public decimal? DEL_DistanceKM  { get => _model.DEL_DistanceKM; set => _model.DEL_DistanceKM = value; }
		public decimal? DEL_CalculatedDistanceKM  { get => _model.DEL_CalculatedDistanceKM; set => _model.DEL_CalculatedDistanceKM = value; }
		public string DEL_TimeFailureComment  { get => _model.DEL_TimeFailureComment; set => _model.DEL_TimeFailureComment = value; }
		public string DEL_FreightBill  { get => _model.DEL_FreightBill; set => _model.DEL_FreightBill = value; }
		public string DEL_SenderReference  { get => _model.DEL_SenderReference; set => _model.DEL_SenderReference = value; }

      public string DEL_ReceiverReference           { get => _model.DEL_ReceiverReference;       set => _model.DEL_ReceiverReference     = value; }
      public string DEL_ExternalId                  { get => _model.DEL_ExternalId;              set => _model.DEL_ExternalId            = value; }
      public string DEL_ExternalSubId               { get => _model.DEL_ExternalSubId;           set => _model.DEL_ExternalSubId         = value; }
      public string DEL_Guid                        { get => _model.DEL_Guid;                    set => _model.DEL_Guid                  = value; }
      public string DEL_ExtraId1                    { get => _model.DEL_ExtraId1;                set => _model.DEL_ExtraId1              = value; }
      public string DEL_ExtraId2                    { get => _model.DEL_ExtraId2;                set => _model.DEL_ExtraId2              = value; }
      public string DEL_ExtraId3                    { get => _model.DEL_ExtraId3;                set => _model.DEL_ExtraId3              = value; }
      public string DEL_ExtraId4                    { get => _model.DEL_ExtraId4;                set => _model.DEL_ExtraId4              = value; }
      public string DEL_ExtraId5                    { get => _model.DEL_ExtraId5;                set => _model.DEL_ExtraId5              = value; }
		public int DEL_CUS_Id  { get => _model.DEL_CUS_Id; set => _model.DEL_CUS_Id = value; }
		public int DEL_CRE_Id  { get => _model.DEL_CRE_Id; set => _model.DEL_CRE_Id = value; }
		public int DEL_PST_Id  { get => _model.DEL_PST_Id; set => _model.DEL_PST_Id = value; }
		public int DEL_PVT_Id  { get => _model.DEL_PVT_Id; set => _model.DEL_PVT_Id = value; }
		public int DEL_PLI_Id  { get => _model.DEL_PLI_Id; set => _model.DEL_PLI_Id = value; }
		public int DEL_STS_Id  { get => _model.DEL_STS_Id; set => _model.DEL_STS_Id = value; }
		public int DEL_TAX_Id  { get => _model.DEL_TAX_Id; set => _model.DEL_TAX_Id = value; }
		public int DEL_TFR_Id  { get => _model.DEL_TFR_Id; set => _model.DEL_TFR_Id = value; }
		public int DEL_REG_Id  { get => _model.DEL_REG_Id; set => _model.DEL_REG_Id = value; }

      /// <summary>
      /// Each CUS_ member below calls this lookup again, so reading all five of them costs five
      /// cache lookups.
      /// </summary>
      public Customer Customer => _cache.Customers.GetSingle(OFF_Id, DEL_CUS_Id);
      public int CUS_Id => Customer.Id;
      public string CUS_Name => Customer.Name;
      public string CUS_CustomerCode => Customer.CUS_CustomerCode;
      public string CUS_CustomerNumber => Customer.CUS_CustomerNumber;
      public string CUS_OrgNo => Customer.CUS_OrgNo;
      /// <summary>
      /// CRE_Name uses null-conditional access, so it gives null when this lookup returns null.
      /// </summary>
      public CustomerReference CustomerReference => _cache.CustomerReferences.GetSingle(OFF_Id, DEL_CRE_Id);
      public string CRE_Name => CustomerReference?.Name;
      public PriceServiceType PriceServiceType => _cache.ServiceTypes.GetSingle(OFF_Id, DEL_PST_Id);
      public string PST_Name => PriceServiceType.Name;
      public string PST_Code => PriceServiceType.Code;
      public PriceVehicleType PriceVehicleType => _cache.PriceVehicleTypes.GetSingle(OFF_Id, DEL_PVT_Id);
      public string PVT_Name => PriceVehicleType.Name;
      public string PVT_Code => PriceVehicleType.Code;
      public PriceList PriceList => _cache.PriceLists.GetSingle(OFF_Id, DEL_PLI_Id);
      public string PLI_Name => PriceList?.Name;
      public Status Status => _cache.Statuses.GetSingle(OFF_Id, DEL_STS_Id);
      public string STS_Name => Status.Name;
      public TaxRate TaxRate => _cache.TaxRates.GetSingle(OFF_Id, DEL_TAX_Id);
      public string TAX_Name => TaxRate?.Name;
      public string TAX_Code => TaxRate?.Code;
      /// <summary>
      /// Falls back to 0 when the lookup or its rate is null, so arithmetic on it always gets a
      /// number. For example, a DEL_TAX_Id with no cache entry yields 0 rather than null.
      /// </summary>
      public decimal TAX_TaxRate  => TaxRate?.TAX_TaxRate ?? 0;
      public TimeFailureReason TimeFailureReason => _cache.TimeFailureReasons.GetSingle(OFF_Id, DEL_TFR_Id);
      public string TFR_Name => TimeFailureReason?.Name;
      /// <summary>
      /// Exposed only as the looked-up object; no name or code pass-through is built from it here.
      /// </summary>
      public Region Region => _cache.Regions.GetSingle(OFF_Id, DEL_REG_Id);

      /// <summary>
      /// True only for an empty product list. Time is not considered here, unlike NoProductsOrTime.
      /// </summary>
      public bool NoProducts    => Products.Count == 0;
      /// <summary>
      /// True only when there are no products and DEL_TimeMinutes is null or zero. For example, no
      /// products with 30 minutes gives false, and one product with no time also gives false.
      /// </summary>
      public bool NoProductsOrTime    { 
         get {
            if (Products.Count == 0) {
               // A null time and a zero time both count as no time.
               if (!DEL_TimeMinutes.HasValue || Convert.ToDouble(DEL_TimeMinutes) == 0) {
                  return true;
               }
            }
            return false;
         }
      }
      /// <summary>
      /// default(LocalDate) is treated as unset, so a model that never received a sender reference
      /// date reports false.
      /// </summary>
      public bool HasSenderReferenceDate  => DEL_SenderReferenceDate != default;
      public bool HasMessage {
            get {
               // Only DEL_Text is checked. DEL_ExtraText and DEL_ExternalMessage do not affect
               // this flag.
               return Util.CheckForNullString(DEL_Text) != "";
            }
        }


      /// <summary>
      /// Renders DEL_TimeMinutes as hours and two-digit minutes, or an empty string when there is
      /// no value. For example, 125 gives "2:05" and 190 gives "3:10".
      /// </summary>
      public string DEL_TimeMinutesVC {
            get {
               if  (DEL_TimeMinutes == null) {
                  return "";
               }
               decimal minutes = 0;
               // The ! only silences the nullable warning; the null return above already ensures a
               // value here.
               minutes = DEL_TimeMinutes!.Value;
               // The hours come from truncating to int before the integer division, while the
               // minutes come from Convert.ToInt32, which rounds with ties to even. For example,
               // 90.6 gives hours 90/60 = 1 and a remainder of 30.6 rounded to 31, so the result
               // is "1:31".
               if (Convert.ToInt32(minutes % 60) < 10) {
                  // A single-digit remainder gets a leading zero so the minutes always show two
                  // digits. The branch for ten or more adds none.
                  return Convert.ToString((int)minutes / 60) + ":0" + Convert.ToString(Convert.ToInt32(minutes % 60));
               } else {
                  return Convert.ToString((int)minutes / 60) + ":" + Convert.ToString(Convert.ToInt32(minutes % 60));
               }
            }
        }
      /// <summary>
      /// Joins the product names with commas in list order. For example, products A and B give
      /// "A,B".
      /// </summary>
      public string ProductNames {
         get {
            // The early return is needed because Substring(1) on an empty string throws
            // ArgumentOutOfRangeException.
            if (Products.Count == 0) {
               return "";
            }
            // Each loop pass prefixes a comma, so the string is ",A,B" after the loop, and
            // Substring(1) then drops the leading comma.
            string names = "";
            foreach (Product p in Products) {
               names += "," + p.PRO_Name;
            }
            return names.Substring(1);
         }
      }
      /// <summary>
      /// Uses the same comma joining as ProductNames but with DPR_Quantity text, in the same order,
      /// so position n in both strings belongs to the same product.
      /// </summary>
      public string ProductQuantities {
         get {
            if (Products.Count == 0) {
               return "";
            }
            string quantities = "";
            foreach (Product p in Products) {
               quantities += "," + p.DPR_Quantity.ToString();
            }
            return quantities.Substring(1);
         }

      }
      /// <summary>
      /// Pairs quantity and name for each product. For example, 2 of A and 1 of B give "2 A,1 B".
      /// An empty list returns an empty string before Substring(1) can throw.
      /// </summary>
      public string ProductSummary {
         get {
            if (Products.Count == 0) {
               return "";
            }
            string summary = "";
            foreach (Product p in Products) {
               summary += "," + p.DPR_Quantity.ToString() + " " + p.PRO_Name;
            }
            return summary.Substring(1);
         }
      }

      /// <summary>
      /// These OrZero members pass each nullable measure through the Util helpers, so report
      /// expressions and the Biggest comparisons below work on non-nullable decimal and int values.
      /// </summary>
      public decimal DEL_VolumeOrZero        => Util.CheckForNullDecimal(DEL_Volume);
      public decimal DEL_AreaOrZero          => Util.CheckForNullDecimal(DEL_Area);
      public decimal DEL_LoadMeterOrZero     => Util.CheckForNullDecimal(DEL_LoadMeter);
      public decimal DEL_WeightOrZero        => Util.CheckForNullDecimal(DEL_Weight);
      public decimal DEL_ExtraDimension1OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension1);
      public decimal DEL_ExtraDimension2OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension2);
      public decimal DEL_ExtraDimension3OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension3);
      public decimal DEL_ExtraDimension4OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension4);
      public decimal DEL_ExtraDimension5OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension5);
      public int DEL_PackagesOrZero         => Util.CheckForNullInteger(DEL_Packages);
      public decimal DEL_CalculatedVolumeOrZero     => Util.CheckForNullDecimal(DEL_CalculatedVolume);
      public decimal DEL_CalculatedAreaOrZero       => Util.CheckForNullDecimal(DEL_CalculatedArea);
      public decimal DEL_CalculatedLoadMeterOrZero  => Util.CheckForNullDecimal(DEL_CalculatedLoadMeter);
      public decimal DEL_CalculatedWeightOrZero     => Util.CheckForNullDecimal(DEL_CalculatedWeight);
      public decimal DEL_CalculatedExtraDimension1OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension1);
      public decimal DEL_CalculatedExtraDimension2OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension2);
      public decimal DEL_CalculatedExtraDimension3OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension3);
      public decimal DEL_CalculatedExtraDimension4OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension4);
      public decimal DEL_CalculatedExtraDimension5OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension5);
      public int DEL_CalculatedPackagesOrZero  => Util.CheckForNullInteger(DEL_CalculatedPackages);
      public decimal DEL_VolumeWeightOrZero    => Util.CheckForNullDecimal(DEL_VolumeWeight);
      public decimal DEL_AreaWeightOrZero      => Util.CheckForNullDecimal(DEL_AreaWeight);
      public decimal DEL_LoadMeterWeightOrZero => Util.CheckForNullDecimal(DEL_LoadMeterWeight);
      public decimal DEL_PricingWeightOrZero   => Util.CheckForNullDecimal(DEL_PricingWeight);
      public decimal DEL_ExtraDimension1WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension1Weight);
      public decimal DEL_ExtraDimension2WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension2Weight);
      public decimal DEL_ExtraDimension3WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension3Weight);
      public decimal DEL_ExtraDimension4WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension4Weight);
      public decimal DEL_ExtraDimension5WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension5Weight);
      public decimal DEL_TimeMinutesOrZero     => Util.CheckForNullDecimal(DEL_TimeMinutes);
      public decimal DEL_DistanceKMOrZero      => Util.CheckForNullDecimal(DEL_DistanceKM);
      public decimal DEL_CalculatedDistanceKMOrZero => Util.CheckForNullDecimal(DEL_CalculatedDistanceKM);

      /// <summary>
      /// Each of these flags is true only when its own weight is strictly greater than every other
      /// dimension weight and the plain DEL_Weight. DEL_PricingWeight takes no part in any of the
      /// comparisons.
      /// </summary>
      public bool DEL_VolumeWeightBiggest             =>  DEL_VolumeWeightOrZero > DEL_AreaWeightOrZero && DEL_VolumeWeightOrZero > DEL_LoadMeterWeightOrZero && DEL_VolumeWeightOrZero > DEL_WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension5WeightOrZero;
      public bool DEL_AreaWeightBiggest               =>  DEL_AreaWeightOrZero > DEL_VolumeWeightOrZero && DEL_AreaWeightOrZero > DEL_LoadMeterWeightOrZero && DEL_AreaWeightOrZero > DEL_WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension5WeightOrZero;
      public bool DEL_LoadMeterWeightBiggest          =>  DEL_LoadMeterWeightOrZero > DEL_VolumeWeightOrZero && DEL_LoadMeterWeightOrZero > DEL_AreaWeightOrZero && DEL_LoadMeterWeightOrZero > DEL_WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension5WeightOrZero;
      public bool DEL_ExtraDimension1WeightBiggest    =>  DEL_ExtraDimension1WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_ExtraDimension5WeightOrZero;
      public bool DEL_ExtraDimension2WeightBiggest    =>  DEL_ExtraDimension2WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_ExtraDimension5WeightOrZero;
      public bool DEL_ExtraDimension3WeightBiggest    =>  DEL_ExtraDimension3WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_ExtraDimension5WeightOrZero;
      public bool DEL_ExtraDimension4WeightBiggest    =>  DEL_ExtraDimension4WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_ExtraDimension5WeightOrZero;
      public bool DEL_ExtraDimension5WeightBiggest    =>  DEL_ExtraDimension5WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_ExtraDimension4WeightOrZero;
      /// <summary>
      /// Uses &gt;= where the others use &gt;, so ties go to the plain weight. With weight 100 and
      /// volume weight 100, this flag is true and DEL_VolumeWeightBiggest is false, and with every
      /// value at 0 this is the only true flag. At most one flag can be true, but if two other
      /// dimensions tie above the weight, none is.
      /// </summary>
      public bool DEL_WeightBiggest => DEL_WeightOrZero >= DEL_VolumeWeightOrZero && DEL_WeightOrZero >= DEL_AreaWeightOrZero && DEL_WeightOrZero >= DEL_LoadMeterWeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension1WeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension2WeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension3WeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension4WeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension5WeightOrZero;

      /// <summary>
      /// Returns the last element of PODs in insertion order, without comparing dates, and returns
      /// null when the list is empty.
      /// </summary>
      public POD LatestPod {
         get {
            if (PODs.Count > 0) {
               return PODs[PODs.Count -1];
            }
            return null;
         }
      }
      /// <summary>
      /// On first read, collects the PODs of every delivery reached through this delivery's
      /// Shipments and their ConsignedShipments, in loop order. The list is created with the Header
      /// current at that time.
      /// </summary>
      public BillItemList<POD> ConsignmentPODs {
         get {
            if (_consignmentPODs == null) {                 // Only instantiate this list if it is needed and maybe it is never needed for many sql calls.
               _consignmentPODs = new BillItemList<POD>(Header);
               // Walks three levels: each shipment of this delivery, each shipment consigned under
               // it, then every POD on that consigned shipment's delivery.
               foreach (Shipment s in Shipments) {
                  foreach (Shipment c in s.ConsignedShipments) {
                     foreach (POD p in c.Delivery!.PODs) {
                        _consignmentPODs.Add(p);
                     }
                  }
               }
            }
            // Later reads return the same list object, so PODs added to those deliveries after the
            // first read do not show up here.
            return _consignmentPODs;
         }
      }

      /// <summary>
      /// Not cached: each read builds a new helper and summarizes again, so the result reflects the
      /// header's ledger items as they are at that moment.
      /// </summary>
      public List<AccountingRow> Accounting { 
         get {        // Returns the accounting rows for this delivery. 
            AccountingRowHelper helper = _supplierBillsAccountingRowHelperFactory.Create();
            // Only sales ledger items whose SLI_DEL_Id equals this delivery's DEL_Id are passed on
            // for summarizing. Combination children and consigned deliveries are not matched by
            // this filter.
            return helper.GetSummarizedAccountingRows(Header.SalesLedgerTransactionItems,  
                                                      a => a.SLI_DEL_Id == DEL_Id);   
         }
      }

      /// <summary>
      /// The dependencies and the model arrive already built. All lists start empty and are filled
      /// through the public fields after construction.
      /// </summary>
      public Delivery(
         IAccountingRowHelperFactory supplierBillsAccountingRowHelperFactory,
         ICache cache,
         Cyritia.Main.Model.ReportData.SupplierBills.Delivery model,
         Header hdr
      ) {
         _supplierBillsAccountingRowHelperFactory = supplierBillsAccountingRowHelperFactory;
         _cache = cache;

         // The lists for combination children, shipments, addresses and price items get the
         // header, while Products, Packages and PODs get null in its place. The owning delivery is
         // passed to every list except the two shipment lists and CombinationChildren.
         CombinationChildren = new BillItemList<Delivery>(hdr);
         Shipments = new ShipmentList(hdr);
         ConsignedShipments = new ShipmentList(hdr);
         Addresses = new BillItemList<Address>(hdr, this);
         Products = new BillItemList<Product>(null, this);
         Packages = new BillItemList<Package>(null, this);
         PODs = new BillItemList<POD>(null, this);
         _consignmentPODs = null;
         PriceItems = new BillItemList<PriceItem>(hdr, this);
         // _model must be assigned before the OFF_Id line, because that setter writes into _model
         // and would throw NullReferenceException on a null field.
         _model = model;
         OFF_Id = model.OFF_Id;
         // Header is set last; the lists already received hdr directly, so they do not depend on
         // this assignment. ConsignmentPODs and Accounting read this property later.
         Header = hdr;
      }

      /// <summary>
      /// Links both ways: the child gets this delivery as CombinationParent and is appended to
      /// CombinationChildren. A child added to a second parent has its CombinationParent
      /// overwritten but stays in the first parent's list.
      /// </summary>
      public void AddCombinationChild(Delivery d) {
         d.CombinationParent = this;
         CombinationChildren.Add(d);
      }
   }
}
