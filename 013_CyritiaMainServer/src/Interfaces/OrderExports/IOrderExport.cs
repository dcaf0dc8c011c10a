/*
 * Declares the data access for order export: reading deliveries, settings, corrections, region
 * codes and customer currency, saving one export row per call, marking deliveries and corrections
 * with an export date, and recording warnings. Each member takes OFF_Id first; the order date uses
 * NodaTime LocalDate while export times use DateTime.
 */
using NodaTime;
using Cyritia.Main.Model.Order;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.OrderExports
{
    public interface IOrderExport
    {
        List<Delivery> GetAll(int OFF_Id);
        System.Data.DataSet GetExportSettings(int OFF_Id);
        System.Data.DataSet GetCorrectionsForExport(int OFF_Id);
        /// <summary>
        /// Writes one export row from ids, text, amount and POD fields in a long fixed positional
        /// order, so callers must match the argument sequence exactly; OEX_POD_DateTime and
        /// OEX_DepartureTime are nullable for rows without them.
        /// </summary>
        int Save(int OFF_Id, int OEX_Id, int OEX_DEL_Id, int OEX_SHI_Id, int OEX_STY_Id, int OEX_DCO_Id, LocalDate OEX_OrderDate,
            string OEX_CustomerCode, string OEX_CustomerProject,  string OEX_ProjectNumber, 
            string OEX_AddrLine1From, string OEX_CityFrom, string OEX_AddrLine1To, string OEX_CityTo, string OEX_ExternalMessage,
            string OEX_CustomerReference, string OEX_FreightBill, string OEX_HAWB, string OEX_SenderReference, string OEX_ReceiverReference, string OEX_ServiceType, int OEX_Packages, decimal OEX_Volume,
            decimal OEX_Weight, decimal OEX_PricingWeight, decimal OEX_UnitPrice, decimal OEX_FuelExtra, decimal OEX_Price, string OEX_PriceItemCode,
            string OEX_UnitName, string OEX_CurrencyCode,
            string OEX_HubFromTo, string OEX_Regions, string OEX_RegionPrices, string OEX_RegionFuelExtra,
            DateTime? OEX_POD_DateTime, string OEX_POD_Name, string OEX_POD_POT_Name, DateTime? OEX_DepartureTime);
        /// <summary>
        /// SetInvoiced travels with the export date, so one call can set both.
        /// </summary>
        bool SaveDelivery(int OFF_Id, int DEL_Id, DateTime ExportedDate, bool SetInvoiced);
        /// <summary>
        /// Unlike SaveDelivery, DEL_Id is passed here as a string.
        /// </summary>
        bool SaveDeliveryExportID(int OFF_Id, string DEL_Id, string ExportId);
        bool SaveCorrection(int OFF_Id, int DCO_Id, DateTime ExportedDate);
        System.Data.DataSet GetRegionCodes(int OFF_Id);
        System.Data.DataSet GetCustomerCurrency(int OFF_Id, int CUS_Id);
        /// <summary>
        /// Records a mismatch as a message plus expected and exported decimal values, tied to a
        /// delivery id and a correction id.
        /// </summary>
        bool SaveWarning(int OFF_Id, int DEL_Id, int DCO_Id, string message, decimal expectedValue, decimal exportedValue);
    }
}
