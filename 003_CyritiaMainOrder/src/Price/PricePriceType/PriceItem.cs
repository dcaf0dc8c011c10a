/*
 * Computes one PriceObject for an order price item and appends it to the inherited _priceObjects
 * list. The item must be set through OrderPriceItem before CalculatePrices runs. Its price
 * collection calculation comes from the cache by offer and calculation id. The base object comes
 * from a caller's test list, from a fresh object in mode O_20, or from a Generic calculator in
 * mode O_7. Manual edits on the item then override the list prices, the quantity scales the
 * totals, and type and id fields are stamped before the add.
 */
using System.Data;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Price.PriceMode;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PricePriceType;

public class PriceItem : AbstractPriceType
{
	protected readonly IGenericFactory _genericFactory;

	protected readonly IPriceObjectFactory _pricePriceObjectFactory;

	protected readonly IPriceListHelperTools _priceListHelperTools;

	protected readonly ICache _cache;

	/// <summary>
	/// The constructor does not set this item, yet every method reads and writes through it, so
	/// OrderPriceItem must be assigned first.
	/// </summary>
	private Data.PriceItem _priceItem;

	public PriceItem(IGenericFactory genericFactory, IPriceObjectFactory pricePriceObjectFactory, IPriceListHelperTools priceListHelperTools, ICache cache)
	{
		_genericFactory = genericFactory;
		_pricePriceObjectFactory = pricePriceObjectFactory;
		_priceListHelperTools = priceListHelperTools;
		_cache = cache;
	}

	public Data.PriceItem OrderPriceItem
	{
		get
		{
			return _priceItem;
		}
		set
		{
			_priceItem = value;
		}
	}

	/// <summary>
	/// Returns the first test object whose tmp_PCC_Id matches the item's PIT_PCC_Id and whose
	/// PRI_DPR_Id matches the item's tmpDPR_Id, or null when none matches.
	/// </summary>
	private PriceObject GetTestPriceObject(List<PriceObject> testPriceObjects)
	{
		foreach (PriceObject testPriceObject in testPriceObjects)
		{
			if (testPriceObject.tmp_PCC_Id == _priceItem.PIT_PCC_Id && _priceItem.tmpDPR_Id == testPriceObject.PRI_DPR_Id)
			{
				return testPriceObject;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns false, adding nothing, in three cases: no calculation is found, a new auto item with
	/// a PIT_PRO_Id is not in mode O_7, or no base object results and no override allows one. On
	/// true, exactly one object is added.
	/// </summary>
	public bool CalculatePrices(decimal totalPriceSoFar, bool newAutoItem, List<PriceObject> testPriceObjects = null, decimal totalResourceValueSoFar = 0m)
	{
		PriceObject priceObject = null;
		PriceCollectionCalculation priceCollectionCalculation = _cache.PriceCollectionCalculations.GetSingle(_priceItem.OFF_Id, _priceItem.PIT_PCC_Id, true);
		decimal quantity = 0m;
		if (priceCollectionCalculation == null)
		{
			return false;
		}
		// Supplied test objects replace the mode switch entirely, including the auto-item check
		// below.
		if (testPriceObjects != null)
		{
			priceObject = GetTestPriceObject(testPriceObjects);
		}
		else
		{
			if (newAutoItem && _priceItem.PIT_PRO_Id != 0 && priceCollectionCalculation.PCP_PMO_Id != PMO_PriceMode.O_7)
			{
				return false;
			}
			// Modes other than O_20 and O_7 leave priceObject null, which is handled after the
			// switch.
			switch (priceCollectionCalculation.PCP_PMO_Id)
			{
			case PMO_PriceMode.O_20:
				priceObject = _pricePriceObjectFactory.Create();
				priceObject.ApplyPriceCollectionCalculationInformation(priceCollectionCalculation);
				break;
			case PMO_PriceMode.O_7:
				{
					Generic generic = null;
					if (_priceItem.PIT_PIY_Id != PIY_PriceItemType.Contractor)
					{
						// Non-contractor items use the Rule type only when the item is a new auto
						// item and the calculation's type is Rule. All other non-contractor items
						// use ProductionResult.
						generic = _genericFactory.Create((newAutoItem && priceCollectionCalculation.PCP_PPT_Id == PPT_PricePriceType.Rule) ? priceCollectionCalculation.PCP_PPT_Id : PPT_PricePriceType.ProductionResult);
					}
					else
					{
						generic = _genericFactory.Create(PPT_PricePriceType.ContractorResult);
					}
					// A failed or empty Generic result is treated like no price. Only the first of
					// its objects is used.
					if (generic == null || !generic.CalculatePrices(priceCollectionCalculation, _priceItem, totalPriceSoFar, newAutoItem, totalResourceValueSoFar) || generic.PriceObjects.Count == 0)
					{
						priceObject = null;
						break;
					}
					priceObject = generic.PriceObjects[0];
					break;
				}
			}
		}
		// New auto items stop here unless the calculation accepts failure. Other items continue to
		// the override checks.
		if (priceObject == null && newAutoItem && !priceCollectionCalculation.PCC_AcceptFailure)
		{
			return false;
		}
		// The flag stays set while the item's price fields are rewritten. It is cleared again on
		// the failure path or before the totals are scaled.
		_priceItem.IgnorePriceDataChanged = true;
		if (priceObject == null)
		{
			// An empty object is created only when a manual price, a contractor expected cost or a
			// toll article can fill it below. Otherwise all four item prices are cleared and the
			// call fails.
			if (_priceItem.PIT_ManualEditUnitPrice || _priceItem.PIT_ManualEditFixedPrice || _priceItem.PIT_ManualEditUnitPriceResource || _priceItem.PIT_ManualEditFixedPriceResource || (_priceItem.PIT_PIY_Id == PIY_PriceItemType.Contractor && _priceItem.PIT_ContractorExpectedCost.HasValue) || _priceItem.TollArticle)
			{
				priceObject = _pricePriceObjectFactory.Create();
				priceObject.ApplyPriceCollectionCalculationInformation(priceCollectionCalculation);
			}
			else
			{
				_priceItem.PIT_UnitPrice = null;
				_priceItem.PIT_FixedPrice = null;
				_priceItem.PIT_UnitPriceResource = null;
				_priceItem.PIT_FixedPriceResource = null;
				_priceItem.IgnorePriceDataChanged = false;
				return false;
			}
		}
		// List prices reach the item only without a manual unit or fixed price and for non-toll
		// items. A zero or null unit price with a nonzero total becomes a fixed price, made
		// positive when a quantity is negative. For example, a list price of -40 with
		// Unit1Quantity -2 gives a fixed price of 40.
		if (!_priceItem.PIT_ManualEditFixedPrice && !_priceItem.PIT_ManualEditUnitPrice && !_priceItem.TollArticle)
		{
			if (Util.CheckForNullDecimal(priceObject.PRI_UnitPrice_Pricelist) == 0m && priceObject.PRI_Price_Pricelist != 0m)
			{
				_priceItem.PIT_UnitPrice = null;
				_priceItem.PIT_FixedPrice = priceObject.PRI_Price_Pricelist;
				if (_priceItem.PIT_Unit1Quantity < 0 || _priceItem.PIT_Unit2Quantity < 0)
				{
					_priceItem.PIT_FixedPrice = Math.Abs(_priceItem.PIT_FixedPrice.Value);
				}
			}
			else
			{
				_priceItem.PIT_UnitPrice = priceObject.PRI_UnitPrice_Pricelist;
				_priceItem.PIT_FixedPrice = null;
			}
		}
		// Resource prices follow the same rule, but only when the object set its resource value
		// explicitly.
		if (priceObject.ResourceValueExplicitlySet && !_priceItem.PIT_ManualEditFixedPriceResource && !_priceItem.PIT_ManualEditUnitPriceResource)
		{
			if (Util.CheckForNullDecimal(priceObject.PRI_UnitPriceResource_Pricelist) == 0m && priceObject.PRI_ResourceValue_Pricelist != 0m)
			{
				_priceItem.PIT_UnitPriceResource = null;
				_priceItem.PIT_FixedPriceResource = priceObject.PRI_ResourceValue_Pricelist;
				if (_priceItem.PIT_Unit1Quantity < 0 || _priceItem.PIT_Unit2Quantity < 0)
				{
					_priceItem.PIT_FixedPriceResource = Math.Abs(_priceItem.PIT_FixedPriceResource.Value);
				}
			}
			else
			{
				_priceItem.PIT_UnitPriceResource = priceObject.PRI_UnitPriceResource_Pricelist;
				_priceItem.PIT_FixedPriceResource = null;
			}
		}
		decimal unitQuantity = GetUnitQuantity(priceObject, priceCollectionCalculation);
		// When the price factor is used, the object's own unit quantity is kept.
		if (!priceCollectionCalculation.PCC_UsePriceFactor)
		{
			priceObject.PRI_UnitQuantity = unitQuantity;
		}
		quantity = GetQuantity(priceObject, priceCollectionCalculation);
		// The stored fixed price takes the sign of the unit quantity. For example, a fixed price
		// of 40 with a unit quantity of -3 becomes a list price of -40 with a zero unit price.
		if ((_priceItem.PIT_ManualEditFixedPrice || _priceItem.TollArticle) && _priceItem.PIT_FixedPrice.HasValue)
		{
			decimal signedFixedPrice;
			if (unitQuantity >= 0m)
			{
				decimal? storedFixedPrice = _priceItem.PIT_FixedPrice;
				signedFixedPrice = storedFixedPrice.Value;
			}
			else
			{
				decimal? storedFixedPrice = _priceItem.PIT_FixedPrice;
				signedFixedPrice = -storedFixedPrice.Value;
			}
			decimal fixedPrice = signedFixedPrice;
			priceObject.PRI_UnitPrice_Pricelist = 0m;
			priceObject.PRI_Price_Pricelist = fixedPrice;
			_priceItem.PIT_ManualEditUnitPrice = false;
			_priceItem.PIT_UnitPrice = null;
		}
		else if ((_priceItem.PIT_ManualEditUnitPrice || _priceItem.PIT_ManualEditUnit1Quantity || _priceItem.PIT_ManualEditUnit2Quantity) && _priceItem.PIT_UnitPrice.HasValue)
		{
			decimal unitPrice = _priceItem.PIT_UnitPrice.Value;
			priceObject.PRI_UnitPrice_Pricelist = unitPrice;
			priceObject.PRI_Price_Pricelist = unitQuantity * unitPrice;
			if (!_priceItem.PIT_ManualEditFixedPrice)
			{
				_priceItem.PIT_FixedPrice = null;
			}
		}
		else if (_priceItem.PIT_PIY_Id == PIY_PriceItemType.Contractor && (Util.CheckForNullDecimal(_priceItem.PIT_ContractorExpectedCost) != 0 || _priceItem.AutomaticCost))
		{
			priceObject.PRI_UnitPrice_Pricelist = 0m;
			priceObject.PRI_Price_Pricelist = _priceItem.PIT_ContractorExpectedCost ?? 0m;
			_priceItem.PIT_ManualEditUnitPrice = false;
			_priceItem.PIT_UnitPrice = null;
		}
		if (_priceItem.PIT_ManualEditFixedPriceResource && _priceItem.PIT_FixedPriceResource.HasValue)
		{
			decimal signedFixedPriceResource;
			if (unitQuantity >= 0m)
			{
				decimal? storedFixedPriceResource = _priceItem.PIT_FixedPriceResource;
				signedFixedPriceResource = storedFixedPriceResource.Value;
			}
			else
			{
				decimal? storedFixedPriceResource = _priceItem.PIT_FixedPriceResource;
				signedFixedPriceResource = -storedFixedPriceResource.Value;
			}
			decimal fixedPriceResource = signedFixedPriceResource;
			priceObject.PRI_UnitPriceResource_Pricelist = 0m;
			priceObject.PRI_ResourceValue_Pricelist = fixedPriceResource;
			_priceItem.PIT_ManualEditUnitPriceResource = false;
			_priceItem.PIT_UnitPriceResource = null;
		}
		else if ((_priceItem.PIT_ManualEditUnitPriceResource || _priceItem.PIT_ManualEditUnit1Quantity || _priceItem.PIT_ManualEditUnit2Quantity) && _priceItem.PIT_UnitPriceResource.HasValue)
		{
			// When neither the object nor the user set the resource unit price, it follows the
			// item's unit price.
			if (!priceObject.ResourceValueExplicitlySet && !_priceItem.PIT_ManualEditUnitPriceResource)
			{
				_priceItem.PIT_UnitPriceResource = _priceItem.PIT_UnitPrice;
			}
			decimal value = _priceItem.PIT_UnitPriceResource ?? 0m;
			priceObject.PRI_UnitPriceResource_Pricelist = value;
			if (_priceItem.PIT_UnitPriceResource.HasValue)
			{
				priceObject.PRI_ResourceValue_Pricelist = unitQuantity * value;
			}
			if (!_priceItem.PIT_ManualEditFixedPriceResource)
			{
				_priceItem.PIT_FixedPriceResource = null;
			}
		}
		// Without an explicit resource value, the resource fields mirror the price fields on both
		// the object and the item. This overrides the resource branches above.
		if (!priceObject.ResourceValueExplicitlySet)
		{
			priceObject.PRI_ResourceValue_Pricelist = priceObject.PRI_Price_Pricelist;
			priceObject.PRI_UnitPriceResource_Pricelist = priceObject.PRI_UnitPrice_Pricelist;
			_priceItem.PIT_FixedPriceResource = _priceItem.PIT_FixedPrice;
			_priceItem.PIT_UnitPriceResource = _priceItem.PIT_UnitPrice;
		}
		_priceItem.IgnorePriceDataChanged = false;
		// Scaling happens after the item's fields are written, so the item keeps per-unit values.
		// For example, a price of 30 with a quantity of 4 gives 120.
		priceObject.PRI_ResourceValue_Pricelist *= quantity;
		priceObject.PRI_Price_Pricelist *= quantity;
		// Item types not listed here keep the object's existing price type.
		if (_priceItem.PIT_PIY_Id == PIY_PriceItemType.Shipment)
		{
			priceObject.PRI_PPT_Id = PPT_PricePriceType.ShipmentResult;
		}
		else if (_priceItem.PIT_PIY_Id == PIY_PriceItemType.Raw)
		{
			priceObject.PRI_PPT_Id = PPT_PricePriceType.Raw;
		}
		else if (_priceItem.PIT_PIY_Id == PIY_PriceItemType.Production)
		{
			// A production item is tagged Rule, with the shipment id, only when the calculation is
			// Rule and the item has a Shipment.
			if (priceCollectionCalculation.PCP_PPT_Id == PPT_PricePriceType.Rule && _priceItem.Shipment != null)
			{
				priceObject.PRI_PPT_Id = PPT_PricePriceType.Rule;
				priceObject.PRI_SHI_Id = _priceItem.PIT_SHI_Id;
			}
			else
			{
				priceObject.PRI_PPT_Id = PPT_PricePriceType.ProductionResult;
			}
		}
		else if (_priceItem.PIT_PIY_Id == PIY_PriceItemType.Contractor)
		{
			priceObject.PRI_PPT_Id = PPT_PricePriceType.ContractorResult;
		}
		// The item's copy mode wins when it is nonzero. Otherwise the calculation's copy mode is
		// used.
		if (_priceItem.PIT_RPC_Id != 0)
		{
			priceObject.PRI_RPC_Id = _priceItem.PIT_RPC_Id;
		}
		else
		{
			priceObject.PRI_RPC_Id = priceCollectionCalculation.PCC_RPC_Id;
		}
		// Reads the item's Delivery, so that must be set by this point.
		priceObject.OFF_Id = del.OFF_Id;
		priceObject.PRI_PCC_Id = priceCollectionCalculation.PCC_Id;
		priceObject.PRI_NoFuelExtra = _priceItem.PIT_NoFuelExtra;
		priceObject.PRI_NoCurrencyExtra = _priceItem.PIT_NoCurrencyExtra;
		priceObject.tmp_PCC_Id = priceCollectionCalculation.PCC_Id;
		// The GUID ties the object back to the item it priced.
		priceObject.targetGUID = _priceItem.tmpGuid.ToString();
		priceObject.PRI_PIT_Id = _priceItem.PIT_Id;
		_priceObjects.Add(priceObject);
		return true;
	}

	private Data.Delivery del => _priceItem.Delivery;

	/// <summary>
	/// Returns PIT_Quantity, or 1 when it has no value.
	/// </summary>
	private decimal GetQuantity(PriceObject pobj, PriceCollectionCalculation pcc)
	{
		if (_priceItem.PIT_Quantity.HasValue)
		{
			return _priceItem.PIT_Quantity.Value;
		}
		return 1m;
	}

	/// <summary>
	/// A unit quantity of 1 is used when the item has no units. Unit1 applies unless the
	/// calculation steps on unit 2, and Unit2 applies when it does. Otherwise the object's
	/// PRI_UnitQuantity is used, or 0 if null. For example, Unit1 id 5 with quantity 3 and no step
	/// gives 3.
	/// </summary>
	private decimal GetUnitQuantity(PriceObject pobj, PriceCollectionCalculation pcc)
	{
		if (_priceItem.PIT_PCU_Id_Unit1 == 0 && _priceItem.PIT_PCU_Id_Unit2 == 0)
		{
			return 1m;
		}
		if (_priceItem.PIT_PCU_Id_Unit1 != 0 && !pcc.PCC_StepBestScaleUnit2 && _priceItem.PIT_Unit1Quantity.HasValue)
		{
			return _priceItem.PIT_Unit1Quantity.Value;
		}
		if (_priceItem.PIT_PCU_Id_Unit2 != 0 && pcc.PCC_StepBestScaleUnit2 && _priceItem.PIT_Unit2Quantity.HasValue)
		{
			return _priceItem.PIT_Unit2Quantity.Value;
		}
		return pobj.PRI_UnitQuantity ?? 0m;
	}
}
