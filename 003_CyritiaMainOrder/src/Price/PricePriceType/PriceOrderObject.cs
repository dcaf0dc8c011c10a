/*
 * Builds price objects for an order address and for an additional service on a delivery. Address
 * either adds one fixed trash price, or in base-price mode passes the address to a generic
 * processor and adopts the price objects it returns, tagging each with the address. AddService
 * reads a list price from a data set, lets the service's own manual values override it, and scales
 * it by chargeable quantity and an off-time factor. Both collect their results in the list
 * inherited from AbstractPriceType. Each factory call builds a fresh instance with its own list,
 * while the Lazy-wrapped helpers behind it are resolved once and reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common;
using NodaTime;
using Cyritia.Main.Order.Price.PricePriceType;
using Cyritia.Main.Order.Price.PriceMode;
using Cyritia.Main.Order.Price.ResourceValueCache;
using PriceCollectionCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollectionCalculation;

namespace Cyritia.Main.Order.Price.PricePriceType
{
	/// <summary>
	/// Holds the price objects a price type builds up. GetPrices returns a new array, so adding to
	/// or reordering that array leaves the list unchanged, though the price objects inside are the
	/// same instances.
	/// </summary>
	public abstract class AbstractPriceType
	{
		protected List<PriceObject> _priceObjects = new List<PriceObject>();

		public PriceObject[] GetPrices()
		{
			return _priceObjects.ToArray();
		}

		public void ClearPrices()
		{
			_priceObjects.Clear();
		}
	}

	public class Address: AbstractPriceType
	{
		protected readonly IGenericFactory _genericFactory;
		protected readonly IPriceObjectFactory _pricePriceObjectFactory;
		protected readonly IPrice _priceDataSource;
		/// <summary>
		/// Must be set through OrderAddress before either calculation runs, because both methods
		/// read it without a null check.
		/// </summary>
		private Order.Data.Address _address;

		public Order.Data.Address OrderAddress
		{
			get { return _address; }
			set { _address = value; }
		}

		/// <summary>
		/// Adds one fixed-mode trash price object for this address and always returns true. A
		/// delivery marked WithoutInvoice gets a price of zero without querying the data source.
		/// Otherwise the price is looked up by the address office and PCO_Id. The object is exempt
		/// from discount and takes no fuel or currency extras.
		/// </summary>
		public bool CalculateResourceTrashPrice(int PCO_Id)
		{
			PriceObject priceObject = _pricePriceObjectFactory.Create();
			if (_address.Delivery.DEL_DIS_Id == DIS_DeliveryInvoiceStatus.WithoutInvoice)
				priceObject.PRI_Price_Pricelist = decimal.Zero;
			else
				priceObject.PRI_Price_Pricelist = _priceDataSource.GetTrashPrice(_address.OFF_Id, PCO_Id);
			priceObject.PRI_PMO_Id = PMO_PriceMode.Fixed;
			priceObject.PRI_PPT_Id = PPT_PricePriceType.Address;
			priceObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.ManualPrice;
			priceObject.PRI_PCC_Id = 0;
			priceObject.PRI_NoFuelExtra = false;
			priceObject.PRI_NoCurrencyExtra = false;
			priceObject.tmp_ExemptFromDiscount = true;
			priceObject.PRI_ADR_Id = _address.ADR_Id;
			_priceObjects.Add(priceObject);
			return true;
		}

		/// <summary>
		/// Only BasePrice mode is handled; any other mode returns false with the list left empty.
		/// The list is cleared first, so a trash price added before this call is dropped, while one
		/// added after it is kept.
		/// </summary>
		public bool CalculatePrices(PriceCollectionCalculation pcc, int PZC_Id)
		{
			ClearPrices();
			switch (pcc.PCP_PMO_Id)
			{
				case PMO_PriceMode.BasePrice:
					Generic genericProcessor = _genericFactory.Create(PPT_PricePriceType.Address);
					decimal priceList = decimal.Zero;
					decimal resourceList = decimal.Zero;
					foreach (PriceObject priceObject in _priceObjects)
					{
						priceList += priceObject.PRI_Price_Pricelist;
						resourceList += priceObject.PRI_ResourceValue_Pricelist;
					}
					// When the generic processor fails, the collection's PCC_AcceptFailure flag
					// becomes the result, so an accepted failure reports success with no price
					// objects added.
					if (genericProcessor.CalculatePrices(pcc, _address, priceList, resourceList))
					{
						// Each object from the processor is tagged with this address id, the
						// Address price type and the address's temporary GUID as text, which ties
						// it back to this address.
						foreach (PriceObject priceObject in genericProcessor.PriceObjects)
						{
							priceObject.PRI_ADR_Id = _address.ADR_Id;
							priceObject.PRI_PPT_Id = PPT_PricePriceType.Address;
							priceObject.targetGUID = _address.tmpGuid.ToString();
							_priceObjects.Add(priceObject);
						}
						return true;
					}
					return pcc.PCC_AcceptFailure;
			}
			return false;
		}

		public Address(IGenericFactory genericFactory, IPriceObjectFactory pricePriceObjectFactory, IPrice priceDataSource)
		{
			_genericFactory = genericFactory;
			_pricePriceObjectFactory = pricePriceObjectFactory;
			_priceDataSource = priceDataSource;
		}
	}

	public class AddressFactory: IAddressFactory
	{
		private readonly Lazy<IGenericFactory> _genericFactory;
		private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
		private readonly IPrice _priceDataSource;

		public AddressFactory(Lazy<IGenericFactory> genericFactory, Lazy<IPriceObjectFactory> pricePriceObjectFactory, IPrice priceDataSource)
		{
			_genericFactory = genericFactory;
			_pricePriceObjectFactory = pricePriceObjectFactory;
			_priceDataSource = priceDataSource;
		}

		/// <summary>
		/// Each call returns a new Address with an empty list. The Lazy factories are built on the
		/// first call and the same instances are reused afterwards.
		/// </summary>
		public Address Create()
		{
			return new Address(_genericFactory.Value, _pricePriceObjectFactory.Value, _priceDataSource);
		}
	}

	public class AddService: AbstractPriceType
	{
		protected readonly IPriceObjectFactory _pricePriceObjectFactory;

		private Order.Data.AddService mAddService;

		public Order.Data.AddService OrderAddService
		{
			get { return mAddService; }
			set { mAddService = value; }
		}
		protected readonly IPrice _priceDataSource;

		/// <summary>
		/// These are shorthands for the wrapped service and its delivery; OrderAddService must be
		/// set before either is read.
		/// </summary>
		private Order.Data.AddService pas { get { return mAddService; } }
		private Order.Data.Delivery del { get { return mAddService.Delivery; } }

		/// <summary>
		/// Builds one price object from the first row of the base-price set, or from the service's
		/// manual values when the set is empty. resourcePrice chooses whether the manual resource
		/// price or the manual price acts as the override. A manual override sets the mode to
		/// Manual and skips quantity scaling.
		/// </summary>
		internal PriceObject CalculatePrice(DataSet dsBasePrice, bool resourcePrice)
		{
			decimal basePrice = decimal.Zero;
			decimal freeQuantity = decimal.Zero;
			PriceObject priceObject = _pricePriceObjectFactory.Create();
			// Without a list row, the price falls back to the chosen manual value or to zero, each
			// flag defaults to false, and the copy mode is SpecifiedPrice.
			if (Util.DataSetEmpty(dsBasePrice))
			{
				if (resourcePrice)
					basePrice = pas.PAS_ManualPriceResource ?? decimal.Zero;
				else if (!resourcePrice) basePrice = pas.PAS_ManualPrice ?? decimal.Zero;
				priceObject.PRI_NoFuelExtra = pas.PAS_NoFuelExtra ?? false;
				priceObject.PRI_NoCurrencyExtra = pas.PAS_NoCurrencyExtra ?? false;
				priceObject.tmp_ExemptFromDiscount = pas.PAS_ExemptFromDiscount ?? false;
				priceObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.SpecifiedPrice;
				priceObject.PRI_PCC_Id = 0;
			}
			else
			{
				// With a row, each value the service sets itself wins and only unset values come
				// from the row; the included quantity always comes from the row.
				DataRow dataRow = dsBasePrice.Tables[0].Rows[0];
				if (resourcePrice && pas.PAS_ManualPriceResource.HasValue)
					basePrice = pas.PAS_ManualPriceResource.Value;
				else if (!resourcePrice && pas.PAS_ManualPrice.HasValue)
					basePrice = pas.PAS_ManualPrice.Value;
				else
					basePrice = Convert.ToDecimal(dataRow["PAP_Price"]);
				if (pas.PAS_NoFuelExtra.HasValue)
					priceObject.PRI_NoFuelExtra = pas.PAS_NoFuelExtra.Value;
				else
					priceObject.PRI_NoFuelExtra = Convert.ToBoolean(dataRow["PAP_NoFuelExtra"]);
				if (pas.PAS_NoCurrencyExtra.HasValue)
					priceObject.PRI_NoCurrencyExtra = pas.PAS_NoCurrencyExtra.Value;
				else
					priceObject.PRI_NoCurrencyExtra = Convert.ToBoolean(dataRow["PAP_NoCurrencyExtra"]);
				if (pas.PAS_ExemptFromDiscount.HasValue)
					priceObject.tmp_ExemptFromDiscount = pas.PAS_ExemptFromDiscount.Value;
				else
					priceObject.tmp_ExemptFromDiscount = Convert.ToBoolean(dataRow["PAP_ExemptFromDiscount"]);
				priceObject.PRI_RPC_Id = (RPC_ResourcePriceCopyMode)dataRow["PAP_RPC_Id"];
				priceObject.PRI_PCC_Id = 0;
				freeQuantity = (decimal)dataRow["PAP_IncludedQuantity"];
			}
			if (resourcePrice && pas.PAS_ManualPriceResource.HasValue ||
				!resourcePrice && pas.PAS_ManualPrice.HasValue)
				priceObject.PRI_PMO_Id = PMO_PriceMode.Manual;
			else
			{
				// Included quantity is free. With PAP_Price 10, 2 included, quantity 5 and factor
				// 1.5, the price is 10 × 3 × 1.5 = 45. Min stops the multiplier going negative, so
				// quantity 1 with 2 included prices at zero.
				basePrice *= (pas.PAS_Quantity - System.Math.Min(freeQuantity, pas.PAS_Quantity));
				basePrice *= pas.PAS_PFactorOffTime;
				priceObject.PRI_PMO_Id = PMO_PriceMode.Quantity;
			}
			priceObject.PRI_PPT_Id = PPT_PricePriceType.AddService;
			priceObject.PRI_PAS_Id = pas.PAS_Id;
			priceObject.targetGUID = pas.tmpGuid.ToString();
			priceObject.PRI_PFactorOffTime = pas.PAS_PFactorOffTime;
			priceObject.PRI_Price_Pricelist = basePrice;
			// A manual resource price is also stored as the resource value and forces copy mode
			// ManualPrice, whichever price was requested, replacing the mode set above.
			if (pas.PAS_ManualPriceResource.HasValue)
			{
				priceObject.PRI_ResourceValue_Pricelist = pas.PAS_ManualPriceResource.Value;
				priceObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.ManualPrice;
			}
			return priceObject;
		}

		/// <summary>
		/// Looks up the base price by service office, the delivery's price list and the service
		/// type, then adds one non-resource price object. It always returns true and does not clear
		/// earlier results, so each call adds one more object.
		/// </summary>
		internal bool CalculatePrices(int USR_Id)
		{
			DataSet dataSetPrice = _priceDataSource.GetAddServiceBasePrice(pas.OFF_Id, pas.Delivery.DEL_PLI_Id, pas.PAS_PAT_Id);
			_priceObjects.Add(CalculatePrice(dataSetPrice, false));
			return true;
		}

		public AddService(IPriceObjectFactory pricePriceObjectFactory, IPrice priceDataSource)
		{
			_pricePriceObjectFactory = pricePriceObjectFactory;
			_priceDataSource = priceDataSource;
		}
	}

	public class AddServiceFactory: IAddServiceFactory
	{
		private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
		private readonly IPrice _priceDataSource;

		public AddServiceFactory(Lazy<IPriceObjectFactory> pricePriceObjectFactory, IPrice priceDataSource)
		{
			_pricePriceObjectFactory = pricePriceObjectFactory;
			_priceDataSource = priceDataSource;
		}

		public AddService Create()
		{
			return new AddService(_pricePriceObjectFactory.Value, _priceDataSource);
		}
	}
}
