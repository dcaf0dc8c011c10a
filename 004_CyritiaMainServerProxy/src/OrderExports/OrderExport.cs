/*
 * Forwards order-export requests through an injected ICallerBase under
 * "/OrderExportsOrderExport/". These read deliveries, export settings, corrections, region codes
 * and customer currency, save export rows and warnings, and record export dates on deliveries and
 * corrections. Each method packs its arguments into its own parameter object, using a one-line
 * initializer for the single-id reads, and returns RestCall's result as its declared type. Only
 * the caller is kept, so the methods have no required calling order.
 */
using NodaTime;
using Cyritia.Main.Api.Model.Parameters.OrderExports;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.OrderExports;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.OrderExports
{
    public class OrderExport : IOrderExport
    {
        /// <summary>
        /// The single shared dependency, set in the constructor and used by every method.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// Stores the caller as given; nothing is validated here.
        /// </summary>
        public OrderExport(ICallerBase callerBase) => _callerBase = callerBase;

        /// <summary>
        /// Returns typed Delivery models, while the other reads in this class return DataSet.
        /// </summary>
        public List<Delivery> GetAll(int OFF_Id) =>
            _callerBase.RestCall<List<Delivery>>("/OrderExportsOrderExport/GetAll/", new OrderExportGetAllParameter { OFF_Id = OFF_Id }, null);

        /// <summary>
        /// Takes only the office id, like GetCorrectionsForExport and GetRegionCodes.
        /// </summary>
        public DataSet GetExportSettings(int OFF_Id) =>
            _callerBase.RestCall<DataSet>("/OrderExportsOrderExport/GetExportSettings/", new OrderExportGetExportSettingsParameter { OFF_Id = OFF_Id }, null);

        public DataSet GetCorrectionsForExport(int OFF_Id) =>
            _callerBase.RestCall<DataSet>("/OrderExportsOrderExport/GetCorrectionsForExport/", new OrderExportGetCorrectionsForExportParameter { OFF_Id = OFF_Id }, null);

        /// <summary>
        /// OEX_OrderDate is a NodaTime LocalDate, a date without a time of day, while
        /// OEX_POD_DateTime and OEX_DepartureTime are nullable DateTime values. The long run of
        /// adjacent string and decimal parameters is positional, so swapping two of the same type
        /// still compiles and sends the value under the wrong field. Every argument is assigned to
        /// the same-named property with no rounding, trimming or validation, and the int result
        /// comes from RestCall&lt;int&gt;.
        /// </summary>
        public int Save(int OFF_Id, int OEX_Id, int OEX_DEL_Id, int OEX_SHI_Id, int OEX_STY_Id, int OEX_DCO_Id, 
            LocalDate OEX_OrderDate, string OEX_CustomerCode, string OEX_CustomerProject, string OEX_ProjectNumber, string OEX_AddrLine1From, 
            string OEX_CityFrom, string OEX_AddrLine1To, string OEX_CityTo, string OEX_ExternalMessage, 
            string OEX_CustomerReference, string OEX_FreightBill, string OEX_HAWB, string OEX_SenderReference, 
            string OEX_ReceiverReference, string OEX_ServiceType, int OEX_Packages, decimal OEX_Volume, 
            decimal OEX_Weight, decimal OEX_PricingWeight, decimal OEX_UnitPrice, decimal OEX_FuelExtra, 
            decimal OEX_Price, string OEX_PriceItemCode, string OEX_UnitName, string OEX_CurrencyCode, string OEX_HubFromTo, 
            string OEX_Regions, string OEX_RegionPrices, string OEX_RegionFuelExtra, DateTime? OEX_POD_DateTime, string OEX_POD_Name, 
            string OEX_POD_POT_Name, DateTime? OEX_DepartureTime) =>
            _callerBase.RestCall<int>("/OrderExportsOrderExport/Save/", new OrderExportSaveParameter
            {
                OFF_Id = OFF_Id,
                OEX_Id = OEX_Id,
                OEX_DEL_Id = OEX_DEL_Id,
                OEX_SHI_Id = OEX_SHI_Id,
                OEX_STY_Id = OEX_STY_Id,
                OEX_DCO_Id = OEX_DCO_Id,
                OEX_OrderDate = OEX_OrderDate,
                OEX_CustomerCode = OEX_CustomerCode,
                OEX_CustomerProject = OEX_CustomerProject,
                OEX_ProjectNumber = OEX_ProjectNumber,
                OEX_AddrLine1From = OEX_AddrLine1From,
                OEX_CityFrom = OEX_CityFrom,
                OEX_AddrLine1To = OEX_AddrLine1To,
                OEX_CityTo = OEX_CityTo,
                OEX_ExternalMessage = OEX_ExternalMessage,
                OEX_CustomerReference = OEX_CustomerReference,
                OEX_FreightBill = OEX_FreightBill,
                OEX_HAWB = OEX_HAWB,
                OEX_SenderReference = OEX_SenderReference,
                OEX_ReceiverReference = OEX_ReceiverReference,
                OEX_ServiceType = OEX_ServiceType,
                OEX_Packages = OEX_Packages,
                OEX_Volume = OEX_Volume,
                OEX_Weight = OEX_Weight,
                OEX_PricingWeight = OEX_PricingWeight,
                OEX_UnitPrice = OEX_UnitPrice,
                OEX_FuelExtra = OEX_FuelExtra,
                OEX_Price = OEX_Price,
                OEX_PriceItemCode = OEX_PriceItemCode,
                OEX_UnitName = OEX_UnitName,
                OEX_CurrencyCode = OEX_CurrencyCode,
                OEX_HubFromTo = OEX_HubFromTo,
                OEX_Regions = OEX_Regions,
                OEX_RegionPrices = OEX_RegionPrices,
                OEX_RegionFuelExtra = OEX_RegionFuelExtra,
                OEX_POD_DateTime = OEX_POD_DateTime,
                OEX_POD_Name = OEX_POD_Name,
                OEX_POD_POT_Name = OEX_POD_POT_Name,
                OEX_DepartureTime = OEX_DepartureTime
            }, null);

        /// <summary>
        /// ExportedDate is a non-nullable DateTime, so a date is always sent; SetInvoiced travels
        /// in the same request.
        /// </summary>
        public bool SaveDelivery(int OFF_Id, int DEL_Id, DateTime ExportedDate, bool SetInvoiced) =>
            _callerBase.RestCall<bool>("/OrderExportsOrderExport/SaveDelivery/", new OrderExportSaveDeliveryParameter
            {
                OFF_Id = OFF_Id,
                DEL_Id = DEL_Id,
                ExportedDate = ExportedDate,
                SetInvoiced = SetInvoiced
            }, null);

        /// <summary>
        /// DEL_Id is a string here, unlike the int DEL_Id in SaveDelivery, and is forwarded as text
        /// together with ExportId.
        /// </summary>
        public bool SaveDeliveryExportID(int OFF_Id, string DEL_Id, string ExportId) =>
            _callerBase.RestCall<bool>("/OrderExportsOrderExport/SaveDeliveryExportID/", new OrderExportSaveDeliveryExportIDParameter
            {
                OFF_Id = OFF_Id,
                DEL_Id = DEL_Id,
                ExportId = ExportId
            }, null);

        /// <summary>
        /// Counterpart of SaveDelivery for corrections, keyed by DCO_Id and without an invoiced
        /// flag.
        /// </summary>
        public bool SaveCorrection(int OFF_Id, int DCO_Id, DateTime ExportedDate) =>
            _callerBase.RestCall<bool>("/OrderExportsOrderExport/SaveCorrection/", new OrderExportSaveCorrectionParameter
            {
                OFF_Id = OFF_Id,
                DCO_Id = DCO_Id,
                ExportedDate = ExportedDate
            }, null);

        public DataSet GetRegionCodes(int OFF_Id) =>
            _callerBase.RestCall<DataSet>("/OrderExportsOrderExport/GetRegionCodes/", new OrderExportGetRegionCodesParameter { OFF_Id = OFF_Id }, null);

        /// <summary>
        /// The customer is identified by CUS_Id, and the result comes back as a DataSet.
        /// </summary>
        public DataSet GetCustomerCurrency(int OFF_Id, int CUS_Id) =>
            _callerBase.RestCall<DataSet>("/OrderExportsOrderExport/GetCustomerCurrency/", new OrderExportGetCustomerCurrencyParameter
            {
                OFF_Id = OFF_Id,
                CUS_Id = CUS_Id
            }, null);

        /// <summary>
        /// Sends both DEL_Id and DCO_Id together with the message text, so the expected and
        /// exported decimal values reach the remote side in a single request.
        /// </summary>
        public bool SaveWarning(int OFF_Id, int DEL_Id, int DCO_Id, string message, decimal expectedValue, decimal exportedValue) =>
            _callerBase.RestCall<bool>("/OrderExportsOrderExport/SaveWarning/", new OrderExportSaveWarningParameter
            {
                OFF_Id = OFF_Id,
                DEL_Id = DEL_Id,
                DCO_Id = DCO_Id,
                message = message,
                expectedValue = expectedValue,
                exportedValue = exportedValue
            }, null);
    }
}
