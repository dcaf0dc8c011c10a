/*
 * Wraps a delivery-product model record and derives its prices, taxes and discounts from the price
 * objects on the parent delivery's invoice row. Each total adds up the entries whose PRI_DPR_Id
 * equals DPR_Id and that Delivery.Header.CheckPriceObjectIncluded accepts. It returns zero when
 * the delivery has no invoice row. The caller must set Delivery before any computed member is
 * read. Per-unit prices divide those totals by the quantity.
 */
using System.Linq;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryProduct : IKeyProvider
{
	/// <summary>
	/// Built in the constructor from OFF_Id and DPR_Id.
	/// </summary>
	public Key Key { get; init; }

	/// <summary>
	/// Set after construction. The totals test Delivery.InvoiceRow for null, but not Delivery
	/// itself.
	/// </summary>
	public Delivery Delivery;
	private readonly Model.ReportData.Invoices.DeliveryProduct _model;

	public int OFF_Id => _model.OFF_Id;
	public int DPR_Id => _model.DPR_Id;
	public int DPR_DEL_Id => _model.DPR_DEL_Id;
	public int DPR_Quantity => _model.DPR_Quantity;
	public string PRO_Name => _model.PRO_Name;
	public string PRO_Code => _model.PRO_Code;
	public string PRO_Descr => _model.PRO_Descr;
	public decimal PPR_Price => PPR_Price_Customer;
	/// <summary>
	/// Math.Max makes any quantity below 1 count as 1, which avoids dividing by zero. A total of
	/// 100 with quantity 4 gives 25, and with quantity 0 it gives 100.
	/// </summary>
	public decimal PPR_Price_Customer => TotalPrice_Customer / (System.Math.Max(DPR_Quantity, 1));
	public decimal PPR_Price_Standard => TotalPrice_Standard / (System.Math.Max(DPR_Quantity, 1));
	public decimal TotalPrice => TotalPrice_Customer;
	public decimal TotalPriceTaxIncluded => TotalPriceTaxIncluded_Customer;
	/// <summary>
	/// Adds two separate sums, so the price list is walked twice on each read.
	/// </summary>
	public decimal TotalPriceTaxIncluded_Customer => TotalPrice_Customer + TotalTax_Customer;

	/// <summary>
	/// The customer and standard totals, taxes and discounts all use the same id and inclusion
	/// filter, so they cover the same set of price objects.
	/// </summary>
	public decimal TotalPrice_Customer
	{
		get
		{
			if (Delivery.InvoiceRow == null)
				return decimal.Zero;

			decimal ret = 0m;
			foreach (var priceObject in Delivery.InvoiceRow.Prices)
			{
				if (priceObject.PRI_DPR_Id == DPR_Id && Delivery.Header.CheckPriceObjectIncluded(priceObject))
				{
					ret += priceObject.PRI_Price_Customer;
				}
			}
			return ret;
		}
	}

	public decimal TotalTax_Customer
	{
		get
		{
			if (Delivery.InvoiceRow == null)
				return decimal.Zero;

			decimal ret = 0m;
			foreach (var priceObject in Delivery.InvoiceRow.Prices)
			{
				if (priceObject.PRI_DPR_Id == DPR_Id && Delivery.Header.CheckPriceObjectIncluded(priceObject))
				{
					ret += priceObject.PRI_Tax_Customer;
				}
			}
			return ret;
		}
	}

	public decimal TotalPriceTaxIncluded_Standard => TotalPrice_Standard + TotalTax_Standard;

	public decimal TotalPrice_Standard
	{
		get
		{
			if (Delivery.InvoiceRow == null)
				return decimal.Zero;

			decimal ret = 0m;
			foreach (var priceObject in Delivery.InvoiceRow.Prices)
			{
				if (priceObject.PRI_DPR_Id == DPR_Id && Delivery.Header.CheckPriceObjectIncluded(priceObject))
				{
					ret += priceObject.PRI_Price_Standard;
				}
			}
			return ret;
		}
	}

	public decimal TotalTax_Standard
	{
		get
		{
			if (Delivery.InvoiceRow == null)
				return decimal.Zero;

			decimal ret = 0m;
			foreach (var priceObject in Delivery.InvoiceRow.Prices)
			{
				if (priceObject.PRI_DPR_Id == DPR_Id && Delivery.Header.CheckPriceObjectIncluded(priceObject))
				{
					ret += priceObject.PRI_Tax_Standard;
				}
			}
			return ret;
		}
	}

	public decimal Discount_Customer
	{
		get
		{
			if (Delivery.InvoiceRow == null)
				return decimal.Zero;

			decimal ret = 0m;
			foreach (var priceObject in Delivery.InvoiceRow.Prices)
			{
				if (priceObject.PRI_DPR_Id == DPR_Id && Delivery.Header.CheckPriceObjectIncluded(priceObject))
				{
					ret += priceObject.PRI_Discount_Customer;
				}
			}
			return ret;
		}
	}

	public decimal Discount_Standard
	{
		get
		{
			if (Delivery.InvoiceRow == null)
				return decimal.Zero;

			decimal ret = 0m;
			foreach (var priceObject in Delivery.InvoiceRow.Prices)
			{
				if (priceObject.PRI_DPR_Id == DPR_Id && Delivery.Header.CheckPriceObjectIncluded(priceObject))
				{
					ret += priceObject.PRI_Discount_Standard;
				}
			}
			return ret;
		}
	}

	public DeliveryProduct(Model.ReportData.Invoices.DeliveryProduct model)
	{
		_model = model;
		// Runs after _model is assigned, because OFF_Id and DPR_Id are read from it.
		Key = new Key(OFF_Id, DPR_Id);
	}
}
