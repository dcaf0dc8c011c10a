/*
 * Builds Shipment objects with the shared add-service factory, resolved from Lazy on the first
 * Create. Create() yields an empty shipment keyed on zero ids; Create(model) yields one filled
 * from the model.
 */
using System;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
	using Model = Cyritia.Main.Model.DriverSummary;
	public class ShipmentFactory : IShipmentFactory
	{
		private readonly Lazy<IAddServiceFactory> _driverSummariesAddServiceFactory;

		public ShipmentFactory( Lazy<IAddServiceFactory> driverSummariesAddServiceFactory )
		{
			_driverSummariesAddServiceFactory = driverSummariesAddServiceFactory;
		}

		public Shipment Create() { return new Shipment( _driverSummariesAddServiceFactory.Value ); }
		public Shipment Create( Model.Shipment model ) { return new Shipment( _driverSummariesAddServiceFactory.Value, model ); }
	}
}
