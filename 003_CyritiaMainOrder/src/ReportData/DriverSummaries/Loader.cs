/*
 * Builds a DriverSummary for one employee or one vehicle over a date range, based on either
 * working sessions or orders. Each public method fetches a model from the data source, passes it
 * to Load, then stamps the summary dates. Load creates the summary through its factory, adds a
 * Shipment per model shipment, and links each shipment to its loaded delivery. Summary keeps the
 * last summary built. Exceptions are logged and reported as false rather than thrown.
 */
using System;
using Cyritia.Main.Model.DriverSummary;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;
using Time = Cyritia.Main.AdjustedTime.Time;

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
	public class Loader
	{
		protected readonly IShipmentFactory _driverSummariesShipmentFactory;
		protected readonly IDriverSummaryFactory _driverSummaryFactory;
		protected readonly ICyritiaLogger _cyritiaLogger;
		protected readonly Data.IDeliveryHelper _deliveryHelper;

		protected readonly IDriverSummary _driverSummaryDataSource;

		private DriverSummary _driverSummary;
		public DriverSummary Summary => _driverSummary;

		/// <summary>
		/// Driver loads pass 0 as the vehicle id and the employee resource type; the vehicle loads
		/// below do the reverse.
		/// </summary>
		public bool LoadDriverWorkingSession( int OFF_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra )
		{
			try
			{
				var model = _driverSummaryDataSource.GetDriverSummaryDataForWorkingSession( OFF_Id, EMP_Id, DateFrom, DateTo, IncludeFuelExtra );
				var res = Load( model, OFF_Id, 0, EMP_Id, MRT_MasterResourceType.Employee, DateFrom, DateTo );
				// Runs even when Load returned false, because Load catches its own errors. The
				// dates then go onto whatever summary was created or kept.
				SetDriverSummaryDates( DateFrom, DateTo );
				return res;
			}
			catch ( Exception exc )
			{
				_cyritiaLogger.LogError( exc, "" );
				return false;
			}
		}

		public bool LoadDriverOrders( int OFF_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra )
		{
			try
			{
				var model = _driverSummaryDataSource.GetDriverSummaryDataForOrders( OFF_Id, EMP_Id, DateFrom, DateTo, IncludeFuelExtra );
				var res = Load( model, OFF_Id, 0, EMP_Id, MRT_MasterResourceType.Employee, DateFrom, DateTo );
				SetDriverSummaryDates( DateFrom, DateTo );
				return res;
			}
			catch ( Exception exc )
			{
				_cyritiaLogger.LogError( exc, "" );
				return false;
			}
		}

		public bool LoadVehicleWorkingSession( int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra )
		{
			try
			{
				bool res = false;
				var model = _driverSummaryDataSource.GetVehicleSummaryDataForWorkingSession( OFF_Id, VHC_Id, DateFrom, DateTo, IncludeFuelExtra );
				res = Load( model, OFF_Id, VHC_Id, 0, MRT_MasterResourceType.Vehicle, DateFrom, DateTo );
				SetDriverSummaryDates( DateFrom, DateTo );
				return res;
			}
			catch ( Exception exc )
			{
				_cyritiaLogger.LogError( exc, "" );
				return false;
			}
		}

		public bool LoadVehicleOrders( int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra )
		{
			try
			{
				bool res = false;
				var model = _driverSummaryDataSource.GetVehicleSummaryDataForOrders( OFF_Id, VHC_Id, DateFrom, DateTo, IncludeFuelExtra );
				res = Load( model, OFF_Id, VHC_Id, 0, MRT_MasterResourceType.Vehicle, DateFrom, DateTo );
				SetDriverSummaryDates( DateFrom, DateTo );
				return res;
			}
			catch ( Exception exc )
			{
				_cyritiaLogger.LogError( exc, "" );
				return false;
			}
		}

		/// <summary>
		/// Skips only when no summary exists at all. This can happen when Load failed at the
		/// factory call and no earlier load succeeded.
		/// </summary>
		private void SetDriverSummaryDates( DateTime DateFrom, DateTime DateTo )
		{
			if ( _driverSummary == null )
				return;
			_driverSummary.StartDate = DateFrom;
			_driverSummary.EndDate = DateTo;
			_driverSummary.PrintedDate = Time.Now;
		}

		private bool Load( Model.DriverSummary.Summary model, int OFF_Id, int VHC_Id, int EMP_Id, MRT_MasterResourceType MRT_Id, DateTime dateFrom, DateTime dateTo )
		{
			try
			{
				// Replaces any earlier summary first, so a later failure leaves a partly filled
				// new summary in Summary.
				_driverSummary = _driverSummaryFactory.Create( OFF_Id, VHC_Id, EMP_Id, MRT_Id, dateFrom, dateTo );
				foreach ( var item in model.Shipments )
					_driverSummary.Shipments.Add( _driverSummariesShipmentFactory.Create( item ) );

				var deliveries = _deliveryHelper.LoadMultiple( model.Deliveries, false );
				// Compares every delivery with every shipment. Several shipments with the same
				// DEL_Id and OFF_Id all get the same delivery, and each shipment's data shipment
				// is taken from that delivery by office and shipment id.
				foreach ( var o in deliveries )
					foreach ( var s in _driverSummary.Shipments )
						if ( s.DEL_Id == o.DEL_Id && s.OFF_Id == o.OFF_Id )
						{
							s.Delivery = o;
							s.Shipment2 = o.Shipments[ s.OFF_Id, s.SHI_Id ];
						}

				return true;
			}
			catch ( Exception exc )
			{
				_cyritiaLogger.LogError( exc, "" );
				return false;
			}
		}

		public Loader( IShipmentFactory driverSummariesShipmentFactory, IDriverSummaryFactory driverSummaryFactory, IDriverSummary driverSummaryDataSource, ICyritiaLogger cyritiaLogger, Data.IDeliveryHelper deliveryHelper )
		{
			_driverSummariesShipmentFactory = driverSummariesShipmentFactory;
			_driverSummaryFactory = driverSummaryFactory;
			_driverSummaryDataSource = driverSummaryDataSource;
			_cyritiaLogger = cyritiaLogger;
			_deliveryHelper = deliveryHelper;
		}
	}
}
