using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

/// <summary>
/// Sums are public fields filled by callers; nothing here adds them up, so every derived value
/// reflects whatever the caller last wrote, and commission fields are not kept equal to price minus
/// resource value automatically.
/// </summary>
public abstract class ResourceSummary
{
	public Header? Header;

	/// <summary>
	/// With no header, all IDs read as zero instead of throwing.
	/// </summary>
	public int OFF_Id => Header?.OFF_Id ?? 0;
	public int SBI_CUR_Id => Header?.SBI_CUR_Id ?? 0;
	public int OFF_CUR_Id => Header?.OFF_CUR_Id ?? 0;

	/// <summary>
	/// Defaults to NodaTime's default LocalDate until a caller sets it.
	/// </summary>
	public NodaTime.LocalDate OrderDate;

	/// <summary>
	/// Total price in the standard currency.
	/// </summary>
	public decimal SumPrice_Standard;

	/// <summary>
	/// Total price in the customer's currency.
	/// </summary>
	public decimal SumPrice_Customer;

	/// <summary>
	/// Gets the total price in the customer's currency.
	/// Alias for <see cref="SumPrice_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumPrice => SumPrice_Customer;

	/// <summary>
	/// Total actual fuel extra in the standard currency.
	/// </summary>
	public decimal SumFuelExtra_Standard;

	/// <summary>
	/// Total actual fuel extra in the customer's currency.
	/// </summary>
	public decimal SumFuelExtra_Customer;

	/// <summary>
	/// Gets the total actual fuel extra in the customer's currency.
	/// Alias for <see cref="SumFuelExtra_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumFuelExtra => SumFuelExtra_Customer;

	/// <summary>
	/// Total invoiced amount in the standard currency.
	/// </summary>
	[Obsolete("Use ActualResourceValue instead")]
	public decimal SumInvoicedPrice_Standard;

	/// <summary>
	/// Total invoiced amount in the customer's currency.
	/// </summary>
	public decimal SumInvoicedPrice_Customer;

	/// <summary>
	/// Gets the total invoiced amount in the customer's currency.
	/// Alias for <see cref="SumInvoicedPrice_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumInvoicedPrice => SumInvoicedPrice_Customer;

	/// <summary>
	/// Total resource value in the standard currency.
	/// </summary>
	public decimal SumResourceValue_Standard;

	/// <summary>
	/// Total resource value in the customer's currency.
	/// </summary>
	public decimal SumResourceValue_Customer;

	/// <summary>
	/// Gets the total resource value in the customer's currency.
	/// Alias for <see cref="SumResourceValue_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumResourceValue => SumResourceValue_Customer;

	/// <summary>
	/// Total calculated resource value tax in the standard currency.
	/// </summary>
	public decimal SumCalculatedResourceValueTax_Standard { set; get; }

	/// <summary>
	/// Total calculated resource value tax in the customer's currency.
	/// </summary>
	public decimal SumCalculatedResourceValueTax_Customer { set; get; }

	/// <summary>
	/// Gets the total calculated resource value tax in the customer's currency.
	/// Alias for <see cref="SumCalculatedResourceValueTax_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumCalculatedResourceValueTax => SumCalculatedResourceValueTax_Customer;

	/// <summary>
	/// Total commission amount in the standard currency (price minus resource value).
	/// </summary>
	public decimal SumCommission_Standard;

	/// <summary>
	/// Total commission amount in the customer's currency (price minus resource value).
	/// </summary>
	public decimal SumCommission_Customer;

	/// <summary>
	/// Gets the total commission amount in the customer's currency (price minus resource value).
	/// Alias for <see cref="SumCommission_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumCommission => SumCommission_Customer;

	/// <summary>
	/// Total actual resource value in the standard currency based on order receivers.
	/// </summary>
	public decimal SumActualResourceValue_Standard;

	/// <summary>
	/// Total actual resource value in the customer's currency based on order receivers.
	/// </summary>
	public decimal SumActualResourceValue_Customer;

	/// <summary>
	/// Gets the total actual resource value in the customer's currency based on order receivers.
	/// Alias for <see cref="SumActualResourceValue_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumActualResourceValue => SumActualResourceValue_Customer;

	/// <summary>
	/// Total actual commission amount in the standard currency (price minus actual resource value).
	/// Uses actual resource value (based on order receivers) instead of calculated resource value.
	/// </summary>
	public decimal SumActualCommission_Standard;

	/// <summary>
	/// Total actual commission amount in the customer's currency (price minus actual resource value).
	/// Uses actual resource value (based on order receivers) instead of calculated resource value.
	/// </summary>
	public decimal SumActualCommission_Customer;

	/// <summary>
	/// Gets the total actual commission amount in the customer's currency (price minus actual resource value).
	/// Alias for <see cref="SumActualCommission_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumActualCommission => SumActualCommission_Customer;

	/// <summary>
	/// Total tax on other pays in the standard currency.
	/// </summary>
	public decimal SumTax_Standard { set; get; }

	/// <summary>
	/// Total tax on other pays in the customer's currency.
	/// </summary>
	public decimal SumTax_Customer { set; get; }

	/// <summary>
	/// Gets the total tax on other pays in the customer's currency.
	/// Alias for <see cref="SumTax_Customer"/> for backward compatibility.
	/// </summary>
	public decimal SumTax => SumTax_Customer;

	/// <summary>
	/// Gets the percentage of the calculated summary of ordered items in the invoice.
	/// </summary>
	[Obsolete("Use ActualResourceValue instead")]
	public decimal Share
	{
		get
		{
			if (SumInvoicedPrice_Standard == 0)
			{
				return decimal.Zero;
			}

			return SumPrice_Standard / SumInvoicedPrice_Standard;
		}
	}

	/// <summary>
	/// Gets the commission share as a percentage relative to the resource value.
	/// </summary>
	public decimal CommissionShare
	{
		get
		{
			if (SumResourceValue_Standard == decimal.Zero)
			{
				return decimal.Zero;
			}

			// Ratio, not percentage: commission 50 over resource value 500 gives 0.1; zero
			// resource value returns zero.
			return SumCommission_Standard / SumResourceValue_Standard;
		}
	}

	/// <summary>
	/// Gets the actual commission share as a percentage relative to the actual resource value.
	/// </summary>
	public decimal ActualCommissionShare
	{
		get
		{
			if (SumActualResourceValue_Standard == decimal.Zero)
			{
				return decimal.Zero;
			}

			// Same rule on the order-receiver values: commission 30 over actual value 600 gives
			// 0.05, and zero actual value gives zero.
			return SumActualCommission_Standard / SumActualResourceValue_Standard;
		}
	}

	/// <summary>
	/// Gets the share of the price relative to the resource value.
	/// </summary>
	public decimal ResourceShare
	{
		get
		{
			if (SumResourceValue_Standard == decimal.Zero)
			{
				return decimal.Zero;
			}

			// Price over resource value: 1,100 / 1,000 gives 1.1; equals CommissionShare + 1 only
			// while the commission field holds price minus resource value.
			return SumPrice_Standard / SumResourceValue_Standard;
		}
	}

	/// <summary>
	/// Gets the share of the price relative to the actual resource value based on order receivers.
	/// </summary>
	public decimal ActualResourceShare
	{
		get
		{
			if (SumActualResourceValue_Standard == decimal.Zero)
			{
				return decimal.Zero;
			}

			// Zero actual resource value returns zero, so a missing receiver value reads as no
			// share.
			return SumPrice_Standard / SumActualResourceValue_Standard;
		}
	}

	/// <summary>
	/// Gets the difference in the standard currency between the invoiced amount and the calculated summary of ordered items.
	/// </summary>
	[Obsolete("Use ActualResourceShare instead")]
	public decimal Diff_Standard => SumInvoicedPrice_Standard - SumPrice_Standard;

	/// <summary>
	/// Gets the difference in the customer's currency between the invoiced amount and the calculated summary of ordered items.
	/// </summary>
	public decimal Diff_Customer => SumInvoicedPrice_Customer - SumPrice_Customer;

	/// <summary>
	/// Gets the difference in the customer's currency between the invoiced amount and the calculated summary of ordered items.
	/// Alias for <see cref="Diff_Customer"/> for backward compatibility.
	/// </summary>
	public decimal Diff => Diff_Customer;

}
