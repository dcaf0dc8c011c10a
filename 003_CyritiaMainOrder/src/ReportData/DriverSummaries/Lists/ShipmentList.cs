/*
 * Sets each added shipment's DriverSummary to the owning summary before the base list stores it,
 * keeping the back reference in step.
 */
namespace Cyritia.Main.Order.ReportData.DriverSummaries.Lists
{
	public class ShipmentList : ReportDataListWithLookup<Shipment>
	{
		private readonly DriverSummary _driverSummary;

		public ShipmentList( DriverSummary driverSummary )
		{
			_driverSummary = driverSummary;
		}

		public override void Add( Shipment itm )
		{
			itm.DriverSummary = _driverSummary;
			base.Add( itm );
		}
	}
}
