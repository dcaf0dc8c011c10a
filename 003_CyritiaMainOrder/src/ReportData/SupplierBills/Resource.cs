using NodaTime;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using Cyritia.Main.Model.Tables;
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

/// <summary>
/// Yearly figures are all read from the model; this class only derives summaries, commissions and
/// ratios from them.
/// </summary>
public abstract class Resource : BillItem
{
	public override Header Header { get; set; }

	/// <summary>
	/// Provides access to the underlying resource model data.
	/// </summary>
	public abstract Model.ReportData.SupplierBills.Resource Model { get; init; }

	#region Yearly Total Properties

	/// <summary>
	/// Gets the yearly total of the invoiced amount in the standard currency.
	/// </summary>
	public decimal YearlyTotalSBR_InvoicedAmount_Standard => Model.YearlyTotalSBR_InvoicedAmount_Standard;

	/// <summary>
	/// Gets the yearly total of the invoiced amount in the customer's currency.
	/// </summary>
	public decimal YearlyTotalSBR_InvoicedAmount_Customer => Model.YearlyTotalSBR_InvoicedAmount_Customer;

	/// <summary>
	/// Gets the yearly total of the invoiced amount in the customer's currency.
	/// Alias for <see cref="YearlyTotalSBR_InvoicedAmount_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlyTotalSBR_InvoicedAmount => YearlyTotalSBR_InvoicedAmount_Customer;

	/// <summary>
	/// Gets the yearly total of the price in the standard currency.
	/// </summary>
	public decimal YearlyTotalPRI_Price_Standard => Model.YearlyTotalPRI_Price_Standard;

	/// <summary>
	/// Gets the yearly total of the price in the customer's currency.
	/// </summary>
	public decimal YearlyTotalPRI_Price_Customer => Model.YearlyTotalPRI_Price_Customer;

	/// <summary>
	/// Gets the yearly total of the price in the customer's currency.
	/// Alias for <see cref="YearlyTotalPRI_Price_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlyTotalPRI_Price => YearlyTotalPRI_Price_Customer;

	/// <summary>
	/// Gets the yearly total of the tax in the standard currency.
	/// </summary>
	public decimal YearlyTotalPRI_Tax_Standard => Model.YearlyTotalPRI_Tax_Standard;

	/// <summary>
	/// Gets the yearly total of the tax in the customer's currency.
	/// </summary>
	public decimal YearlyTotalPRI_Tax_Customer => Model.YearlyTotalPRI_Tax_Customer;

	/// <summary>
	/// Gets the yearly total of the tax in the customer's currency.
	/// Alias for <see cref="YearlyTotalPRI_Tax_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlyTotalPRI_Tax => YearlyTotalPRI_Tax_Customer;

	/// <summary>
	/// Gets the yearly total of the resource value in the standard currency.
	/// </summary>
	public decimal YearlyTotalPRI_ResourceValue_Standard => Model.YearlyTotalPRI_ResourceValue_Standard;

	/// <summary>
	/// Gets the yearly total of the resource value in the customer's currency.
	/// </summary>
	public decimal YearlyTotalPRI_ResourceValue_Customer => Model.YearlyTotalPRI_ResourceValue_Customer;

	/// <summary>
	/// Gets the yearly total of the resource value in the customer's currency.
	/// Alias for <see cref="YearlyTotalPRI_ResourceValue_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlyTotalPRI_ResourceValue => YearlyTotalPRI_ResourceValue_Customer;

	/// <summary>
	/// Gets the yearly total of the actual resource value in the standard currency based on order receivers.
	/// </summary>
	public decimal YearlyTotalRCU_ResourceValue_Standard => Model.YearlyTotalRCU_ResourceValue_Standard;

	/// <summary>
	/// Gets the yearly total of the actual resource value in the customer's currency based on order receivers.
	/// </summary>
	public decimal YearlyTotalRCU_ResourceValue_Customer => Model.YearlyTotalRCU_ResourceValue_Customer;

	/// <summary>
	/// Gets the yearly total of the actual resource value in the customer's currency based on order receivers.
	/// Alias for <see cref="YearlyTotalRCU_ResourceValue_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlyTotalRCU_ResourceValue => YearlyTotalRCU_ResourceValue_Customer;

	/// <summary>
	/// Gets the yearly total of the actual fuel extra in the standard currency.
	/// </summary>
	public decimal YearlyTotalPRI_FuelExtra_Standard => Model.YearlyTotalPRI_FuelExtra_Standard;

	/// <summary>
	/// Gets the yearly total of the actual fuel extra in the customer's currency.
	/// </summary>
	public decimal YearlyTotalPRI_FuelExtra_Customer => Model.YearlyTotalPRI_FuelExtra_Customer;

	/// <summary>
	/// Gets the yearly total of the actual fuel extra in the customer's currency.
	/// Alias for <see cref="YearlyTotalPRI_FuelExtra_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlyTotalPRI_FuelExtra => YearlyTotalPRI_FuelExtra_Customer;

	/// <summary>
	/// Gets the total yearly price in the standard currency.
	/// </summary>
	public decimal YearlySummaryTotalPrice_Standard => YearlyTotalPRI_Price_Standard;

	/// <summary>
	/// Gets the total yearly price in the customer's currency.
	/// </summary>
	public decimal YearlySummaryTotalPrice_Customer => YearlyTotalPRI_Price_Customer;

	/// <summary>
	/// Gets the total yearly price in the customer's currency.
	/// Alias for <see cref="YearlySummaryTotalPrice_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryTotalPrice => YearlySummaryTotalPrice_Customer;

	/// <summary>
	/// Gets the total yearly invoiced amount in the standard currency.
	/// </summary>
	public decimal YearlySummaryInvoicedAmount_Standard => YearlyTotalSBR_InvoicedAmount_Standard;

	/// <summary>
	/// Gets the total yearly invoiced amount in the customer's currency.
	/// </summary>
	public decimal YearlySummaryInvoicedAmount_Customer => YearlyTotalSBR_InvoicedAmount_Customer;

	/// <summary>
	/// Gets the total yearly invoiced amount in the customer's currency.
	/// Alias for <see cref="YearlySummaryInvoicedAmount_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryInvoicedAmount => YearlySummaryInvoicedAmount_Customer;

	/// <summary>
	/// Gets the total yearly tax in the standard currency.
	/// </summary>
	public decimal YearlySummaryTotalTax_Standard => YearlyTotalPRI_Tax_Standard;

	/// <summary>
	/// Gets the total yearly tax in the customer's currency.
	/// </summary>
	public decimal YearlySummaryTotalTax_Customer => YearlyTotalPRI_Tax_Customer;

	/// <summary>
	/// Gets the total yearly tax in the customer's currency.
	/// Alias for <see cref="YearlySummaryTotalTax_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryTotalTax => YearlySummaryTotalTax_Customer;

	/// <summary>
	/// Gets the total yearly price including tax in the standard currency.
	/// </summary>
	public decimal YearlySummaryTotalPriceAndTax_Standard => YearlyTotalPRI_Tax_Standard + YearlyTotalPRI_Price_Standard;

	/// <summary>
	/// Gets the total yearly price including tax in the customer's currency.
	/// </summary>
	public decimal YearlySummaryTotalPriceAndTax_Customer => YearlyTotalPRI_Tax_Customer + YearlyTotalPRI_Price_Customer;

	/// <summary>
	/// Gets the total yearly price including tax in the customer's currency.
	/// Alias for <see cref="YearlySummaryTotalPriceAndTax_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryTotalPriceAndTax => YearlySummaryTotalPriceAndTax_Customer;

	/// <summary>
	/// Gets the total yearly resource value in the standard currency.
	/// </summary>
	public decimal YearlySummaryResourceValue_Standard => YearlyTotalPRI_ResourceValue_Standard;

	/// <summary>
	/// Gets the total yearly resource value in the customer's currency.
	/// </summary>
	public decimal YearlySummaryResourceValue_Customer => YearlyTotalPRI_ResourceValue_Customer;

	/// <summary>
	/// Gets the total yearly resource value in the customer's currency.
	/// Alias for <see cref="YearlySummaryResourceValue_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryResourceValue => YearlySummaryResourceValue_Customer;

	/// <summary>
	/// Gets the total yearly actual resource value in the standard currency based on order receivers.
	/// </summary>
	public decimal YearlySummaryActualResourceValue_Standard => YearlyTotalRCU_ResourceValue_Standard;

	/// <summary>
	/// Gets the total yearly actual resource value in the customer's currency based on order receivers.
	/// </summary>
	public decimal YearlySummaryActualResourceValue_Customer => YearlyTotalRCU_ResourceValue_Customer;

	/// <summary>
	/// Gets the total yearly actual resource value in the customer's currency based on order receivers.
	/// Alias for <see cref="YearlySummaryActualResourceValue_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryActualResourceValue => YearlySummaryActualResourceValue_Customer;

	/// <summary>
	/// Gets the total yearly fuel extra in the standard currency.
	/// </summary>
	public decimal YearlySummaryFuelExtra_Standard => YearlyTotalPRI_FuelExtra_Standard;

	/// <summary>
	/// Gets the total yearly fuel extra in the customer's currency.
	/// </summary>
	public decimal YearlySummaryFuelExtra_Customer => YearlyTotalPRI_FuelExtra_Customer;

	/// <summary>
	/// Gets the total yearly fuel extra in the customer's currency.
	/// Alias for <see cref="YearlySummaryFuelExtra_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryFuelExtra => YearlySummaryFuelExtra_Customer;

	/// <summary>
	/// Gets the total yearly commission amount in the standard currency (price minus resource value).
	/// </summary>
	public decimal YearlySummaryCommission_Standard => YearlySummaryTotalPrice_Standard - YearlySummaryResourceValue_Standard;

	/// <summary>
	/// Gets the total yearly commission amount in the customer's currency (price minus resource value).
	/// </summary>
	public decimal YearlySummaryCommission_Customer => YearlySummaryTotalPrice_Customer - YearlySummaryResourceValue_Customer;

	/// <summary>
	/// Gets the total yearly commission amount in the customer's currency (price minus resource value).
	/// Alias for <see cref="YearlySummaryCommission_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryCommission => YearlySummaryCommission_Customer;

	/// <summary>
	/// Gets the total yearly actual commission amount in the standard currency (price minus actual resource value).
	/// Uses actual resource value (based on order receivers) instead of calculated resource value.
	/// </summary>
	public decimal YearlySummaryActualCommission_Standard => YearlySummaryTotalPrice_Standard - YearlySummaryActualResourceValue_Standard;

	/// <summary>
	/// Gets the total yearly actual commission amount in the customer's currency (price minus actual resource value).
	/// Uses actual resource value (based on order receivers) instead of calculated resource value.
	/// </summary>
	public decimal YearlySummaryActualCommission_Customer => YearlySummaryTotalPrice_Customer - YearlySummaryActualResourceValue_Customer;

	/// <summary>
	/// Gets the total yearly actual commission amount in the customer's currency (price minus actual resource value).
	/// Alias for <see cref="YearlySummaryActualCommission_Customer"/> for backward compatibility.
	/// </summary>
	public decimal YearlySummaryActualCommission => YearlySummaryActualCommission_Customer;

	/// <summary>
	/// Gets the commission share as a percentage relative to the resource value (Standard currency).
	/// </summary>
	public decimal YearlySummaryCommissionShare
	{
		get
		{
			if (YearlySummaryResourceValue_Standard == decimal.Zero)
			{
				return decimal.Zero;
			}

			// Always computed in standard currency so ratios stay comparable across customer
			// currencies.
			return YearlySummaryCommission_Standard / YearlySummaryResourceValue_Standard;
		}
	}

	/// <summary>
	/// Gets the total yearly share of the price relative to the invoiced amount (Standard currency).
	/// </summary>
	public decimal YearlySummaryShare
	{
		get
		{
			if (YearlySummaryInvoicedAmount_Standard == decimal.Zero)
			{
				return decimal.Zero;
			}

			return YearlySummaryTotalPrice_Standard / YearlySummaryInvoicedAmount_Standard;
		}
	}

	#endregion
}
