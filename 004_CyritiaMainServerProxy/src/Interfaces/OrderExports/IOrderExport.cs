/*
 * Declares the data calls for exporting orders. They read deliveries, export settings, invoice
 * items and corrections, write export rows with Save, and mark deliveries, corrections, expenses,
 * added services and price items through separate Save calls. Warnings store an expected and an
 * exported value. Every member takes an OFF_Id, though not always first, and the transaction trio
 * sits beside them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.OrderExports
{
    public interface IOrderExport
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        List<Delivery> GetAll(int OFF_Id);
        DataSet GetExportSettings(int OFF_Id);
        DataSet GetItemsForInvoice(int OFF_Id);
        DataSet GetCorrectionsForExport(int OFF_Id);
        /// <summary>
        /// Takes the whole export row as positional arguments. OEX_OrderDate is a NodaTime
        /// LocalDate with no time part, while OEX_POD_DateTime and OEX_DepartureTime are nullable
        /// DateTime values. A caller must keep that mix of types and the long argument order
        /// intact.
        /// </summary>
        int Save(  int OFF_Id,
                                            int OEX_Id,
                                            int OEX_DEL_Id,
                                            int OEX_SHI_Id,
                                            int OEX_STY_Id,
                                            int OEX_DCO_Id,
                                            LocalDate OEX_OrderDate,
                                            string OEX_CustomerCode,
                                            string OEX_CustomerProject,
                                            string OEX_ProjectNumber,
                                            string OEX_AddrLine1From,
                                            string OEX_CityFrom,
                                            string OEX_AddrLine1To,
                                            string OEX_CityTo,
                                            string OEX_ExternalMessage,
                                            string OEX_CustomerReference,
                                            string OEX_FreightBill,
                                            string OEX_HAWB,
                                            string OEX_SenderReference,
                                            string OEX_ReceiverReference,
                                            string OEX_ServiceType,
                                            int OEX_Packages,
                                            decimal OEX_Volume,
                                            decimal OEX_Weight,
                                            decimal OEX_PricingWeight,
                                            decimal OEX_UnitPrice,
                                            decimal OEX_FuelExtra,
                                            decimal OEX_Price,
                                            string OEX_PriceItemCode,
                                            string OEX_UnitName,
                                            string OEX_CurrencyCode,
                                            string OEX_HubFromTo,
                                            string OEX_Regions,
                                            string OEX_RegionPrices,
                                            string OEX_RegionFuelExtra,
                                            DateTime? OEX_POD_DateTime,
                                            string OEX_POD_Name,
                                            string OEX_POD_POT_Name,
                                            DateTime? OEX_DepartureTime);
        /// <summary>
        /// Writes ExportedDate and SetInvoiced for one DEL_Id and returns a bool.
        /// </summary>
        bool SaveDelivery(int OFF_Id, int DEL_Id, DateTime ExportedDate, bool SetInvoiced);
        /// <summary>
        /// Unlike SaveDelivery, this takes DEL_Id as a string, so a caller holding an int id must
        /// convert it.
        /// </summary>
        bool SaveDeliveryExportID(int OFF_Id, string DEL_Id, string ExportId);
        bool SaveCorrection(int OFF_Id, int DCO_Id, DateTime ExportedDate);
        bool SaveDirectExpense(int OFF_Id, int DEX_Id);
        bool SavePriceAddService(int OFF_Id, int PAS_Id);
        bool SavePriceExpense(int OFF_Id, int PEX_Id);
        bool SavePriceItem(int OFF_Id, int PIT_Id);
        DataSet GetRegionCodes(int OFF_Id);
        DataSet GetCustomerCurrency(int OFF_Id, int CUS_Id);
        /// <summary>
        /// Takes both DEL_Id and DCO_Id, along with a message and the two decimal values.
        /// </summary>
        bool SaveWarning(int OFF_Id, int DEL_Id, int DCO_Id, string message, decimal expectedValue, decimal exportedValue);
        /// <summary>
        /// Takes RCU_Id before OFF_Id, the reverse of every other member, so positional callers
        /// must keep that order. It returns nothing.
        /// </summary>
        void SetAsCredited(int RCU_Id, int OFF_Id);
        /// <summary>
        /// Returns void, so the caller gets no success flag back.
        /// </summary>
        void UpdateImportDate(int OFF_Id, int OES_Id, DateTime OES_LatestImportDate);
        /// <summary>
        /// Both link calls take a storage path and a reader class name as strings. The invoice call
        /// keys on INH_Id and the bill call on SBI_Id.
        /// </summary>
        void ConnectInvoiceToiDoc(int OFF_Id, int INH_Id, string FSF_StoragePath, string FST_ReaderClass);
        void ConnectBillToiDoc(int OFF_Id, int SBI_Id, string FSF_StoragePath, string FST_ReaderClass);
    }
}
