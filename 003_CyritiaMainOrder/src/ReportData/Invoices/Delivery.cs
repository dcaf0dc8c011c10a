/*
 * Wraps one delivery's invoice model as a report object. Scalar fields read and write straight
 * through to the wrapped model, while child lists, cache lookups and price figures are worked out
 * on demand. The constructor stores the factories and cache, creates empty child lists and builds
 * Key from the model's office and delivery ids. Assigning Header ties the delivery to its invoice
 * header and rebuilds the masked-price helpers. After that, Associate picks the main invoice row
 * and links scheduled templates, and LateAssociate groups the row taxes by tax id. The price, tax,
 * extra and discount figures re-scan Header.Rows.GetDeliveryRows(DEL_Id) on each read and sort
 * rows into categories by which INR_ ids are non-zero and by PIY_Id, so Header must be set before
 * any of them is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using NodaTime.TimeZones;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.ReportData.Invoices.Lists;
using Cyritia.Main.Utility;
using InvoicesModel = Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices;

/// <summary>
/// Implements IKeyProvider through the Key property, which the constructor builds once from OFF_Id
/// and DEL_Id.
/// </summary>
public class Delivery : IKeyProvider
{
	/// <summary>
	/// Factories for building child objects; the accounting-row helper factory is called by
	/// Accounting and the header-tax factory by LateAssociate.
	/// </summary>
	protected readonly IDeliveryDirectExpenseFactory _deliveryDirectExpenseFactory;
	protected readonly IDeliveryExpenseFactory _deliveryExpenseFactory;
	protected readonly IDeliveryAddServiceFactory _deliveryAddServiceFactory;
	protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
	protected readonly IHeaderTaxFactory _invoicesHeaderTaxFactory;
	protected readonly IDeliveryPackageFactory _deliveryPackageFactory;
	protected readonly IDeliveryPodFactory _deliveryPodFactory;
	protected readonly IDeliveryCostPriceItemFactory _deliveryCostPriceItemFactory;
	protected readonly IDeliveryPriceItemFactory _deliveryPriceItemFactory;
	protected readonly IDeliveryAttachmentFactory _deliveryAttachmentFactory;
	protected readonly IDeliveryShipmentFactory _deliveryShipmentFactory;
	protected readonly IDeliveryExternalFieldFactory _deliveryExternalFieldFactory;
	/// <summary>
	/// Shared cache for name and customer lookups; DCT_Name, TRA_Name, CustomerFrom and CustomerTo
	/// query it on every read instead of storing the result.
	/// </summary>
	protected readonly ICache _cache;

	/// <summary>
	/// Backing model for every scalar DEL_, ADR_, TAX_ and similar property below; those properties
	/// hold no copy of their own, so a set writes into this model and a get returns its current
	/// value.
	/// </summary>
	protected readonly InvoicesModel::Delivery _model;

	/// <summary>
	/// Set by Associate to the first of this delivery's rows in the plain delivery category; it
	/// keeps its previous value when no row qualifies.
	/// </summary>
	public Row InvoiceRow;
	/// <summary>
	/// Built by LateAssociate as one summed HeaderTax per tax id, in first-seen order; null until
	/// LateAssociate has run.
	/// </summary>
	public List<HeaderTax> Taxes;

	/// <summary>
	/// Child collections start empty in the constructor and are filled from outside; the derived
	/// properties further down count or scan them on every read.
	/// </summary>
	public DeliveryList CombinationChildren;
	public DeliveryList ConsignmentChildren;
	public DeliveryAddressList Addresses;
	public DeliveryAddServiceList AddServices;
	public DeliveryExpenseList Expenses;
	public DeliveryDirectExpenseList DirectExpenses;
	public DeliveryCorrectionList Corrections;
	public DeliveryProductList Products;
	public DeliveryOptionList DeliveryOptions;
	public DeliveryShipmentList Shipments;
	public DeliveryShipmentList ConsignmentShipments;
	public DeliveryAttachmentList Attachments;
	public DeliveryPriceItemList PriceItems;
	public DeliveryCostPriceItemList CostPriceItems;
	public DeliveryPodList Pod;
	public DeliveryPackageList Packages;
	public DeliveryPackageList ConsignmentPackages;
	public DeliveryExternalFieldList ExternalFields;
	public DeliveryDeliveryList ScheduledChildren;
	/// <summary>
	/// Set by Associate to a scheduled template with the same DEL_OSC_Id; the combination share and
	/// price properties read it too and return 0 while it is null.
	/// </summary>
	public Delivery Parent;

	/// <summary>
	/// Eight masked-price helpers, one each for price, tax, tax-included price and discount, in
	/// both customer and standard currency; all eight are replaced together whenever Header is
	/// assigned.
	/// </summary>
	public MaskedPrice MaskedPrice_Customer;
	public MaskedPrice MaskedPrice_Standard;
	public MaskedPrice MaskedTax_Customer;
	public MaskedPrice MaskedTax_Standard;
	public MaskedPrice MaskedPriceTaxIncluded_Customer;
	public MaskedPrice MaskedPriceTaxIncluded_Standard;
	public MaskedPrice MaskedDiscount_Customer;
	public MaskedPrice MaskedDiscount_Standard;

	private Header _header;
	public Header Header
	{
		get { return _header; }
		// Every assignment rebuilds all eight masked prices from the new header and the DEL_Id
		// read from the model at that moment, so DEL_Id must already be set; changing DEL_Id later
		// leaves them tied to the old id until Header is assigned again.
		set
		{
			_header = value;
			MaskedPrice_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Price_Customer, _header, null, DEL_Id, null, null, null, null, null);
			MaskedPrice_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Price_Standard, _header, null, DEL_Id, null, null, null, null, null);
			MaskedTax_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Tax_Customer, _header, null, DEL_Id, null, null, null, null, null);
			MaskedTax_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Tax_Standard, _header, null, DEL_Id, null, null, null, null, null);
			MaskedPriceTaxIncluded_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_PriceTaxIncluded_Customer, _header, null, DEL_Id, null, null, null, null, null);
			MaskedPriceTaxIncluded_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_PriceTaxIncluded_Standard, _header, null, DEL_Id, null, null, null,null, null);										 
			MaskedDiscount_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Discount_Customer, _header, null, DEL_Id, null, null, null, null, null);
			MaskedDiscount_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Discount_Standard, _header, null, DEL_Id, null, null, null, null, null);
		}
	}

	/// <summary>
	/// Pass-through properties: each reads and writes the member of the same name on _model, so a
	/// value set here is seen by anything else holding that model.
	/// </summary>
	public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
	public int DEL_Id { get => _model.DEL_Id; set => _model.DEL_Id = value; }
	public int DEL_Id_SpawnParent { get => _model.DEL_Id_SpawnParent; set => _model.DEL_Id_SpawnParent = value; }
	public int DEL_Id_Combination { get => _model.DEL_Id_Combination; set => _model.DEL_Id_Combination = value; }
	public int DEL_Id_Consignment { get => _model.DEL_Id_Consignment; set => _model.DEL_Id_Consignment = value; }
	public int DEL_Id_CollectionFreight { get => _model.DEL_Id_CollectionFreight; set => _model.DEL_Id_CollectionFreight = value; }
	public string DEL_FreightBill_CollectionFreight { get => _model.DEL_FreightBill_CollectionFreight; set => _model.DEL_FreightBill_CollectionFreight = value; }
	public int DEL_Id_Presentation { get => _model.DEL_Id_Presentation; set => _model.DEL_Id_Presentation = value; }
	public int DCT_Id { get => _model.DCT_Id; set => _model.DCT_Id = value; }
	/// <summary>
	/// Read-only; looks up the create-type name in the cache by office and DCT_Id on every access.
	/// </summary>
	public string DCT_Name => _cache.DeliveryCreateTypes.GetName(OFF_Id, DCT_Id);
	public string STS_Name { get => _model.STS_Name; set => _model.STS_Name = value; }
	public string PLI_Name { get => _model.PLI_Name; set => _model.PLI_Name = value; }
	public string TAX_Name { get => _model.TAX_Name; set => _model.TAX_Name = value; }
	public string TAX_Code { get => _model.TAX_Code; set => _model.TAX_Code = value; }
	public decimal TAX_TaxRate { get => _model.TAX_TaxRate; set => _model.TAX_TaxRate = value; }
	public int DEL_TRA_Id { get => _model.DEL_TRA_Id; set => _model.DEL_TRA_Id = value; }
	/// <summary>
	/// Private, so its only reader is CustomerFrom, which uses it to look up the sending customer
	/// in the cache.
	/// </summary>
	private int ADR_CUS_Id_From { set => _model.ADR_CUS_Id_From = value; get => _model.ADR_CUS_Id_From; }
	public string ADR_AddrLine1_From { get => _model.ADR_AddrLine1_From; set => _model.ADR_AddrLine1_From = value; }
	public string ADR_AddrLine2_From { get => _model.ADR_AddrLine2_From; set => _model.ADR_AddrLine2_From = value; }
	public string ADR_AddrLine3_From { get => _model.ADR_AddrLine3_From; set => _model.ADR_AddrLine3_From = value; }
	public string ADR_Company_From { get => _model.ADR_Company_From; set => _model.ADR_Company_From = value; }
	public string ADR_Street_From { get => _model.ADR_Street_From; set => _model.ADR_Street_From = value; }
	public string ADR_StreetNo_From { get => _model.ADR_StreetNo_From; set => _model.ADR_StreetNo_From = value; }
	public string ADR_ZipCode_From { get => _model.ADR_ZipCode_From; set => _model.ADR_ZipCode_From = value; }
	public string ADR_City_From { get => _model.ADR_City_From; set => _model.ADR_City_From = value; }
	public string ADR_CountryCode_From { get => _model.ADR_CountryCode_From; set => _model.ADR_CountryCode_From = value; }					 
	public string ADR_CountryName_From { get => _model.ADR_CountryName_From; set => _model.ADR_CountryName_From = value; }
	public string ADR_Phone_From { get => _model.ADR_Phone_From; set => _model.ADR_Phone_From = value; }
	/// <summary>
	/// Private counterpart that CustomerTo uses to look up the receiving customer.
	/// </summary>
	private int ADR_CUS_Id_To { set => _model.ADR_CUS_Id_To = value; get => _model.ADR_CUS_Id_To; }
	public string ADR_AddrLine1_To { get => _model.ADR_AddrLine1_To; set => _model.ADR_AddrLine1_To = value; }
	public string ADR_AddrLine2_To { get => _model.ADR_AddrLine2_To; set => _model.ADR_AddrLine2_To = value; }
	public string ADR_AddrLine3_To { get => _model.ADR_AddrLine3_To; set => _model.ADR_AddrLine3_To = value; }
	public string ADR_Company_To { get => _model.ADR_Company_To; set => _model.ADR_Company_To = value; }
	public string ADR_Street_To { get => _model.ADR_Street_To; set => _model.ADR_Street_To = value; }
	public string ADR_StreetNo_To { get => _model.ADR_StreetNo_To; set => _model.ADR_StreetNo_To = value; }
	public string ADR_ZipCode_To { get => _model.ADR_ZipCode_To; set => _model.ADR_ZipCode_To = value; }
	public string ADR_City_To { get => _model.ADR_City_To; set => _model.ADR_City_To = value; }
	public string ADR_CountryCode_To { get => _model.ADR_CountryCode_To; set => _model.ADR_CountryCode_To = value; }					 
	public string ADR_CountryName_To { get => _model.ADR_CountryName_To; set => _model.ADR_CountryName_To = value; }
	public string ADR_Phone_To { get => _model.ADR_Phone_To; set => _model.ADR_Phone_To = value; }
	public LocalDate DEL_OrderDate { get => _model.DEL_OrderDate; set => _model.DEL_OrderDate = value; }
	public LocalDate DEL_SenderReferenceDate { get => _model.DEL_SenderReferenceDate; set => _model.DEL_SenderReferenceDate = value; }
	public bool DEL_CollectionFreight { get => _model.DEL_CollectionFreight; set => _model.DEL_CollectionFreight = value; }
	public string DEL_ProjectNumber { get => _model.DEL_ProjectNumber; set => _model.DEL_ProjectNumber = value; }
	public string DEL_GoodsType { get => _model.DEL_GoodsType; set => _model.DEL_GoodsType = value; }
	public string DEL_Text { get => _model.DEL_Text; set => _model.DEL_Text = value; }
	public string DEL_ExtraText { get => _model.DEL_ExtraText; set => _model.DEL_ExtraText = value; }
	public string DEL_ExternalMessage { get => _model.DEL_ExternalMessage; set => _model.DEL_ExternalMessage = value; }
	public string DEL_SenderInstruction { get => _model.DEL_SenderInstruction; set => _model.DEL_SenderInstruction = value; }
	public decimal DEL_OffTimeFactor { get => _model.DEL_OffTimeFactor; set => _model.DEL_OffTimeFactor = value; }
	public decimal? DEL_Volume { get => _model.DEL_Volume; set => _model.DEL_Volume = value; }
	public decimal? DEL_Area { get => _model.DEL_Area; set => _model.DEL_Area = value; }
	public decimal? DEL_LoadMeter { get => _model.DEL_LoadMeter; set => _model.DEL_LoadMeter = value; }
	public decimal? DEL_Weight { get => _model.DEL_Weight; set => _model.DEL_Weight = value; }
	public decimal? DEL_ExtraDimension1 { get => _model.DEL_ExtraDimension1; set => _model.DEL_ExtraDimension1 = value; }
	public decimal? DEL_ExtraDimension2 { get => _model.DEL_ExtraDimension2; set => _model.DEL_ExtraDimension2 = value; }
	public decimal? DEL_ExtraDimension3 { get => _model.DEL_ExtraDimension3; set => _model.DEL_ExtraDimension3 = value; }
	public decimal? DEL_ExtraDimension4 { get => _model.DEL_ExtraDimension4; set => _model.DEL_ExtraDimension4 = value; }
	public decimal? DEL_ExtraDimension5 { get => _model.DEL_ExtraDimension5; set => _model.DEL_ExtraDimension5 = value; }
	public int? DEL_Packages { get => _model.DEL_Packages; set => _model.DEL_Packages = value; }
	public decimal? DEL_CalculatedVolume { get => _model.DEL_CalculatedVolume; set => _model.DEL_CalculatedVolume = value; }
	public decimal? DEL_CalculatedArea { get => _model.DEL_CalculatedArea; set => _model.DEL_CalculatedArea = value; }
	public decimal? DEL_CalculatedLoadMeter { get => _model.DEL_CalculatedLoadMeter; set => _model.DEL_CalculatedLoadMeter = value; }
	public decimal? DEL_CalculatedWeight { get => _model.DEL_CalculatedWeight; set => _model.DEL_CalculatedWeight = value; }
	public decimal? DEL_CalculatedExtraDimension1 { get => _model.DEL_CalculatedExtraDimension1; set => _model.DEL_CalculatedExtraDimension1 = value; }
	public decimal? DEL_CalculatedExtraDimension2 { get => _model.DEL_CalculatedExtraDimension2; set => _model.DEL_CalculatedExtraDimension2 = value; }
	public decimal? DEL_CalculatedExtraDimension3 { get => _model.DEL_CalculatedExtraDimension3; set => _model.DEL_CalculatedExtraDimension3 = value; }
	public decimal? DEL_CalculatedExtraDimension4 { get => _model.DEL_CalculatedExtraDimension4; set => _model.DEL_CalculatedExtraDimension4 = value; }
	public decimal? DEL_CalculatedExtraDimension5 { get => _model.DEL_CalculatedExtraDimension5; set => _model.DEL_CalculatedExtraDimension5 = value; }
	public int? DEL_CalculatedPackages { get => _model.DEL_CalculatedPackages; set => _model.DEL_CalculatedPackages = value; }
	public decimal? DEL_VolumeWeight { get => _model.DEL_VolumeWeight; set => _model.DEL_VolumeWeight = value; }
	public decimal? DEL_AreaWeight { get => _model.DEL_AreaWeight; set => _model.DEL_AreaWeight = value; }
	public decimal? DEL_LoadMeterWeight { get => _model.DEL_LoadMeterWeight; set => _model.DEL_LoadMeterWeight = value; }
	public decimal? DEL_ExtraDimension1Weight { get => _model.DEL_ExtraDimension1Weight; set => _model.DEL_ExtraDimension1Weight = value; }
	public decimal? DEL_ExtraDimension2Weight { get => _model.DEL_ExtraDimension2Weight; set => _model.DEL_ExtraDimension2Weight = value; }
	public decimal? DEL_ExtraDimension3Weight { get => _model.DEL_ExtraDimension3Weight; set => _model.DEL_ExtraDimension3Weight = value; }
	public decimal? DEL_ExtraDimension4Weight { get => _model.DEL_ExtraDimension4Weight; set => _model.DEL_ExtraDimension4Weight = value; }
	public decimal? DEL_ExtraDimension5Weight { get => _model.DEL_ExtraDimension5Weight; set => _model.DEL_ExtraDimension5Weight = value; }
	public decimal? DEL_PricingWeight { get => _model.DEL_PricingWeight; set => _model.DEL_PricingWeight = value; }
	public decimal? DEL_TimeMinutes { get => _model.DEL_TimeMinutes; set => _model.DEL_TimeMinutes = value; }
	public decimal? DEL_DistanceKM { get => _model.DEL_DistanceKM; set => _model.DEL_DistanceKM = value; }
	public decimal? DEL_CalculatedDistanceKM { get => _model.DEL_CalculatedDistanceKM; set => _model.DEL_CalculatedDistanceKM = value; }
	public string TFR_Name { get => _model.TFR_Name; set => _model.TFR_Name = value; }
	public string DEL_TimeFailureComment { get => _model.DEL_TimeFailureComment; set => _model.DEL_TimeFailureComment = value; }
	public decimal? EmissionEstimate { get => _model.EmissionEstimate; set => _model.EmissionEstimate = value; }
	public decimal? EmissionForecast { get => _model.EmissionForecast; set => _model.EmissionForecast = value; }
	public string DEL_FreightBill { get => _model.DEL_FreightBill; set => _model.DEL_FreightBill = value; }
	public string DEL_SenderReference { get => _model.DEL_SenderReference; set => _model.DEL_SenderReference = value; }
	public string DEL_ReceiverReference { get => _model.DEL_ReceiverReference; set => _model.DEL_ReceiverReference = value; }
	public string DEL_Guid { get => _model.DEL_Guid; set => _model.DEL_Guid = value; }
	public string DEL_ExtraId1 { get => _model.DEL_ExtraId1; set => _model.DEL_ExtraId1 = value; }
	public string DEL_ExtraId2 { get => _model.DEL_ExtraId2; set => _model.DEL_ExtraId2 = value; }
	public string DEL_ExtraId3 { get => _model.DEL_ExtraId3; set => _model.DEL_ExtraId3 = value; }
	public string DEL_ExtraId4 { get => _model.DEL_ExtraId4; set => _model.DEL_ExtraId4 = value; }
	public string DEL_ExtraId5 { get => _model.DEL_ExtraId5; set => _model.DEL_ExtraId5 = value; }
	public bool DEL_ScheduledTemplate { get => _model.DEL_ScheduledTemplate; set => _model.DEL_ScheduledTemplate = value; }
	public LocalDate DEL_ScheduledDate { get => _model.DEL_ScheduledDate; set => _model.DEL_ScheduledDate = value; }
	public int DEL_OSC_Id { get => _model.DEL_OSC_Id; set => _model.DEL_OSC_Id = value; }
	public DateTime DEL_CreateDate { get => _model.DEL_CreateDate; set => _model.DEL_CreateDate = value; }
	public string EMP_FirstName_Creator { get => _model.EMP_FirstName_Creator; set => _model.EMP_FirstName_Creator = value; }
	public string EMP_LastName_Creator { get => _model.EMP_LastName_Creator; set => _model.EMP_LastName_Creator = value; }
	public string CRE_Name { get => _model.CRE_Name; set => _model.CRE_Name = value; }
	public string CPR_Name { get => _model.CPR_Name; set => _model.CPR_Name = value; }
	public string CPR_Code { get => _model.CPR_Code; set => _model.CPR_Code = value; }
	public string REG_Name { get => _model.REG_Name; set => _model.REG_Name = value; }
	public string REG_Code { get => _model.REG_Code; set => _model.REG_Code = value; }
	public string PST_Name { get => _model.PST_Name; set => _model.PST_Name = value; }
	public string PST_Code { get => _model.PST_Code; set => _model.PST_Code = value; }
	public string PVT_Name { get => _model.PVT_Name; set => _model.PVT_Name = value; }
	public string PVT_Code { get => _model.PVT_Code; set => _model.PVT_Code = value; }
	public string CUS_CustomerCode_Reference { get => _model.CUS_CustomerCode_Reference; set => _model.CUS_CustomerCode_Reference = value; }
	public string CUS_CustomerNumber_Reference { get => _model.CUS_CustomerNumber_Reference; set => _model.CUS_CustomerNumber_Reference = value; }
	public string CUS_Name_Reference { get => _model.CUS_Name_Reference; set => _model.CUS_Name_Reference = value; }
	public bool DEL_ShowPriceDetails { get => _model.DEL_ShowPriceDetails; set => _model.DEL_ShowPriceDetails = value; }
	public string INH_Reference_Customer { get => _model.INH_Reference_Customer; set => _model.INH_Reference_Customer = value; }
	/// <summary>
	/// Based on the Attachments list, not on a model field, so it reflects whatever has been added
	/// to that list so far.
	/// </summary>
	public bool HasAttachment => Attachments.Count > 0;
	public string DEL_ExternalId { get => _model.DEL_ExternalId; set => _model.DEL_ExternalId = value; }

	/// <summary>
	/// Each read calls the cache again; ADR_CustomerCode_From and ADR_CustomerCode_To use ?. so
	/// they return null when the lookup returns null.
	/// </summary>
	public Customer CustomerFrom => _cache.Customers.GetSingle(OFF_Id, ADR_CUS_Id_From);
	public Customer CustomerTo => _cache.Customers.GetSingle(OFF_Id, ADR_CUS_Id_To);
	public string ADR_CustomerCode_From => CustomerFrom?.CUS_CustomerCode;
	public string ADR_CustomerCode_To => CustomerTo?.CUS_CustomerCode;
	public bool NoProducts => Products.Count == 0;
	/// <summary>
	/// True only when there are no products and the time is either null or zero. Example: no
	/// products and 0 minutes gives true, and no products with 30 minutes gives false.
	/// </summary>
	public bool NoProductsOrTime => Products.Count == 0 && (DEL_TimeMinutes == null || Convert.ToDouble(DEL_TimeMinutes) == 0);
	public bool NoPriceItems => PriceItems.Count == 0;
	public bool NoPackages => Packages.Count == 0;
	public bool HasSenderReferenceDate
	{
		get
		{
			// Compares against default(LocalDate), the value a LocalDate holds when it was never
			// set, so an unset sender reference date makes this false.
			var defaultDate = default(LocalDate);
			return (DEL_SenderReferenceDate != defaultDate);
		}
	}
	/// <summary>
	/// Both message checks pass the text through Util.CheckForNullString and compare the result
	/// with "".
	/// </summary>
	public bool HasMessage => Util.CheckForNullString(DEL_Text) != "";
	public bool HasExternalMessage => Util.CheckForNullString(DEL_ExternalMessage) != "";

	public string DEL_TimeMinutesVC
	{
		get
		{
			// Formats minutes as hours:minutes. The hours part is floored and the minutes part is
			// the remainder, padded to two digits. Example: 135 gives Floor(2.25) = 2 and 135 % 60
			// = 15, so "2:15"; 65 gives "1:05". Null gives "".
			if (DEL_TimeMinutes != null)
			{
				decimal time = Convert.ToDecimal(DEL_TimeMinutes);
				// Convert.ToInt32 rounds a fractional remainder to the nearest whole minute, and
				// exact halves go to the even number.
				return Convert.ToString(Math.Floor((double)time / 60)) + (Convert.ToInt32(time % 60) < 10 ? ":0" : ":") + Convert.ToString(Convert.ToInt32(time % 60));
			}
			return "";
		}
	}

	/// <summary>
	/// Each of the four filtered views builds a fresh DeliveryPriceItemList owned by this delivery
	/// on every read and keeps the order of PriceItems; this one drops sub-items.
	/// </summary>
	public Lists.DeliveryPriceItemList PriceItemsExcludingSubItems
	{
		get
		{
			var retval = new Lists.DeliveryPriceItemList(this);
			foreach (var priceItem in PriceItems)
				if (!priceItem.IsSubItem)
					retval.Add(priceItem);

			return retval;
		}
	}

	/// <summary>
	/// Selects price items whose PIT_PIY_Id equals the Delivery price item type cast to int; the
	/// next two properties do the same for AddService and Option.
	/// </summary>
	public Lists.DeliveryPriceItemList PriceItemsService
	{
		get
		{
			var retval = new Lists.DeliveryPriceItemList(this);
			foreach (var priceItem in PriceItems)
				if (priceItem.PIT_PIY_Id == (int)PIY_PriceItemType.Delivery)
					retval.Add(priceItem);

			return retval;
		}
	}

	public Lists.DeliveryPriceItemList PriceItemsAddService
	{
		get
		{
			var retval = new Lists.DeliveryPriceItemList(this);
			foreach (var priceItem in PriceItems)
				if (priceItem.PIT_PIY_Id == (int)PIY_PriceItemType.AddService)
					retval.Add(priceItem);

			return retval;
		}
	}

	public Lists.DeliveryPriceItemList PriceItemsOption
	{
		get
		{
			var retval = new Lists.DeliveryPriceItemList(this);
			foreach (var priceItem in PriceItems)
				if (priceItem.PIT_PIY_Id == (int)PIY_PriceItemType.Option)
					retval.Add(priceItem);

			return retval;
		}
	}

	/// <summary>
	/// The OrZero forms pass each nullable value through Util.CheckForNullDecimal or
	/// Util.CheckForNullInteger, so the comparisons and divisions below work on non-nullable
	/// numbers.
	/// </summary>
	public decimal DEL_VolumeOrZero => Util.CheckForNullDecimal(DEL_Volume);
	public decimal DEL_AreaOrZero => Util.CheckForNullDecimal(DEL_Area);
	public decimal DEL_LoadMeterOrZero => Util.CheckForNullDecimal(DEL_LoadMeter);
	public decimal DEL_WeightOrZero => Util.CheckForNullDecimal(DEL_Weight);
	public decimal DEL_ExtraDimension1OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension1);
	public decimal DEL_ExtraDimension2OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension2);
	public decimal DEL_ExtraDimension3OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension3);
	public decimal DEL_ExtraDimension4OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension4);
	public decimal DEL_ExtraDimension5OrZero => Util.CheckForNullDecimal(DEL_ExtraDimension5);
	public int DEL_PackagesOrZero => Util.CheckForNullInteger(DEL_Packages);
	public decimal DEL_CalculatedVolumeOrZero => Util.CheckForNullDecimal(DEL_CalculatedVolume);
	public decimal DEL_CalculatedAreaOrZero => Util.CheckForNullDecimal(DEL_CalculatedArea);
	public decimal DEL_CalculatedLoadMeterOrZero => Util.CheckForNullDecimal(DEL_CalculatedLoadMeter);
	public decimal DEL_CalculatedWeightOrZero => Util.CheckForNullDecimal(DEL_CalculatedWeight);
	public decimal DEL_CalculatedExtraDimension1OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension1);
	public decimal DEL_CalculatedExtraDimension2OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension2);
	public decimal DEL_CalculatedExtraDimension3OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension3);
	public decimal DEL_CalculatedExtraDimension4OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension4);
	public decimal DEL_CalculatedExtraDimension5OrZero => Util.CheckForNullDecimal(DEL_CalculatedExtraDimension5);
	public int DEL_CalculatedPackagesOrZero => Util.CheckForNullInteger(DEL_CalculatedPackages);
	public decimal DEL_VolumeWeightOrZero => Util.CheckForNullDecimal(DEL_VolumeWeight);
	public decimal DEL_AreaWeightOrZero => Util.CheckForNullDecimal(DEL_AreaWeight);
	public decimal DEL_LoadMeterWeightOrZero => Util.CheckForNullDecimal(DEL_LoadMeterWeight);
	public decimal DEL_ExtraDimension1WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension1Weight);
	public decimal DEL_ExtraDimension2WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension2Weight);
	public decimal DEL_ExtraDimension3WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension3Weight);
	public decimal DEL_ExtraDimension4WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension4Weight);
	public decimal DEL_ExtraDimension5WeightOrZero => Util.CheckForNullDecimal(DEL_ExtraDimension5Weight);
	public decimal DEL_PricingWeightOrZero => Util.CheckForNullDecimal(DEL_PricingWeight);
	public decimal DEL_TimeMinutesOrZero => Util.CheckForNullDecimal(DEL_TimeMinutes);
	public decimal DEL_DistanceKMOrZero => Util.CheckForNullDecimal(DEL_DistanceKM);
	public decimal DEL_CalculatedDistanceKMOrZero => Util.CheckForNullDecimal(DEL_CalculatedDistanceKM);
	public decimal EmissionForecastOrZero => Util.CheckForNullDecimal(EmissionForecast);
	public decimal EmissionEstimateOrZero => Util.CheckForNullDecimal(EmissionEstimate);

	/// <summary>
	/// Each of these flags is true only when its weight is strictly greater than all the other
	/// dimension weights and the actual weight. Two equal leaders therefore leave both flags false.
	/// Example: volume weight 50, area weight 50 and weight 10 make the volume, area and weight
	/// flags all false.
	/// </summary>
	public bool DEL_VolumeWeightBiggest => DEL_VolumeWeightOrZero > DEL_AreaWeightOrZero && DEL_VolumeWeightOrZero > DEL_LoadMeterWeightOrZero && DEL_VolumeWeightOrZero > DEL_WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_VolumeWeightOrZero > DEL_ExtraDimension5WeightOrZero;
	public bool DEL_AreaWeightBiggest => DEL_AreaWeightOrZero > DEL_VolumeWeightOrZero && DEL_AreaWeightOrZero > DEL_LoadMeterWeightOrZero && DEL_AreaWeightOrZero > DEL_WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_AreaWeightOrZero > DEL_ExtraDimension5WeightOrZero;
	public bool DEL_LoadMeterWeightBiggest => DEL_LoadMeterWeightOrZero > DEL_VolumeWeightOrZero && DEL_LoadMeterWeightOrZero > DEL_AreaWeightOrZero && DEL_LoadMeterWeightOrZero > DEL_WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_LoadMeterWeightOrZero > DEL_ExtraDimension5WeightOrZero;
	public bool DEL_ExtraDimension1WeightBiggest => DEL_ExtraDimension1WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_ExtraDimension1WeightOrZero > DEL_ExtraDimension5WeightOrZero;
	public bool DEL_ExtraDimension2WeightBiggest => DEL_ExtraDimension2WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_ExtraDimension2WeightOrZero > DEL_ExtraDimension5WeightOrZero;
	public bool DEL_ExtraDimension3WeightBiggest => DEL_ExtraDimension3WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_ExtraDimension4WeightOrZero && DEL_ExtraDimension3WeightOrZero > DEL_ExtraDimension5WeightOrZero;
	public bool DEL_ExtraDimension4WeightBiggest => DEL_ExtraDimension4WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_ExtraDimension4WeightOrZero > DEL_ExtraDimension5WeightOrZero;
	public bool DEL_ExtraDimension5WeightBiggest => DEL_ExtraDimension5WeightOrZero > DEL_VolumeWeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_AreaWeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_LoadMeterWeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_WeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_ExtraDimension1WeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_ExtraDimension2WeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_ExtraDimension3WeightOrZero && DEL_ExtraDimension5WeightOrZero > DEL_ExtraDimension4WeightOrZero;
	/// <summary>
	/// Unlike the flags above, this one uses &gt;=, so the actual weight wins ties. Example: weight
	/// 100 and volume weight 100 make DEL_WeightBiggest true and DEL_VolumeWeightBiggest false.
	/// When every value is zero, this is the only flag that is true.
	/// </summary>
	public bool DEL_WeightBiggest => DEL_WeightOrZero >= DEL_VolumeWeightOrZero && DEL_WeightOrZero >= DEL_AreaWeightOrZero && DEL_WeightOrZero >= DEL_LoadMeterWeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension1WeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension2WeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension3WeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension4WeightOrZero && DEL_WeightOrZero >= DEL_ExtraDimension5WeightOrZero;

	public decimal PricingWeightShareCombination
	{
		get
		{
			decimal totalWeight = 0;
			// Returns 0 when there is no parent, when the sibling list is empty or when this
			// delivery's own pricing weight is zero. It returns 0 again below when the siblings'
			// total is zero, which keeps the division from throwing.
			if (Parent == null || Parent.CombinationChildren.Count == 0 || DEL_PricingWeightOrZero == 0)
				return 0;

			// Sums the pricing weight of every combination child of the parent, whether or not
			// this delivery is among them. Example: siblings weighing 20, 30 and 50 give this
			// delivery of 30 a share of 30 / 100 = 0.3.
			foreach (Delivery child in Parent.CombinationChildren)
				totalWeight += child.DEL_PricingWeightOrZero;

			if (totalWeight == 0)
				return 0;

			return DEL_PricingWeightOrZero / totalWeight;
		}
	}

	public decimal WeightShareCombination
	{
		get
		{
			decimal totalWeight = 0;
			// Same share as PricingWeightShareCombination, but based on the calculated weight.
			if (Parent == null || Parent.CombinationChildren.Count == 0 || DEL_CalculatedWeightOrZero == 0)
				return 0;

			foreach (Delivery child in Parent.CombinationChildren)
				totalWeight += child.DEL_CalculatedWeightOrZero;

			if (totalWeight == 0)
				return 0;

			return DEL_CalculatedWeightOrZero / totalWeight;
		}
	}

	public decimal PricingWeightPriceCombination_Customer
	{
		get
		{
			// Splits the parent's customer price by the pricing-weight share. Example: a parent
			// Price_Customer of 1000 and a share of 0.3 give 300. The share is computed twice,
			// once in the guard and once in the return, and each time the siblings are summed
			// again.
			if (Parent == null || Parent.CombinationChildren.Count == 0 || PricingWeightShareCombination == 0)
				return 0;

			return Parent.Price_Customer * PricingWeightShareCombination;
		}
	}

	public decimal WeightPriceCombination_Customer
	{
		get
		{
			// Same split as PricingWeightPriceCombination_Customer, but using
			// WeightShareCombination.
			if (Parent == null || Parent.CombinationChildren.Count == 0 || WeightShareCombination == 0)
				return 0;

			return Parent.Price_Customer * WeightShareCombination;
		}
	}

	#region ProductReferences

	public string ProductCodes
	{
		get
		{
			string retval;

			// The empty check comes first because Substring(1) on an empty string would throw.
			// Otherwise each item gets a leading comma and the first comma is cut off, so codes A
			// and B give ",A,B" and then "A,B". The other product lists below follow the same
			// pattern.
			if (Products.Count == 0)
				return "";

			retval = "";

			foreach (DeliveryProduct product in Products)
				retval += "," + product.PRO_Code;

			return retval.Substring(1);
		}
	}

	public string ProductNames
	{
		get
		{
			string retval;

			if (Products.Count == 0)
				return "";

			retval = "";

			foreach (DeliveryProduct product in Products)
				retval += "," + product.PRO_Name;

			return retval.Substring(1);
		}
	}

	public string ProductQuantities
	{
		get
		{
			string retval;

			if (Products.Count == 0)
				return "";

			retval = "";

			foreach (DeliveryProduct product in Products)
				retval += "," + product.DPR_Quantity.ToString();

			return retval.Substring(1);
		}
	}

	public string ProductPrices_Customer
	{
		get
		{
			string retval;

			if (Products.Count == 0)
				return "";

			retval = "";

			// The "n" format follows the current culture, with group separators and the culture's
			// decimal digits. Example: 1234.5 becomes "1,234.50" under en-US, so a comma can also
			// appear inside a single item of this list.
			foreach (DeliveryProduct product in Products)
				retval += "," + product.TotalPrice_Customer.ToString("n");

			return retval.Substring(1);
		}
	}

	public string ProductPrices_Standard
	{
		get
		{
			string retval;

			if (Products.Count == 0)
				return "";

			retval = "";

			foreach (DeliveryProduct product in Products)
				retval += "," + product.TotalPrice_Standard.ToString("n");

			return retval.Substring(1);
		}
	}

	public string ProductUnitPrices_Customer
	{
		get
		{
			string retval;

			if (Products.Count == 0)
				return "";

			retval = "";

			// Unit prices come from the PPR_Price_ fields, while the totals above come from
			// TotalPrice_; both are formatted with "n".
			foreach (DeliveryProduct product in Products)
				retval += "," + product.PPR_Price_Customer.ToString("n");

			return retval.Substring(1);
		}
	}

	public string ProductUnitPrices_Standard
	{
		get
		{
			string retval;

			if (Products.Count == 0)
				return "";

			retval = "";

			foreach (DeliveryProduct product in Products)
				retval += "," + product.PPR_Price_Standard.ToString("n");

			return retval.Substring(1);
		}
	}
	#endregion

	#region DeliveryOptionReferences

	public string DeliveryOptionCodes
	{
		// Codes are joined with a bare comma, while the two name lists below use a comma followed
		// by a space.
		get { return string.Join(',', DeliveryOptions.Select(x => x.DEO_Code)); }
	}

	public string DeliveryOptionNames
	{
		get { return string.Join(", ", DeliveryOptions.Select(x => x.DEO_Name)); }
	}

	public string DeliveryOptionInternetNames
	{
		// Uses DEO_Name instead for any option whose internet name is null or empty.
		get { return string.Join(", ", DeliveryOptions.Select(x => string.IsNullOrEmpty(x.DEO_InternetName) ? x.DEO_Name : x.DEO_InternetName)); }
	}

	#endregion

	#region PriceItemReferences

	public string TaxCodes
	{
		get
		{
			// Collects each distinct tax code from every price object on this delivery's rows, in
			// the order first seen; List.Contains checks the list item by item. string.Join writes
			// a null entry as an empty string.
			List<string> codes = new List<string>();

			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				foreach (PriceObject p in r.Prices)
					if (!codes.Contains(p.TAX_Code))
						codes.Add(p.TAX_Code);

			return string.Join(",", codes);
		}
	}

	public string TaxNames
	{
		get
		{
			// Same distinct collection for tax names; TaxDescriptions below does the same for
			// descriptions.
			List<string> Names = new List<string>();

			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				foreach (PriceObject p in r.Prices)
					if (!Names.Contains(p.TAX_Name))
						Names.Add(p.TAX_Name);

			return string.Join(",", Names);
		}
	}

	public string TaxDescriptions
	{
		get
		{
			List<string> Descrs = new List<string>();

			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				foreach (PriceObject p in r.Prices)
					if (!Descrs.Contains(p.TAX_Descr))
						Descrs.Add(p.TAX_Descr);

			return string.Join(",", Descrs);
		}
	}
	#endregion

	#region TrailReferences

	public string TRA_Name
	{
		get
		{
			// A trail id of zero yields an empty string; otherwise the name of the cached trail
			// for this office is returned.
			if (DEL_TRA_Id != 0)
				return _cache.Trails.GetSingle(OFF_Id, DEL_TRA_Id).Name;
			return string.Empty;
		}
	}
	#endregion

	#region ShipmentReferences

	public string Resource
	{
		// These shipment properties read the first entry of the full Shipments list and give ""
		// when it is empty, whereas the pickup and delivery properties further down use
		// Shipments.ActiveItems.
		get { return Shipments.Count < 1 ? "" : Shipments[0].Resource; }
	}

	public string ResourceName
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].ResourceName; }
	}

	public string VHC_Number
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].VHC_Number; }
	}

	public string VHC_Name
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].VHC_Name; }
	}

	public string VHC_RegNo
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].VHC_RegNo; }
	}

	public string EMP_CallNo
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].EMP_CallNo; }
	}

	public string EMP_Name
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].EMP_Name; }
	}

	public string SCO_Code
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].SCO_Code; }
	}

	public string SCO_Name
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].SCO_Name; }
	}

	public string VHT_Name
	{
		get { return Shipments.Count < 1 ? "" : Shipments[0].VHT_Name; }
	}
	#endregion

	#region FuelExtrasAndPrices
	public decimal FuelExtraRate
	{
		get
		{
			// Returns the first non-zero fuel extra rate in row order, or 0 when there are no rows
			// or every rate is zero; CurrencyExtraRate below does the same for currency extras.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.FuelExtraRate != 0)
					return r.FuelExtraRate;
			return 0;
		}
	}

	public decimal CurrencyExtraRate
	{
		get
		{
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.CurrencyExtraRate != 0)
					return r.CurrencyExtraRate;
			return 0;
		}
	}

	/// <summary>
	/// Sums Price_Standard over every row of this delivery; like all the totals here, it does a
	/// fresh scan on each read.
	/// </summary>
	public decimal Price_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	/// <summary>
	/// Costs two full scans of the delivery rows, one for the price and one for the tax.
	/// </summary>
	public decimal PriceTaxIncluded_Standard => Price_Standard + Tax_Standard;

	public decimal FuelExtra_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.FuelExtra_Standard;

			return returnValue;
		}
	}

	public decimal FuelExtraDelivery_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Delivery category: a row counts only when its add-service, expense, direct-expense
			// and correction ids are all zero and its price item type is null or Delivery.
			// DeliveryPrice, DeliveryDiscount and Associate use the same test.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
					returnValue += r.FuelExtra_Standard;

			return returnValue;
		}
	}

	public decimal FuelExtraAddService_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Add-service category: a row counts when it has an add-service id or its type is
			// AddService. The categories can overlap, so a row with both an add-service id and a
			// correction id is counted here and in the correction sum, and the category sums need
			// not add up to the total.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id != 0 || r.PIY_Id == PIY_PriceItemType.AddService)
					returnValue += r.FuelExtra_Standard;

			return returnValue;
		}
	}

	public decimal FuelExtraCorrection_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Correction category: any row with a non-zero correction id.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DCO_Id != 0)
					returnValue += r.FuelExtra_Standard;

			return returnValue;
		}
	}

	public decimal FuelExtraPriceItem_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Price item category: any row with a non-zero price item id, whatever its type.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					returnValue += r.FuelExtra_Standard;

			return returnValue;
		}
	}

	public decimal CurrencyExtra_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Currency extras are split into the same categories as the fuel extras above.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.CurrencyExtra_Standard;

			return returnValue;
		}
	}

	public decimal CurrencyExtraDelivery_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
					returnValue += r.CurrencyExtra_Standard;

			return returnValue;
		}
	}

	public decimal CurrencyExtraAddService_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id != 0 || r.PIY_Id == PIY_PriceItemType.AddService)
					returnValue += r.CurrencyExtra_Standard;

			return returnValue;
		}
	}

	public decimal CurrencyExtraCorrection_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DCO_Id != 0)
					returnValue += r.CurrencyExtra_Standard;

			return returnValue;
		}
	}

	public decimal CurrencyExtraPriceItem_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					returnValue += r.CurrencyExtra_Standard;

			return returnValue;
		}
	}

	public decimal PriceWithoutDirectExpense_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Leaves out only the rows with a direct-expense id; rows of every other category stay
			// in the sum.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DEX_Id == 0)
					returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal DeliveryPrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
					returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal AddServicePrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id != 0 || r.PIY_Id == PIY_PriceItemType.AddService)
					returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal AddServicePriceNoDiscount_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id != 0 || r.PIY_Id == PIY_PriceItemType.AddService)
					returnValue += r.PriceNoDiscount_Standard;

			return returnValue;
		}
	}

	public decimal ExpensePrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Expense category: any row with a non-zero expense id.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PEX_Id != 0)
					returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal DirectExpensePrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Unlike the other sums, this one adds up the individual price objects of each
			// direct-expense row instead of using the row's own Price_Standard.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DEX_Id != 0)
					foreach (PriceObject r2 in r.Prices)
						returnValue += r2.PRI_Price_Standard;

			return returnValue;
		}
	}

	public decimal CorrectionPrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DCO_Id != 0)
					returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal PriceItemPrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal PriceItemDeliveryPrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			// Needs both a price item id and the Delivery type. A Delivery-type row without a
			// price item id is left out here but counted by DeliveryPrice_Standard.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					if (r.PIY_Id == PIY_PriceItemType.Delivery)
						returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal PriceItemAddServicePrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					if (r.PIY_Id == PIY_PriceItemType.AddService)
						returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal PriceItemOptionPrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					if (r.PIY_Id == PIY_PriceItemType.Option)
						returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal NoPriceItemPrice_Standard
	{
		get
		{
			decimal returnValue = 0;
			// The complement of PriceItemPrice_Standard: every row has a price item id that is
			// either zero or not, so the two sums add up to Price_Standard.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id == 0)
					returnValue += r.Price_Standard;

			return returnValue;
		}
	}

	public decimal FuelExtraTax_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.FuelExtraTax_Standard;

			return returnValue;
		}
	}

	public decimal CurrencyExtraTax_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.CurrencyExtraTax_Standard;

			return returnValue;
		}
	}

	/// <summary>
	/// Tax over all rows; PriceTaxIncluded_Standard adds this to Price_Standard.
	/// </summary>
	public decimal Tax_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.Tax_Standard;

			return returnValue;
		}
	}

	public decimal Discount_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.Discount_Standard;

			return returnValue;
		}
	}

	/// <summary>
	/// Price minus discount. Example: a price of 900 and a discount of 100 give 800.
	/// </summary>
	public decimal PriceNoDiscount_Standard => Price_Standard - Discount_Standard;

	/// <summary>
	/// From here on, the customer-currency figures mirror the standard ones above, with the same
	/// row categories, reading the _Customer fields of each row.
	/// </summary>
	public decimal Price_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal PriceTaxIncluded_Customer => Price_Customer + Tax_Customer;

	public decimal FuelExtra_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.FuelExtra_Customer;

			return returnValue;
		}
	}

	public decimal FuelExtraDelivery_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
					returnValue += r.FuelExtra_Customer;

			return returnValue;
		}
	}

	public decimal FuelExtraAddService_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id != 0 || r.PIY_Id == PIY_PriceItemType.AddService)
					returnValue += r.FuelExtra_Customer;

			return returnValue;
		}
	}

	public decimal FuelExtraCorrection_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DCO_Id != 0)
					returnValue += r.FuelExtra_Customer;

			return returnValue;
		}
	}

	public decimal FuelExtraPriceItem_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					returnValue += r.FuelExtra_Customer;

			return returnValue;
		}
	}

	public decimal CurrencyExtra_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.CurrencyExtra_Customer;

			return returnValue;
		}
	}

	public decimal CurrencyExtraDelivery_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
					returnValue += r.CurrencyExtra_Customer;

			return returnValue;
		}
	}

	public decimal CurrencyExtraAddService_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id != 0 || r.PIY_Id == PIY_PriceItemType.AddService)
					returnValue += r.CurrencyExtra_Customer;

			return returnValue;
		}
	}

	public decimal CurrencyExtraCorrection_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DCO_Id != 0)
					returnValue += r.CurrencyExtra_Customer;

			return returnValue;
		}
	}

	public decimal CurrencyExtraPriceItem_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					returnValue += r.CurrencyExtra_Customer;

			return returnValue;
		}
	}

	public decimal PriceWithoutDirectExpense_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DEX_Id == 0)
					returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal DeliveryPrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
					returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal AddServicePrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id != 0 || r.PIY_Id == PIY_PriceItemType.AddService)
					returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal AddServicePriceNoDiscount_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id != 0 || r.PIY_Id == PIY_PriceItemType.AddService)
					returnValue += r.PriceNoDiscount_Customer;

			return returnValue;
		}
	}

	public decimal ExpensePrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PEX_Id != 0)
					returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	/// <summary>
	/// Like the standard version, this sums the price objects' PRI_Price_Customer instead of the
	/// row price.
	/// </summary>
	public decimal DirectExpensePrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DEX_Id != 0)
					foreach (PriceObject r2 in r.Prices)
						returnValue += r2.PRI_Price_Customer;

			return returnValue;
		}
	}

	public decimal CorrectionPrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_DCO_Id != 0)
					returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal PriceItemPrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal PriceItemDeliveryPrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					if (r.PIY_Id == PIY_PriceItemType.Delivery)
						returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal PriceItemAddServicePrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					if (r.PIY_Id == PIY_PriceItemType.AddService)
						returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal PriceItemOptionPrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id != 0)
					if (r.PIY_Id == PIY_PriceItemType.Option)
						returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal NoPriceItemPrice_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PIT_Id == 0)
					returnValue += r.Price_Customer;

			return returnValue;
		}
	}

	public decimal FuelExtraTax_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.FuelExtraTax_Customer;

			return returnValue;
		}
	}

	public decimal CurrencyExtraTax_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.CurrencyExtraTax_Customer;

			return returnValue;
		}
	}

	public decimal Tax_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.Tax_Customer;

			return returnValue;
		}
	}

	/// <summary>
	/// Discount over the delivery category only, using the same row test as DeliveryPrice_Customer,
	/// so the matching percentage divides figures taken from the same rows.
	/// </summary>
	public decimal DeliveryDiscount_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
					returnValue += r.Discount_Customer;

			return returnValue;
		}
	}

	public decimal DeliveryDiscount_Standard
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
					returnValue += r.Discount_Standard;

			return returnValue;
		}
	}

	public decimal Discount_Customer
	{
		get
		{
			decimal returnValue = 0;
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				returnValue += r.Discount_Customer;

			return returnValue;
		}
	}

	/// <summary>
	/// Each percentage pairs a price with the discount over the same set of rows and passes both to
	/// GetDiscountPercentage.
	/// </summary>
	public decimal DeliveryDiscountPercentage_Customer
	{
		get { return GetDiscountPercentage(DeliveryPrice_Customer, DeliveryDiscount_Customer); }
	}

	public decimal DiscountPercentage_Customer
	{
		get { return GetDiscountPercentage(Price_Customer, Discount_Customer); }
	}

	public decimal DeliveryDiscountPercentage_Standard
	{
		get { return GetDiscountPercentage(DeliveryPrice_Standard, DeliveryDiscount_Standard); }
	}

	public decimal DiscountPercentage_Standard
	{
		get { return GetDiscountPercentage(Price_Standard, Discount_Standard); }
	}

	public static decimal GetDiscountPercentage(decimal price, decimal discount)
	{
		// Returns 0 when price equals discount, because decimal division by zero throws
		// DivideByZeroException.
		if (price - discount == 0)
			return 0;

		// The result is a fraction, not multiplied by 100, and is taken relative to price minus
		// discount. Example: a price of 900 and a discount of 100 give 100 / 800 = 0.125.
		return discount / (price - discount);
	}

	/// <summary>
	/// Customer counterpart of PriceNoDiscount_Standard.
	/// </summary>
	public decimal PriceNoDiscount_Customer => Price_Customer - Discount_Customer;

	/// <summary>
	/// Combines PickupDate and PickupTime through the AddLocalTime extension; DeliveryDateTime
	/// below does the same for the delivery side.
	/// </summary>
	public DateTime PickupDateTime => PickupDate.ToDateTime().AddLocalTime(PickupTime);
	public LocalDate PickupDate
	{
		get
		{
			// Pickup values come from the first active shipment's latest pickup time. With no
			// active shipments, the date falls back to DEL_OrderDate, and the time and log time
			// become null.
			if (Shipments.ActiveItems.Count > 0)
				return Shipments.ActiveItems[0].SHI_LatestPickupDateTime.ToNodaLocalDate();
			return DEL_OrderDate;
		}
	}

	public LocalTime? PickupTime
	{
		get
		{
			if (Shipments.ActiveItems.Count > 0)
				return Shipments.ActiveItems[0].SHI_LatestPickupDateTime.ToNodaLocalTime();
			return null;
		}
	}

	public DateTime? PickupLogTime
	{
		get
		{
			if (Shipments.ActiveItems.Count > 0)
				return Shipments.ActiveItems[0].SHI_LogPickupTime;
			return null;
		}
	}

	public DateTime? EarliestDeliveryDateTime
	{
		get
		{
			// Delivery-side values come from the last active shipment, so a multi-leg delivery
			// reports its final leg. With no active shipments they are null, and DeliveryDate
			// falls back to DEL_OrderDate.
			if (Shipments.ActiveItems.Count > 0)
				return Shipments.ActiveItems[Shipments.ActiveItems.Count - 1].SHI_EarliestDeliveryDateTime;
			return null;
		}
	}

	public DateTime? LatestDeliveryDateTime
	{
		get
		{
			if (Shipments.ActiveItems.Count > 0)
				return Shipments.ActiveItems[Shipments.ActiveItems.Count - 1].SHI_LatestDeliveryDateTime;
			return null;
		}
	}

	public DateTime DeliveryDateTime => DeliveryDate.ToDateTime().AddLocalTime(DeliveryTime);
	public LocalDate DeliveryDate
	{
		get
		{
			if (Shipments.ActiveItems.Count > 0)
				return Shipments.ActiveItems[Shipments.ActiveItems.Count - 1].SHI_LatestDeliveryDateTime.ToNodaLocalDate();
			return DEL_OrderDate;
		}
	}

	public LocalTime? DeliveryTime
	{
		get
		{
			if (Shipments.ActiveItems.Count > 0)
				return Shipments.ActiveItems[Shipments.ActiveItems.Count - 1].SHI_LatestDeliveryDateTime.ToNodaLocalTime();
			return null;
		}
	}

	public DateTime? DeliveryLogTime
	{
		get
		{
			if (Shipments.ActiveItems.Count > 0)
				return Shipments.ActiveItems[Shipments.ActiveItems.Count - 1].SHI_LogDeliveryTime;
			return null;
		}
	}

	public DeliveryShipment VisibleShipment_From
	{
		get
		{
			// Returns the first active shipment whose From address is visible to the customer, or
			// null if there is none.
			foreach (DeliveryShipment shipment in Shipments.ActiveItems)
				if (shipment.ADR_CustomerVisible_From)
					return shipment;
			return null;
		}
	}

	public DeliveryShipment VisibleShipment_To
	{
		get
		{
			DeliveryShipment retval = null;
			// Keeps overwriting while it loops, so it returns the last active shipment whose To
			// address is visible, or null; VisibleShipment_From takes the first match instead.
			foreach (DeliveryShipment shipment in Shipments.ActiveItems)
				if (shipment.ADR_CustomerVisible_To)
					retval = shipment;

			return retval;
		}
	}
	#endregion

	#region PodReferences
	public string POD_Name
	{
		get
		{
			//Take last one
			if (Pod.Count == 0)
				return "";
			// The empty check returns "" before Last is called, and ?. with ?? turns a null last
			// entry or a null name into "".
			return Pod.Last()?.POD_Name ?? "";
		}
	}
	#endregion

	#region AccountingRows
	public List<AccountingRow> Accounting
	{
		get
		{
			// Creates a new helper on every read and summarises only the header's sales ledger
			// transaction items whose SLI_DEL_Id matches this delivery; nothing is cached between
			// reads.
			IAccountingRowHelper helper = _invoicesAccountingRowHelperFactory.Create();
			return helper.GetSummarizedAccountingRows(Header.SalesLedgerTransactionItems, a => a.SLI_DEL_Id == this.DEL_Id);
		}
	}
	#endregion

	/// <summary>
	/// Init-only; set once in the constructor and not refreshed if OFF_Id or DEL_Id change later.
	/// </summary>
	public Key Key { get; init; }

	/// <summary>
	/// The collaborators are only stored here. Header is not set, so every header-based property
	/// needs a later Header assignment before it can be read.
	/// </summary>
	public Delivery(
		IDeliveryDirectExpenseFactory deliveryDirectExpenseFactory,
		IDeliveryExpenseFactory deliveryExpenseFactory,
		IDeliveryAddServiceFactory deliveryAddServiceFactory,
		IAccountingRowHelperFactory invoicesAccountingRowHelperFactory,
		IHeaderTaxFactory invoicesHeaderTaxFactory,
		IDeliveryPackageFactory deliveryPackageFactory,
		IDeliveryPodFactory deliveryPodFactory,
		IDeliveryCostPriceItemFactory deliveryCostPriceItemFactory,
		IDeliveryPriceItemFactory deliveryPriceItemFactory,
		IDeliveryAttachmentFactory deliveryAttachmentFactory,
		IDeliveryShipmentFactory deliveryShipmentFactory,
		ICache cache,
		InvoicesModel::Delivery model)
	{
		_deliveryDirectExpenseFactory = deliveryDirectExpenseFactory;
		_deliveryExpenseFactory = deliveryExpenseFactory;
		_deliveryAddServiceFactory = deliveryAddServiceFactory;
		_invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
		_invoicesHeaderTaxFactory = invoicesHeaderTaxFactory;
		_deliveryPackageFactory = deliveryPackageFactory;
		_deliveryPodFactory = deliveryPodFactory;
		_deliveryCostPriceItemFactory = deliveryCostPriceItemFactory;
		_deliveryPriceItemFactory = deliveryPriceItemFactory;
		_deliveryAttachmentFactory = deliveryAttachmentFactory;
		_deliveryShipmentFactory = deliveryShipmentFactory;
		_cache = cache;

		// The collections all start empty; all of them except the two child delivery lists take
		// this delivery as their owner.
		CombinationChildren = new DeliveryList(_header);
		ConsignmentChildren = new DeliveryList(_header);
		Addresses = new DeliveryAddressList(this);
		AddServices = new DeliveryAddServiceList(this);
		Expenses = new DeliveryExpenseList(this);
		DirectExpenses = new DeliveryDirectExpenseList(this);
		Corrections = new DeliveryCorrectionList(this);
		Products = new DeliveryProductList(this);
		DeliveryOptions = new DeliveryOptionList(this);
		Shipments = new DeliveryShipmentList(this);
		Attachments = new DeliveryAttachmentList(this);
		PriceItems = new DeliveryPriceItemList(this);
		CostPriceItems = new DeliveryCostPriceItemList(this);
		Pod = new DeliveryPodList(this);
		Packages = new DeliveryPackageList(this);
		ConsignmentPackages = new DeliveryPackageList(this);
		ConsignmentShipments = new DeliveryShipmentList(this);
		ScheduledChildren = new DeliveryDeliveryList(this);
		ExternalFields = new DeliveryExternalFieldList(this);

		// Must come before Key, because OFF_Id and DEL_Id read through _model; building Key
		// earlier would dereference a null model.
		_model = model;

		Key = new Key(OFF_Id, DEL_Id);
	}

	/// <summary>
	/// Needs Header to be set, since it walks this delivery's rows.
	/// </summary>
	public void LateAssociate()
	{
		// Taxes is rebuilt from scratch on every call, so calling again does not double the sums.
		// For each tax on each of this delivery's rows, one HeaderTax per TAX_Id is created
		// through the factory the first time that id appears. Its rate and currencies come from
		// that first item, and the twelve amounts of every item with the same id are added into
		// it. Example: two rows carrying tax id 5 with taxes 10 and 15 end as one entry whose
		// IHT_Tax_Standard grows by 25.
		Taxes = new List<HeaderTax>();
		// The dictionary finds the running total for a tax id quickly, while Taxes keeps the same
		// objects in first-seen order.
		Dictionary<int, HeaderTax> taxLookup = new Dictionary<int, HeaderTax>();

		foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
			foreach (HeaderTax itemTax in r.Taxes)
			{
				HeaderTax tax;
				if (!taxLookup.TryGetValue(itemTax.TAX_Id, out tax))
				{
					tax = _invoicesHeaderTaxFactory.Create(new InvoicesModel::HeaderTax(OFF_Id, itemTax.TAX_Id)
					{
						IHT_TaxRate = itemTax.IHT_TaxRate,
						IHT_CUR_Id_Customer = itemTax.IHT_CUR_Id_Customer,
						IHT_CUR_Id_Standard = itemTax.IHT_CUR_Id_Standard
					});
					taxLookup.Add(itemTax.TAX_Id, tax);
					Taxes.Add(tax);
				}

				// Every amount is added, including those of the first item, since the new
				// HeaderTax copies only the rate and currency ids.
				tax.IHT_Price_Standard += itemTax.IHT_Price_Standard;
				tax.IHT_Price_Customer += itemTax.IHT_Price_Customer;
				tax.IHT_Tax_Standard += itemTax.IHT_Tax_Standard;
				tax.IHT_Tax_Customer += itemTax.IHT_Tax_Customer;
				tax.FuelExtra_Standard += itemTax.FuelExtra_Standard;
				tax.FuelExtra_Customer += itemTax.FuelExtra_Customer;
				tax.FuelExtraTax_Standard += itemTax.FuelExtraTax_Standard;
				tax.FuelExtraTax_Customer += itemTax.FuelExtraTax_Customer;
				tax.CurrencyExtra_Standard += itemTax.CurrencyExtra_Standard;
				tax.CurrencyExtra_Customer += itemTax.CurrencyExtra_Customer;
				tax.CurrencyExtraTax_Standard += itemTax.CurrencyExtraTax_Standard;
				tax.CurrencyExtraTax_Customer += itemTax.CurrencyExtraTax_Customer;
			}
	}

	/// <summary>
	/// Does nothing at all when Header is null.
	/// </summary>
	public void Associate()
	{
		if (Header != null)
		{
			// Takes the first row that passes the delivery-category test (the one
			// DeliveryPrice_Standard uses) as InvoiceRow and stops looking.
			foreach (Row r in Header.Rows.GetDeliveryRows(DEL_Id))
				if (r.INR_PAS_Id == 0 && r.INR_PEX_Id == 0 && r.INR_DEX_Id == 0 && r.INR_DCO_Id == 0 && (r.PIY_Id == null || r.PIY_Id == PIY_PriceItemType.Delivery))
				{
					InvoiceRow = r;
					break;
				}

			// A DEL_OSC_Id of zero skips the link. Every scheduled template with the same
			// DEL_OSC_Id gets this delivery added to its ScheduledChildren, and Parent ends up as
			// the last match. Calling Associate a second time adds this delivery to those lists
			// again.
			if (DEL_OSC_Id != 0)
				foreach (Delivery d in Header.ScheduledTemplates)
					if (d.DEL_OSC_Id == DEL_OSC_Id)
					{
						Parent = d;
						d.ScheduledChildren.Add(this);
					}
		}
	}
}
