/*
 * Hands out a new Loader per Create call, so the summary each loader keeps is never shared between
 * callers. The shipment factory, summary factory and delivery helper are Lazy: they are resolved
 * on the first Create and reused by every later loader. The data source and logger are passed
 * straight through.
 */
using System;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;
using Data = Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
	public class LoaderFactory : ILoaderFactory
	{
		private readonly Lazy<IShipmentFactory> _driverSummariesShipmentFactory;
		private readonly Lazy<IDriverSummaryFactory> _driverSummaryFactory;
		private readonly IDriverSummary _driverSummaryDataSource;
		private readonly ICyritiaLogger _cyritiaLogger;
		private readonly Lazy<Data.IDeliveryHelper> _deliveryHelper;

		public LoaderFactory( Lazy<IShipmentFactory> driverSummariesShipmentFactory, Lazy<IDriverSummaryFactory> driverSummaryFactory, IDriverSummary driverSummaryDataSource, ICyritiaLogger cyritiaLogger, Lazy<Data.IDeliveryHelper> deliveryHelper )
		{
			_driverSummariesShipmentFactory = driverSummariesShipmentFactory;
			_driverSummaryFactory = driverSummaryFactory;
			_driverSummaryDataSource = driverSummaryDataSource;
			_cyritiaLogger = cyritiaLogger;
			_deliveryHelper = deliveryHelper;
		}

		public Loader Create() { return new Loader( _driverSummariesShipmentFactory.Value, _driverSummaryFactory.Value, _driverSummaryDataSource, _cyritiaLogger, _deliveryHelper.Value ); }
	}
}
