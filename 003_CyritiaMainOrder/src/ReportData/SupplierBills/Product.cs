/*
 * Presents one delivered product as a bill item, reading its identity and name fields from a
 * DeliveryProduct model. Its price totals are summed from the Prices list on every read. The
 * unqualified AbsolutePrice and AbsoluteResourceValue return the customer-currency sums.
 */
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class Product : BillItem
{
	public override Header Header { get; set; }
	public override Delivery Delivery { get; set; }

	private readonly DeliveryProduct _model;

	public int DPR_Id => _model.DPR_Id;
	public override int OFF_Id
	{
		get { return _model.OFF_Id; }
		// Writes straight into the model, so the model and this property always hold one shared
		// value.
		protected set
		{
			_model.OFF_Id = value;
		}
	}
	internal override int ItemId => DPR_Id;
	public int DPR_DEL_Id => _model.DPR_DEL_Id;
	public int DPR_Quantity => _model.DPR_Quantity;
	public string PRO_Name => _model.PRO_Name;
	public string PRO_Code => _model.PRO_Code;
	public string PRO_Descr => _model.PRO_Descr;

	/// <summary>
	/// Starts empty and is filled by callers; until then every sum below is 0.
	/// </summary>
	public List<PriceObject> Prices { get; } = new();

	public decimal AbsoluteResourceValue => AbsoluteResourceValueCustomer;

	public decimal AbsoluteResourceValueStandard => Prices.Sum(p => p.PRI_ResourceValue_Standard);

	public decimal AbsoluteResourceValueCustomer => Prices.Sum(p => p.PRI_ResourceValue_Customer);

	public decimal AbsolutePrice => AbsolutePriceCustomer;

	public decimal AbsolutePriceStandard => Prices.Sum(p => p.PRI_Price_Standard);

	public decimal AbsolutePriceCustomer => Prices.Sum(p => p.PRI_Price_Customer);

	/// <summary>
	/// The product's Standard price as a fraction of its Standard resource value. Null
	/// when the denominator is zero. Standard-only by design.
	/// </summary>
	public decimal? AbsoluteShare
	{
		get
		{
			// Example: Standard prices summing to 30 over Standard resource values of 120 give
			// 0.25. An empty Prices list makes the denominator 0, which yields null.
			return AbsoluteResourceValueStandard == 0 ? null : AbsolutePriceStandard / AbsoluteResourceValueStandard;
		}
	}

	public Product(DeliveryProduct model)
	{
		_model = model;
		OFF_Id = model.OFF_Id;
	}
}
