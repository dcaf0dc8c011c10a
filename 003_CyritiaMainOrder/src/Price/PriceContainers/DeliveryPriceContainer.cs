/*
 * Keeps the price rows of one delivery and derives totals from them in three currencies: standard,
 * customer and price list. Rows are loaded from the server by the delivery's offer and delivery
 * ids. Before saving, each row is stamped with those ids and linked to its reference pricing unit.
 * Most totals go through the ten-argument SummarizePrices, which walks _priceObjects once and
 * filters each row by one SummaryMode per category; the public properties only choose those modes.
 * Cost totals read only PriceItemCost rows. Delivery must be assigned before any member that reads
 * it is used, or a NullReferenceException follows.
 */
using Cyritia.Main.Order.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using PriceItem = Cyritia.Main.Order.Data.PriceItem;

namespace Cyritia.Main.Order.Price.PriceContainers;

public class DeliveryPriceContainer : AbstractPriceContainer
{
	/// <summary>
	/// Used only when loading rows in GetPricesFromDatabase.
	/// </summary>
	protected readonly IPrice _serverPrice;
	/// <summary>
	/// Supplies the offer and delivery ids for loading and saving, and the price items and add
	/// services that IsExtrasPrice and the cost totals look rows up in.
	/// </summary>
	public Delivery Delivery;

	/// <summary>
	/// Recomputed on every read: a row counts only when PRI_PAS_Id, PRI_PEX_Id, PRI_DEX_Id and
	/// PRI_DCO_Id are all zero.
	/// </summary>
	public int DeliveryPriceCount
	{
		get
		{
			int deliveryPriceCount = 0;
			foreach (PriceObject priceObject in _priceObjects)
			{
				if (priceObject.PRI_PAS_Id == 0 && priceObject.PRI_PEX_Id == 0 && priceObject.PRI_DEX_Id == 0 && priceObject.PRI_DCO_Id == 0)
				{
					deliveryPriceCount++;
				}
			}

			return deliveryPriceCount;
		}
	}

	/// <summary>
	/// Builds a new array from Prices on every read, dropping PriceItemCost rows and keeping the
	/// rest in their original order.
	/// </summary>
	public PriceObject[] PricesWithoutCost
	{
		get
		{
			var filteredPrices = new List<PriceObject>();

			foreach (PriceObject price in Prices)
			{
				if (price.PRI_PPT_Id != PPT_PricePriceType.PriceItemCost)
				{
					filteredPrices.Add(price);
				}
			}

			return filteredPrices.ToArray();
		}
	}
	public double ResourcePriceCopyModeColumnWidth
	{
		get
		{
			// Any non-cost row with a copy mode other than None makes this NaN; with no such row,
			// or no rows at all, it is 0.
			if (PricesWithoutCost.Any(p => p.PRI_RPC_Id != RPC_ResourcePriceCopyMode.None)) return double.NaN;
			return 0;
		}
	}

	/// <summary>
	/// Runs over every row and overwrites its offer and delivery ids from Delivery, so rows created
	/// before the delivery had ids still get the current ones.
	/// </summary>
	protected override void PrepareForSave()
	{
		foreach (PriceObject priceObject in _priceObjects)
		{
			priceObject.OFF_Id = Delivery.OFF_Id;
			priceObject.PRI_DEL_Id = Delivery.DEL_Id;
			if (priceObject.ReferencePricingUnit != null)
			{
				// A unit with RPU_Id 0 is not yet stored: it gets the row's ids first so
				// GetOrCreate works with a unit tied to this delivery. Units that already have an
				// id are left unchanged.
				if (priceObject.ReferencePricingUnit.RPU_Id == 0)
				{
					priceObject.ReferencePricingUnit.OFF_Id = priceObject.OFF_Id;
					priceObject.ReferencePricingUnit.RPU_DEL_Id = priceObject.PRI_DEL_Id;

					priceObject.ReferencePricingUnit.GetOrCreate(_orderDataStructureDataSource);
				}
				// Read after GetOrCreate, so the row takes whatever id that call left on the unit.
				priceObject.PRI_RPU_Id = priceObject.ReferencePricingUnit.RPU_Id;
			}
		}
	}

	protected override (int, int, int, int, int, int, int) GetArchivePricesParameters()
	{
		// The offer and delivery ids fill the first two slots, and every other slot is zero.
		return (Delivery.OFF_Id, Delivery.DEL_Id, 0, 0, 0, 0, 0);
	}

	protected override List<Cyritia.Main.Model.Order.Price> GetPricesFromDatabase()
	{
		// An unsaved delivery has no stored rows, so this logs and returns an empty list instead
		// of calling the server with id 0.
		if (Delivery.DEL_Id == 0)
		{
			_cyritiaLogger.LogError(new InvalidOperationException("Attempt to use GetPriceFromDatabase in DeliveryPriceContainer with Delivery.DEL_Id == 0"), "");
			return [];
		}
		return _serverPrice.GetPrices(Delivery.OFF_Id, Delivery.DEL_Id, 0, 0, 0, 0, 0, 0);
	}

	/// <summary>
	/// DontCare leaves a category unfiltered, ForceInclude keeps only rows in that category, and
	/// Exclude drops them. Filters combine with AND, so two ForceIncludes on different categories
	/// keep only rows matching both. For kickback and discount, Exclude subtracts those amounts
	/// from each row's price instead of dropping rows.
	/// </summary>
	private enum SummaryMode
	{
		DontCare = 0,
		ForceInclude = 1,
		Exclude = -1
	}

	private decimal SummarizePrices(PriceCurrency currency, SummaryMode addServices, SummaryMode expenses, SummaryMode directExpenses, SummaryMode corrections, SummaryMode kickback, SummaryMode priceItemCost, bool taxes)
	{
		// Fuel extra and discount default to DontCare here, so callers of this overload never
		// filter them.
		return SummarizePrices(currency, addServices, expenses, directExpenses, corrections, kickback, priceItemCost, SummaryMode.DontCare, SummaryMode.DontCare, taxes);
	}

	private bool IsExtrasPrice(PriceObject p)
	{
		// Saved and unsaved rows are told apart by PRI_Id. Saved rows are matched by id, and new
		// rows by the temporary GUID of their target.
		if (p.PRI_Id != 0)
		{
			// saved price
			if (p.PRI_PAS_Id != 0) return true;
			// Only the first active price item with this id decides. A row whose item is not
			// active falls through to false.
			if (p.PRI_PIT_Id != 0)
			{
				// ToList is used because of multiple enumeration of PriceItems
				foreach (PriceItem priceItem in Delivery.PriceItems.ActiveItems.ToList())
				{
					if (priceItem.PIT_Id == p.PRI_PIT_Id) return priceItem.PIT_PIY_Id == PIY_PriceItemType.ContractorFees;
				}
			}
		}
		else
		{
			// new unsaved price
			if (p.targetGUID?.Length > 0)
			{
				// ToList is used because of multiple enumeration of AddServices
				foreach (AddService addService in Delivery.AddServices.ActiveItems.ToList())
				{
					// Any matching add service counts as an extra. A matching price item counts
					// only if its type is ContractorFees.
					if (addService.tmpGuid.ToString() == p.targetGUID) return true;
				}

				// ToList is used because of multiple enumeration of PriceItems
				foreach (PriceItem priceItem in Delivery.PriceItems.ActiveItems.ToList())
				{
					if (priceItem.tmpGuid.ToString() == p.targetGUID) return priceItem.PIT_PIY_Id == PIY_PriceItemType.ContractorFees;
				}
			}
		}

		return false;
	}

	private decimal SummarizePrices(
		PriceCurrency currency,
		SummaryMode addServices,
		SummaryMode expenses,
		SummaryMode directExpenses,
		SummaryMode corrections,
		SummaryMode kickback,
		SummaryMode priceItemCost,
		SummaryMode fuelExtra,
		SummaryMode discount,
		bool taxes)
	{
		decimal sum = decimal.Zero;
		// Price-list totals are reported as zero when IsMultipleCurrenciesPriceOnly holds, before
		// any row is read.
		if (currency == PriceCurrency.PriceList && IsMultipleCurrenciesPriceOnly()) return sum;
		foreach (PriceObject p in _priceObjects)
		{
			// IsExtrasPrice may run twice per row, and each call rescans the delivery's active
			// collections.
			if ((IsExtrasPrice(p) && addServices == SummaryMode.Exclude) ||
				(!IsExtrasPrice(p) && addServices == SummaryMode.ForceInclude)) continue;
			if ((p.PRI_PPT_Id == PPT_PricePriceType.Expense && expenses == SummaryMode.Exclude) ||
				(p.PRI_PPT_Id != PPT_PricePriceType.Expense && expenses == SummaryMode.ForceInclude)) continue;
			if ((p.PRI_PPT_Id == PPT_PricePriceType.DirectExpense && directExpenses == SummaryMode.Exclude) ||
				(p.PRI_PPT_Id != PPT_PricePriceType.DirectExpense && directExpenses == SummaryMode.ForceInclude)) continue;
			// Corrections covers three types: GeneralCorrection, FuelExtraCorrection and
			// PenaltyCorrection.
			if (((p.PRI_PPT_Id == PPT_PricePriceType.GeneralCorrection
					|| p.PRI_PPT_Id == PPT_PricePriceType.FuelExtraCorrection
					|| p.PRI_PPT_Id == PPT_PricePriceType.PenaltyCorrection) && corrections == SummaryMode.Exclude) ||
				(p.PRI_PPT_Id != PPT_PricePriceType.GeneralCorrection
				 && p.PRI_PPT_Id != PPT_PricePriceType.FuelExtraCorrection
				 && p.PRI_PPT_Id != PPT_PricePriceType.PenaltyCorrection
				 && corrections == SummaryMode.ForceInclude)) continue;
			if ((p.PRI_PPT_Id == PPT_PricePriceType.PriceItemCost && priceItemCost == SummaryMode.Exclude) ||
				(p.PRI_PPT_Id != PPT_PricePriceType.PriceItemCost && priceItemCost == SummaryMode.ForceInclude)) continue;
			// Kickback ForceInclude keeps rows with a nonzero standard kickback, whatever currency
			// is being summed.
			if (p.PRI_KickBack_Standard == decimal.Zero && kickback == SummaryMode.ForceInclude) continue;
			if (p.PRI_PPT_Id == PPT_PricePriceType.FuelExtra && fuelExtra == SummaryMode.Exclude) continue;
			// FuelExtraCorrection rows are also dropped when only fuel extra is excluded, so
			// removing fuel extra removes its corrections too.
			if (p.PRI_PPT_Id == PPT_PricePriceType.FuelExtraCorrection && (fuelExtra == SummaryMode.Exclude || corrections == SummaryMode.Exclude)) continue;

			// Standard and any other currency value fall to the default branch.
			switch (currency)
			{
				case PriceCurrency.PriceList:
					// Tax totals add only the tax column; kickback and discount are never
					// subtracted from them.
					if (taxes)
					{
						sum += p.PRI_Tax_Pricelist;
					}
					else
					{
						// Example: Price_Pricelist 100, KickBack_Pricelist 5 and
						// Discount_Pricelist 10, with both modes set to Exclude, add 85 to the
						// sum.
						sum += p.PRI_Price_Pricelist;
						if (kickback == SummaryMode.Exclude) sum -= p.PRI_KickBack_Pricelist;
						if (discount == SummaryMode.Exclude) sum -= p.PRI_Discount_Pricelist;
					}

					break;
				case PriceCurrency.Customer:
					if (taxes)
					{
						sum += p.PRI_Tax_Customer;
					}
					else
					{
						sum += p.PRI_Price_Customer;
						if (kickback == SummaryMode.Exclude) sum -= p.PRI_KickBack_Customer;
						if (discount == SummaryMode.Exclude) sum -= p.PRI_Discount_Customer;
					}

					break;
				default:
					if (taxes)
					{
						sum += p.PRI_Tax_Standard;
					}
					else
					{
						sum += p.PRI_Price_Standard;
						if (kickback == SummaryMode.Exclude) sum -= p.PRI_KickBack_Standard;
						if (discount == SummaryMode.Exclude) sum -= p.PRI_Discount_Standard;
					}

					break;
			}
		}

		return sum;
	}

	public decimal Price_Standard => GetPrice(PriceCurrency.Standard);
	public decimal Price_Customer => GetPrice(PriceCurrency.Customer);
	public decimal Price_PriceList => GetPrice(PriceCurrency.PriceList);

	/// <summary>
	/// Every non-cost row at its gross price: kickback and discount are left in because both are
	/// DontCare.
	/// </summary>
	private decimal GetPrice(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal Cost_Standard => GetCost(PriceCurrency.Standard);
	public decimal Cost_Customer => GetCost(PriceCurrency.Customer);
	public decimal Cost_PriceList => GetCost(PriceCurrency.PriceList);

	private decimal GetCost(PriceCurrency currency)
	{
		decimal sum = decimal.Zero;
		// Unlike SummarizePrices, this checks IsMultipleCurrencies before returning zero for the
		// price list.
		if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return sum;
		foreach (PriceObject p in _priceObjects)
		{
			// Only PriceItemCost rows count, at their gross price column, with no kickback or
			// discount taken off.
			if (p.PRI_PPT_Id != PPT_PricePriceType.PriceItemCost) continue;
			switch (currency)
			{
				case PriceCurrency.PriceList:
					sum += p.PRI_Price_Pricelist;
					break;
				case PriceCurrency.Customer:
					sum += p.PRI_Price_Customer;
					break;
				default:
					sum += p.PRI_Price_Standard;
					break;
			}
		}

		return sum;
	}

	public decimal ExpectedCost => GetExpectedCost();

	/// <summary>
	/// Reads Delivery.PriceItems rather than the price rows, so it is in one currency only.
	/// Contractor items without an expected cost add 0.
	/// </summary>
	private decimal GetExpectedCost()
	{
		decimal sum = decimal.Zero;
		foreach (PriceItem x in Delivery.PriceItems)
		{
			if (x.PIT_PIY_Id != PIY_PriceItemType.Contractor) continue;
			sum += x.PIT_ContractorExpectedCost.GetValueOrDefault();
		}

		return sum;
	}

	public decimal ActualCost_Standard => GetActualCost(PriceCurrency.Standard);
	public decimal ActualCost_Customer => GetActualCost(PriceCurrency.Customer);
	public decimal ActualCost_PriceList => GetActualCost(PriceCurrency.PriceList);

	private decimal GetActualCost(PriceCurrency currency)
	{
		decimal sum = decimal.Zero;
		if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return sum;
		foreach (PriceObject p in _priceObjects)
		{
			if (p.PRI_PPT_Id != PPT_PricePriceType.PriceItemCost) continue;
			// The item is looked up by the row's offer id and PRI_PIT_Id. Rows whose item is
			// missing, or whose contractor invoice is not done, add nothing.
			PriceItem priceItem = Delivery.PriceItems[p.OFF_Id, p.PRI_PIT_Id];
			if (priceItem is null) continue;
			if (!priceItem.PIT_ContractorInvoiceDone) continue;
			switch (currency)
			{
				case PriceCurrency.PriceList:
					sum += p.PRI_Price_Pricelist;
					break;
				case PriceCurrency.Customer:
					sum += p.PRI_Price_Customer;
					break;
				default:
					sum += p.PRI_Price_Standard;
					break;
			}
		}

		return sum;
	}

	public decimal Discount_Standard => SumDiscount(PriceCurrency.Standard);
	public decimal Discount_Pricelist => SumDiscount(PriceCurrency.PriceList);
	public decimal Discount_Customer => SumDiscount(PriceCurrency.Customer);

	public decimal FuelExtra_Standard => SumFuelExtra(PriceCurrency.Standard, true);
	public decimal FuelExtra_Pricelist => SumFuelExtra(PriceCurrency.PriceList, true);
	public decimal FuelExtra_Customer => SumFuelExtra(PriceCurrency.Customer, true);

	public decimal CurrencyExtra_Standard => SumCurrencyExtra(PriceCurrency.Standard);
	public decimal CurrencyExtra_Pricelist => SumCurrencyExtra(PriceCurrency.PriceList);
	public decimal CurrencyExtra_Customer => SumCurrencyExtra(PriceCurrency.Customer);

	public decimal PriceWithoutCorrection_Standard => GetPriceWithoutCorrection(PriceCurrency.Standard);
	public decimal PriceWithoutCorrection_Customer => GetPriceWithoutCorrection(PriceCurrency.Customer);
	public decimal PriceWithoutCorrection_PriceList => GetPriceWithoutCorrection(PriceCurrency.PriceList);

	/// <summary>
	/// Drops every row of the three correction types, along with cost rows.
	/// </summary>
	private decimal GetPriceWithoutCorrection(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal PriceWithoutDirectExpense_Standard => GetPriceWithoutDirectExpense(PriceCurrency.Standard);
	public decimal PriceWithoutDirectExpense_Customer => GetPriceWithoutDirectExpense(PriceCurrency.Customer);
	public decimal PriceWithoutDirectExpense_PriceList => GetPriceWithoutDirectExpense(PriceCurrency.PriceList);

	/// <summary>
	/// Drops DirectExpense and cost rows and keeps everything else, corrections included.
	/// </summary>
	private decimal GetPriceWithoutDirectExpense(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal PriceWithoutFuelExtra_Standard => GetPriceWithoutFuelExtra(PriceCurrency.Standard);
	public decimal PriceWithoutFuelExtra_Customer => GetPriceWithoutFuelExtra(PriceCurrency.Customer);
	public decimal PriceWithoutFuelExtra_PriceList => GetPriceWithoutFuelExtra(PriceCurrency.PriceList);

	/// <summary>
	/// Excluding fuel extra drops both FuelExtra and FuelExtraCorrection rows.
	/// </summary>
	private decimal GetPriceWithoutFuelExtra(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			false);
	}

	public decimal PriceWithoutDiscount_Standard => GetPriceWithoutDiscount(PriceCurrency.Standard);
	public decimal PriceWithoutDiscount_Customer => GetPriceWithoutDiscount(PriceCurrency.Customer);
	public decimal PriceWithoutDiscount_PriceList => GetPriceWithoutDiscount(PriceCurrency.PriceList);

	/// <summary>
	/// No rows are dropped for kickback or discount; each remaining row adds its price minus its
	/// kickback and its discount.
	/// </summary>
	private decimal GetPriceWithoutDiscount(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal PriceWithoutDiscountWithoutFuelExtra_Standard => GetPriceWithoutDiscountWithoutFuelExtra(PriceCurrency.Standard);
	public decimal PriceWithoutDiscountWithoutFuelExtra_Customer => GetPriceWithoutDiscountWithoutFuelExtra(PriceCurrency.Customer);
	public decimal PriceWithoutDiscountWithoutFuelExtra_PriceList => GetPriceWithoutDiscountWithoutFuelExtra(PriceCurrency.PriceList);

	/// <summary>
	/// Combines the discount and kickback subtraction with dropping fuel extra and fuel extra
	/// correction rows.
	/// </summary>
	private decimal GetPriceWithoutDiscountWithoutFuelExtra(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			false);
	}

	public decimal DiscountWithoutFuelExtra_Standard => SumDiscountWithoutFuelExtra(PriceCurrency.Standard);
	public decimal DiscountWithoutFuelExtra_Customer => SumDiscountWithoutFuelExtra(PriceCurrency.Customer);
	public decimal DiscountWithoutFuelExtra_PriceList => SumDiscountWithoutFuelExtra(PriceCurrency.PriceList);

	public decimal DeliveryPrice_Standard => GetDeliveryPrice(PriceCurrency.Standard);
	public decimal DeliveryPrice_Customer => GetDeliveryPrice(PriceCurrency.Customer);
	public decimal DeliveryPrice_PriceList => GetDeliveryPrice(PriceCurrency.PriceList);

	/// <summary>
	/// Keeps only rows that are not extras and not of type Expense, DirectExpense, a correction or
	/// PriceItemCost; kickback stays in the sum.
	/// </summary>
	private decimal GetDeliveryPrice(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal DeliveryPriceWithoutKickBack_Standard => GetDeliveryPriceWithoutKickBack(PriceCurrency.Standard);
	public decimal DeliveryPriceWithoutKickBack_Customer => GetDeliveryPriceWithoutKickBack(PriceCurrency.Customer);
	public decimal DeliveryPriceWithoutKickBack_PriceList => GetDeliveryPriceWithoutKickBack(PriceCurrency.PriceList);

	/// <summary>
	/// Same rows as GetDeliveryPrice, but each row's kickback is subtracted.
	/// </summary>
	private decimal GetDeliveryPriceWithoutKickBack(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			false);
	}

	public decimal DeliveryPriceWithoutFuelExtra_Standard => GetDeliveryPriceWithoutFuelExtra(PriceCurrency.Standard);
	public decimal DeliveryPriceWithoutFuelExtra_Customer => GetDeliveryPriceWithoutFuelExtra(PriceCurrency.Customer);
	public decimal DeliveryPriceWithoutFuelExtra_PriceList => GetDeliveryPriceWithoutFuelExtra(PriceCurrency.PriceList);

	/// <summary>
	/// Same rows as GetDeliveryPrice, minus FuelExtra rows, with kickback kept in.
	/// </summary>
	private decimal GetDeliveryPriceWithoutFuelExtra(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			false);
	}

	public decimal DeliveryPriceWithoutDiscount_Standard => GetDeliveryPriceWithoutDiscount(PriceCurrency.Standard);
	public decimal DeliveryPriceWithoutDiscount_Customer => GetDeliveryPriceWithoutDiscount(PriceCurrency.Customer);
	public decimal DeliveryPriceWithoutDiscount_PriceList => GetDeliveryPriceWithoutDiscount(PriceCurrency.PriceList);

	/// <summary>
	/// Same rows as GetDeliveryPrice, with each row's kickback and discount subtracted.
	/// </summary>
	private decimal GetDeliveryPriceWithoutDiscount(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal DeliveryPriceWithoutDiscountWithoutFuelExtra_Standard => GetDeliveryPriceWithoutDiscountWithoutFuelExtra(PriceCurrency.Standard);
	public decimal DeliveryPriceWithoutDiscountWithoutFuelExtra_Customer => GetDeliveryPriceWithoutDiscountWithoutFuelExtra(PriceCurrency.Customer);
	public decimal DeliveryPriceWithoutDiscountWithoutFuelExtra_PriceList => GetDeliveryPriceWithoutDiscountWithoutFuelExtra(PriceCurrency.PriceList);

	/// <summary>
	/// The narrowest delivery total: base delivery rows without fuel extra, net of kickback and
	/// discount.
	/// </summary>
	private decimal GetDeliveryPriceWithoutDiscountWithoutFuelExtra(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			false);
	}

	public decimal AddServicePrice_Standard => GetAddServicePrice(PriceCurrency.Standard);
	public decimal AddServicePrice_Customer => GetAddServicePrice(PriceCurrency.Customer);
	public decimal AddServicePrice_PriceList => GetAddServicePrice(PriceCurrency.PriceList);

	/// <summary>
	/// Keeps only extras rows, as decided by IsExtrasPrice, that are not expenses, direct expenses,
	/// corrections or cost rows.
	/// </summary>
	private decimal GetAddServicePrice(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.ForceInclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal ExpensePrice_Standard => GetExpensePrice(PriceCurrency.Standard);
	public decimal ExpensePrice_Customer => GetExpensePrice(PriceCurrency.Customer);
	public decimal ExpensePrice_PriceList => GetExpensePrice(PriceCurrency.PriceList);

	/// <summary>
	/// Keeps Expense rows that are not extras. An Expense row that IsExtrasPrice marks as an extra
	/// is left out.
	/// </summary>
	private decimal GetExpensePrice(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.Exclude,
			SummaryMode.ForceInclude,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal DirectExpensePrice_Standard => GetDirectExpensePrice(PriceCurrency.Standard);
	public decimal DirectExpensePrice_Customer => GetDirectExpensePrice(PriceCurrency.Customer);
	public decimal DirectExpensePrice_PriceList => GetDirectExpensePrice(PriceCurrency.PriceList);

	/// <summary>
	/// Keeps DirectExpense rows that are not extras.
	/// </summary>
	private decimal GetDirectExpensePrice(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.Exclude,
			SummaryMode.Exclude,
			SummaryMode.ForceInclude,
			SummaryMode.Exclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal CorrectionPrice_Standard => GetCorrectionPrice(PriceCurrency.Standard);
	public decimal CorrectionPrice_Customer => GetCorrectionPrice(PriceCurrency.Customer);
	public decimal CorrectionPrice_PriceList => GetCorrectionPrice(PriceCurrency.PriceList);

	/// <summary>
	/// Correction rows are kept whether or not they are extras; only cost rows are removed.
	/// </summary>
	private decimal GetCorrectionPrice(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.ForceInclude,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			false);
	}

	public decimal Tax_Standard => GetTax(PriceCurrency.Standard);
	public decimal Tax_Customer => GetTax(PriceCurrency.Customer);
	public decimal Tax_PriceList => GetTax(PriceCurrency.PriceList);

	/// <summary>
	/// Sums the tax column of every non-cost row.
	/// </summary>
	private decimal GetTax(PriceCurrency currency)
	{
		return SummarizePrices(
			currency,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.DontCare,
			SummaryMode.Exclude,
			true);
	}

	public decimal TaxWithoutFuelExtra_Standard => SumTaxWithoutFuelExtra(PriceCurrency.Standard);
	public decimal TaxWithoutFuelExtra_Customer => SumTaxWithoutFuelExtra(PriceCurrency.Customer);
	public decimal TaxWithoutFuelExtra_PriceList => SumTaxWithoutFuelExtra(PriceCurrency.PriceList);

	/// <summary>
	/// Always the standard currency.
	/// </summary>
	public decimal SumPriceIncludingTax => SumPrice(PriceCurrency.Standard, false) + SumTax(PriceCurrency.Standard);

	/// <summary>
	/// Forwards the factory, data source and logger to the base in that order, and keeps the server
	/// price service for loading.
	/// </summary>
	public DeliveryPriceContainer(
		IOrderDataStructure orderDataStructureDataSource,
		IPriceObjectFactory pricePriceObjectFactory,
		IPrice serverPrice,
		ICyritiaLogger cyritiaLogger) : base(
		pricePriceObjectFactory,
		orderDataStructureDataSource,
		cyritiaLogger)
	{
		_serverPrice = serverPrice;
	}
}
