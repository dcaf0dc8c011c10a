/*
 * Represents one shipment line in a driver or vehicle summary. It holds a flat copy of the model's
 * address, status, date and money fields, its additional services, and links to the loaded
 * delivery that Loader sets later. The model constructor chains to the basic one, which creates
 * the service list. It then copies the model fields, adds a service per model service, and
 * rebuilds Key from the loaded ids. Derived properties compute their values on every read.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.ReportData.DriverSummaries.Lists;
using Time = Cyritia.Main.AdjustedTime.Time;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
	using Model = Cyritia.Main.Model.DriverSummary;
	public class Shipment : IKeyProvider
	{
		protected readonly IAddServiceFactory _driverSummariesAddServiceFactory;

		public int OFF_Id { get; set; }
		public int SHI_Id;
		public int DEL_Id;
		public string ADR_AddrLine1From;
		public string ADR_AddrLine2From;
		public string ADR_AddrLine3From;
		public string ADR_StreetFrom;
		public string ADR_StreetNoFrom;
		public string ADR_ZipCodeFrom;
		public string ADR_CityFrom;
		public string ADR_AddrLine1To;
		public string ADR_AddrLine2To;
		public string ADR_AddrLine3To;
		public string ADR_StreetTo;
		public string ADR_StreetNoTo;
		public string ADR_ZipCodeTo;
		public string ADR_CityTo;
		public string PST_Name;
		public string PVT_Name;
		public string STS_Name;
		public string DEL_FreightBill;
		public LocalDate DEL_OrderDate;
		public DateTime WSE_StartTimeDate;
		public LocalDate? SHI_ShipmentDate;
		/// <summary>
		/// The date and time parts are split from the DateTime fields below on each read, through
		/// the NodaTime conversion helpers.
		/// </summary>
		public LocalDate SHI_EarliestPickupDate => SHI_EarliestPickupDateTime.ToNodaLocalDate();
		public LocalTime SHI_EarliestPickupTime => SHI_EarliestPickupDateTime.ToNodaLocalTime();
		public LocalDate SHI_LatestPickupDate => SHI_LatestPickupDateTime.ToNodaLocalDate();
		public LocalTime SHI_LatestPickupTime => SHI_LatestPickupDateTime.ToNodaLocalTime();
		public DateTime SHI_EarliestPickupDateTime;
		public DateTime SHI_LatestPickupDateTime;
		public LocalDate SHI_EarliestDeliveryDate => SHI_EarliestDeliveryDateTime.ToNodaLocalDate();
		public LocalTime SHI_EarliestDeliveryTime => SHI_EarliestDeliveryDateTime.ToNodaLocalTime();
		public LocalDate SHI_LatestDeliveryDate => SHI_LatestDeliveryDateTime.ToNodaLocalDate();
		public LocalTime SHI_LatestDeliveryTime => SHI_LatestDeliveryDateTime.ToNodaLocalTime();
		public DateTime SHI_EarliestDeliveryDateTime;
		public DateTime SHI_LatestDeliveryDateTime;
		public DateTime? SHI_LogPickupTime;
		public DateTime? SHI_LogDeliveryTime;
		public decimal Cost;
		public decimal CostAddService;
		public decimal CostFuelExtra;
		public decimal ResourceValue;
		public decimal ResourceValueAddService;
		public decimal ResourceValueFuelExtra;
		public decimal OrderIncome;
		/// <summary>
		/// Set by ShipmentList.Add when the shipment is added to a summary.
		/// </summary>
		public DriverSummary DriverSummary;

		/// <summary>
		/// Read-only aliases over the raw money fields, so the report can use either name.
		/// </summary>
		public decimal EarnedPrice => Cost;
		public decimal EarnedAddServicePrice => CostAddService;
		public decimal EarnedFuelExtra => CostFuelExtra;

		public decimal GeneratedPrice => OrderIncome;
		public decimal GeneratedPriceSharingFactor => ResourceValue;
		public decimal GeneratedAddServicePriceSharingFactor => ResourceValueAddService;
		public decimal GeneratedFuelExtraSharingFactor => ResourceValueFuelExtra;

		/// <summary>
		/// Copied from the model as is, unlike AddServicePercentage, which is computed here.
		/// </summary>
		public decimal Percentage { get; set; }

		/// <summary>
		/// Returns zero instead of dividing by zero. For example, CostAddService 30 over
		/// ResourceValueAddService 120 gives 0.25.
		/// </summary>
		public decimal AddServicePercentage =>
			ResourceValueAddService == decimal.Zero ? decimal.Zero :
			CostAddService / ResourceValueAddService;

		public AddServiceList AddServices;

		/// <summary>
		/// Both stay null until Loader matches this shipment to a loaded delivery by DEL_Id and
		/// OFF_Id.
		/// </summary>
		public Delivery Delivery { get; set; }
		public Data.Shipment Shipment2 { get; set; }

		public Key Key { get; init; }

		/// <summary>
		/// Used on its own, this constructor builds Key from OFF_Id and SHI_Id while both are still
		/// 0.
		/// </summary>
		public Shipment( IAddServiceFactory driverSummariesAddServiceFactory )
		{
			_driverSummariesAddServiceFactory = driverSummariesAddServiceFactory;

			// Passing this lets the list set each added service's Shipment back to this object.
			AddServices = new AddServiceList( this );

			Key = new Key( OFF_Id, SHI_Id );
		}

		public Shipment( IAddServiceFactory driverSummariesAddServiceFactory, Model.Shipment model ) : this( driverSummariesAddServiceFactory )
		{
			_driverSummariesAddServiceFactory = driverSummariesAddServiceFactory;
			Load( model );
			// Each service comes from the factory and goes through AddServiceList.Add, which
			// points it back at this shipment.
			foreach ( var item in model.AddServices )
				AddServices.Add( _driverSummariesAddServiceFactory.Create( item ) );

			// Rebuilt after Load, because the chained constructor built Key before the ids were
			// known. Init allows this reassignment inside a constructor.
			Key = new Key( OFF_Id, SHI_Id );
		}

		/// <summary>
		/// Copies field by field, so any new model field needs a matching line here to reach the
		/// report.
		/// </summary>
		private void Load( Model.Shipment model )
		{
			OFF_Id = model.OFF_Id;
			SHI_Id = model.SHI_Id;
			DEL_Id = model.DEL_Id;
			ADR_AddrLine1From = model.ADR_AddrLine1From;
			ADR_AddrLine2From = model.ADR_AddrLine2From;
			ADR_AddrLine3From = model.ADR_AddrLine3From;
			ADR_StreetFrom = model.ADR_StreetFrom;
			ADR_StreetNoFrom = model.ADR_StreetNoFrom;
			ADR_ZipCodeFrom = model.ADR_ZipCodeFrom;
			ADR_CityFrom = model.ADR_CityFrom;
			ADR_AddrLine1To = model.ADR_AddrLine1To;
			ADR_AddrLine2To = model.ADR_AddrLine2To;
			ADR_AddrLine3To = model.ADR_AddrLine3To;
			ADR_StreetTo = model.ADR_StreetTo;
			ADR_StreetNoTo = model.ADR_StreetNoTo;
			ADR_ZipCodeTo = model.ADR_ZipCodeTo;
			ADR_CityTo = model.ADR_CityTo;
			PST_Name = model.PST_Name;
			PVT_Name = model.PVT_Name;
			STS_Name = model.STS_Name;
			DEL_FreightBill = model.DEL_FreightBill;
			DEL_OrderDate = model.DEL_OrderDate;
			WSE_StartTimeDate = model.WSE_StartTimeDate;
			SHI_ShipmentDate = model.SHI_ShipmentDate;
			SHI_EarliestPickupDateTime = model.SHI_EarliestPickupDateTime;
			SHI_LatestPickupDateTime = model.SHI_LatestPickupDateTime;
			SHI_EarliestDeliveryDateTime = model.SHI_EarliestDeliveryDateTime;
			SHI_LatestDeliveryDateTime = model.SHI_LatestDeliveryDateTime;
			SHI_LogPickupTime = model.SHI_LogPickupTime;
			SHI_LogDeliveryTime = model.SHI_LogDeliveryTime;
			Cost = model.Cost;
			CostAddService = model.CostAddService;
			CostFuelExtra = model.CostFuelExtra;
			ResourceValue = model.ResourceValue;
			ResourceValueAddService = model.ResourceValueAddService;
			ResourceValueFuelExtra = model.ResourceValueFuelExtra;
			OrderIncome = model.OrderIncome;
			Percentage = model.Percentage;
		}
	}
}
