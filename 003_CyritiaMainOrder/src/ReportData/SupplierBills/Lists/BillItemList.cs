/*
 * List that attaches its own header, delivery and shipment to each added item, skipping any that
 * are null, before storing it.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills.Lists;

public class BillItemList<T> : ReportDataListWithLookup<T> where T : BillItem
{
  private readonly Header _header;
	private readonly Delivery _delivery;
	private readonly Shipment _shipment;

	public BillItemList(Header hdr)
	{
		_header = hdr;
	}
	
	public BillItemList(Header hdr, Delivery del, Shipment shi = null)
	{
		_header = hdr;
		_delivery = del;
		_shipment = shi;
	}

	/// <summary>
	/// Item types that keep the base setters throw NotSupportedException here if the matching link
	/// is set.
	/// </summary>
	public override void Add(T itm)
	{
		if (_header != null)
		{
			itm.Header = _header;	
		}

		if (_delivery != null)
		{
			itm.Delivery = _delivery;	
		}
		
		if (_shipment != null)
		{
			itm.Shipment = _shipment;	
		}
		
		base.Add(itm);
	}
}
