/*
 * Adds price objects for a shipment to the inherited list. These are either a trash price read
 * from the price data source or rule prices from a Generic calculator fed with running totals.
 * OrderShipment must be set before either method is called.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Price.PriceMode;
using Cyritia.Main.Server.Interfaces.Prices;

namespace Cyritia.Main.Order.Price.PricePriceType;

public class Shipment : AbstractPriceType
{
	protected readonly IGenericFactory _genericFactory;

	protected readonly IPriceObjectFactory _pricePriceObjectFactory;

	protected readonly IPrice _priceDataSource;

	private Data.Shipment _shipment;

	public Data.Shipment OrderShipment
	{
		get
		{
			return _shipment;
		}
		set
		{
			_shipment = value;
		}
	}

	public Shipment(IGenericFactory genericFactory, IPriceObjectFactory pricePriceObjectFactory, IPrice priceDataSource)
	{
		_genericFactory = genericFactory;
		_pricePriceObjectFactory = pricePriceObjectFactory;
		_priceDataSource = priceDataSource;
	}

	/// <summary>
	/// The price is 0 when the delivery invoice status is K, and otherwise the data source's trash
	/// price for the offer and PCO_Id. The object is exempt from discount, has no calculation id,
	/// and the method returns true.
	/// </summary>
	public bool CalculateResourceTrashPrice(int PCO_Id)
	{
		PriceObject priceObject = _pricePriceObjectFactory.Create();
		if (_shipment.Delivery.DEL_DIS_Id == DIS_DeliveryInvoiceStatus.K)
		{
			priceObject.PRI_Price_Pricelist = 0m;
		}
		else
		{
			priceObject.PRI_Price_Pricelist = _priceDataSource.GetTrashPrice(_shipment.OFF_Id, PCO_Id);
		}
		priceObject.PRI_PMO_Id = PMO_PriceMode.Trash;
		priceObject.PRI_PPT_Id = PPT_PricePriceType.Rule;
		priceObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.Undivided;
		priceObject.PRI_PCC_Id = 0;
		priceObject.PRI_NoFuelExtra = false;
		priceObject.PRI_NoCurrencyExtra = false;
		priceObject.tmp_ExemptFromDiscount = true;
		priceObject.PRI_SHI_Id = _shipment.SHI_Id;
		_priceObjects.Add(priceObject);
		return true;
	}

	/// <summary>
	/// Throws when the calculation's shipment type is neither All nor the shipment's type. Only
	/// mode O_7 produces prices.
	/// </summary>
	public bool CalculatePrice(PriceCollectionCalculation pcc, int PZC_Id, List<PriceObject> currentPrices)
	{
		Generic generic = null;
		decimal totalPrice = 0m;
		decimal totalResourceValue = 0m;
		if (pcc.PCC_STY_Id != STY_ShipmentType.All && pcc.PCC_STY_Id != OrderShipment.SHI_STY_Id)
		{
			throw new InvalidOperationException("Check shipment type before trying to calculate shipment price. Skip the calculation of types do not match.");
		}
		// Prices are cleared before the totals are summed, so the totals rest on the shipment's
		// list after clearing plus currentPrices. For example, current prices of 100 and 50 give a
		// totalPrice of 150.
		ClearPrices();
		PMO_PriceMode priceMode = pcc.PCP_PMO_Id;
		if (priceMode != PMO_PriceMode.O_7)
		{
			return false;
		}
		generic = _genericFactory.Create(PPT_PricePriceType.Rule);
		totalPrice = 0m;
		totalResourceValue = 0m;
		foreach (PriceObject item in _priceObjects.Concat(currentPrices))
		{
			totalPrice += item.PRI_Price_Pricelist;
			totalResourceValue += item.PRI_ResourceValue_Pricelist;
		}
		if (generic.CalculatePrices(pcc, _shipment, totalPrice, totalResourceValue))
		{
			// Each rule object is stamped with the shipment type, id, Rule type and the shipment's
			// GUID.
			foreach (PriceObject priceObject in generic.PriceObjects)
			{
				priceObject.tmp_STY_Id = pcc.PCC_STY_Id;
				priceObject.PRI_SHI_Id = _shipment.SHI_Id;
				priceObject.PRI_PPT_Id = PPT_PricePriceType.Rule;
				priceObject.targetGUID = _shipment.tmpGuid.ToString();
				_priceObjects.Add(priceObject);
			}
			return true;
		}
		// When the calculator fails, nothing is added and the result depends on whether the
		// calculation accepts failure.
		return pcc.PCC_AcceptFailure;
	}
}
