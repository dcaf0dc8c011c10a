/*
 * Sets each added service's Shipment to the owning shipment before storing it, so every listed
 * service can reach its parent.
 */
namespace Cyritia.Main.Order.ReportData.DriverSummaries.Lists
{
	public class AddServiceList : ReportDataListWithLookup<AddService>
	{
		private readonly Shipment _shipment;

		public AddServiceList( Shipment shipment )
		{
			_shipment = shipment;
		}

		public override void Add( AddService itm )
		{
			itm.Shipment = _shipment;
			base.Add( itm );
		}
	}
}
