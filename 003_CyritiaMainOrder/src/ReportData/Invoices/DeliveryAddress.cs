/*
 * Exposes one shipment address of a delivery to invoice reports as a read-only view over its
 * model, with Distance the only writable value. Pickup and delivery dates and times are split out
 * of the earliest and latest DateTime values, and the log times are checked for a real value.
 * Associate gathers the delivery's additional services whose PAS_SHI_Id equals this SHI_Id into an
 * AddressAddServiceList held in AddServices. GetAddServices applies the same filter into a new
 * list without storing it, and ConnectShipment links two addresses through their underlying
 * models.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Order.ReportData.Invoices.Lists;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class DeliveryAddress
    {
        readonly Cyritia.Main.Model.ReportData.Invoices.DeliveryAddress _model;

        public DeliveryAddress(Cyritia.Main.Model.ReportData.Invoices.DeliveryAddress model)
        {
            _model = model;
        }

        public int OFF_Id => _model.OFF_Id;
        public int SHI_Id => _model.SHI_Id;
        public int SHI_DEL_Id => _model.SHI_DEL_Id;

        public decimal Distance
        {
            get => _model.Distance;
            // Setting Distance writes straight through to the wrapped model.
            set { _model.Distance = value; }
        }

        public NodaTime.LocalDate? SHI_ShipmentDate => _model.SHI_ShipmentDate;
        public NodaTime.LocalDate? SHI_PickupDate => _model.SHI_PickupDate;
        public NodaTime.LocalTime? SHI_PickupTime => _model.SHI_PickupTime;
        /// <summary>
        /// These two return the latest pickup and latest delivery values, not the earliest ones.
        /// </summary>
        public System.DateTime SHI_PickupDateTime => SHI_LatestPickupDateTime;
        public System.DateTime SHI_DeliveryDateTime => SHI_LatestDeliveryDateTime;

        /// <summary>
        /// Unlike SHI_DeliveryDateTime, the delivery date and time come from the earliest delivery
        /// value, so when the earliest and latest delivery fall on different days, SHI_DeliveryDate
        /// shows the earlier day while SHI_DeliveryDateTime shows the later one.
        /// </summary>
        public NodaTime.LocalDate SHI_DeliveryDate => SHI_EarliestDeliveryDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_DeliveryTime => SHI_EarliestDeliveryDateTime.ToNodaLocalTime();

        public NodaTime.LocalDate SHI_EarliestPickupDate => SHI_EarliestPickupDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_EarliestPickupTime => SHI_EarliestPickupDateTime.ToNodaLocalTime();

        public NodaTime.LocalDate SHI_LatestPickupDate => SHI_LatestPickupDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_LatestPickupTime => SHI_LatestPickupDateTime.ToNodaLocalTime();

        public NodaTime.LocalDate SHI_EarliestDeliveryDate => SHI_EarliestDeliveryDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_EarliestDeliveryTime => SHI_EarliestDeliveryDateTime.ToNodaLocalTime();

        public NodaTime.LocalDate SHI_LatestDeliveryDate => SHI_LatestDeliveryDateTime.ToNodaLocalDate();
        public NodaTime.LocalTime SHI_LatestDeliveryTime => SHI_LatestDeliveryDateTime.ToNodaLocalTime();

        public System.DateTime SHI_EarliestPickupDateTime => _model.SHI_EarliestPickupDateTime;
        public System.DateTime SHI_EarliestDeliveryDateTime => _model.SHI_EarliestDeliveryDateTime;
        public System.DateTime SHI_LatestPickupDateTime => _model.SHI_LatestPickupDateTime;
        public System.DateTime SHI_LatestDeliveryDateTime => _model.SHI_LatestDeliveryDateTime;

        /// <summary>
        /// Both flags are constant true, whatever the data holds.
        /// </summary>
        public bool HasPickupTime => true;
        public bool HasDeliveryTime => true;

        /// <summary>
        /// A log time counts as present only when it is non-null and not default(DateTime), so a
        /// stored DateTime.MinValue reads as absent just like null.
        /// </summary>
        public bool HasLogPickupTime => SHI_LogPickupTime.HasValue && SHI_LogPickupTime != default(System.DateTime);
        public bool HasLogDeliveryTime => SHI_LogDeliveryTime.HasValue && SHI_LogDeliveryTime != default(System.DateTime);

        public System.DateTime? SHI_LogPickupTime => _model.SHI_LogPickupTime;
        public System.DateTime? SHI_LogDeliveryTime => _model.SHI_LogDeliveryTime;
        public decimal? SHI_CalculatedDistanceKM => _model.SHI_CalculatedDistanceKM;
        public decimal? SHI_CalculatedCustomerDistanceKM => _model.SHI_CalculatedCustomerDistanceKM;
        public decimal? SHI_EmissionEstimate => _model.SHI_EmissionEstimate;
        public decimal? SHI_CalculatedEmissionEstimate => _model.SHI_CalculatedEmissionEstimate;

        public string ADT_Name => _model.ADT_Name;
        public int ADR_Id => _model.ADR_Id;
        public string ADR_AddrLine1 => _model.ADR_AddrLine1;
        public string ADR_AddrLine2 => _model.ADR_AddrLine2;
        public string ADR_AddrLine3 => _model.ADR_AddrLine3;
        public string ADR_Street => _model.ADR_Street;
        public string ADR_StreetNo => _model.ADR_StreetNo;
        public string ADR_ZipCode => _model.ADR_ZipCode;
        public string ADR_City => _model.ADR_City;
        public string ADR_CountryCode => _model.ADR_CountryCode;
        public string ADR_CountryName => _model.ADR_CountryName;
        public string ADR_Info => _model.ADR_Info;
        public bool ADR_CustomerVisible => _model.ADR_CustomerVisible;
        public int ADR_GZO_Id => _model.ADR_GZO_Id;
        public NodaTime.LocalDate DEL_OrderDate => _model.DEL_OrderDate;

        /// <summary>
        /// Stays null until Associate runs.
        /// </summary>
        public AddressAddServiceList AddServices;

        public void ConnectShipment(DeliveryAddress dr, bool sender)
        {
            // Passes the other address's model, not its wrapper, with the sender flag unchanged.
            _model.ConnectShipment(dr._model, sender);
        }

        public List<DeliveryAddService> GetAddServices(Delivery delivery)
        {
            // Returns a new list on each call, empty when no service matches; AddServices is left
            // untouched.
            var result = new List<DeliveryAddService>();
            foreach (DeliveryAddService addService in delivery.AddServices)
            {
                if (addService.PAS_SHI_Id == SHI_Id)
                    result.Add(addService);
            }
            return result;
        }

        public void Associate(Delivery delivery)
        {
            // A new list replaces any earlier one, so repeating Associate rebuilds the services
            // instead of appending to them.
            AddServices = new AddressAddServiceList(this);

            // Services match on shipment id alone; OFF_Id is not compared.
            foreach (DeliveryAddService addService in delivery.AddServices)
                if (addService.PAS_SHI_Id == SHI_Id)
                    AddServices.Add(addService);
        }
    }
}
