/*
 * Saves the parts of an order (a delivery, consignment addresses, locks, addresses and packages)
 * by passing each object's fields to one stored procedure per kind through the shared
 * _databaseAccess field, then copying what the procedure returns back onto the same model object.
 * The private helpers each take a SqlTransaction and pass it in ExecuteSettings, so a caller can
 * group several saves into one unit of work. Each helper overwrites the object's id with the
 * returned one and sets its SaveAction to Nothing, so a later save of the same object sends the
 * stored id. The public SaveAddress runs the same address procedure from plain arguments, without
 * a transaction, and returns the raw DataSet.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Server.Orders
{
    public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
    {
        #region privates

        /// <summary>
        /// Writes one delivery row and updates the in-memory delivery from the first result row:
        /// the create or change timestamp, DEL_Id, DEL_Guid and SaveAction. USR_Id,
        /// validateNewOrder, externalChangeSource and clearValidation go to the procedure as extra
        /// parameters and are not stored on the delivery. DDL_Id is an out value read from the same
        /// result row, so the caller receives it along with the updated delivery. Because the
        /// object is changed only after ExecuteDataSet returns, a thrown exception leaves the
        /// delivery's id, dates and SaveAction as they were.
        /// </summary>
        private void InnerSaveDelivery(Model.Order.Delivery delivery, int USR_Id, bool? validateNewOrder, int externalChangeSource, bool clearValidation, out int DDL_Id, SqlTransaction transaction)
        {
            // Parameters go as name/value pairs in this order. Only some references pass through
            // NullIfZeroOrEmpty. OFF_Id, DEL_Id, DEL_DCT_Id, DEL_DIS_Id, DEL_PLI_Id, DEL_PST_Id,
            // DEL_PVT_Id, DEL_PAY_Id, DEL_CUS_Id and the start and end address ids go raw, so the
            // wrapper chosen for each one decides what the procedure receives for a 0. DEL_PCO_Id
            // is clamped with Math.Max first: -3 becomes 0 before NullIfZeroOrEmpty sees it, and 5
            // stays 5. DEL_NOS_Id uses the separate NullIfZeroOrLessOrEmpty helper instead.
            var ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_delivery",
                                                    "OFF_Id", delivery.OFF_Id, 
                                                    "DEL_Id", delivery.DEL_Id, 
                                                    "DEL_DCT_Id", delivery.DEL_DCT_Id, 
                                                    "DEL_DIS_Id", delivery.DEL_DIS_Id, 
                                                    "DEL_DEL_Id_CollectionFreight", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_DEL_Id_CollectionFreight), 
                                                    "DEL_DEL_Id_CopyReferer", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_DEL_Id_CopyReferer), 
                                                    "DEL_DEL_Id_Combination", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_DEL_Id_Combination), 
                                                    "DEL_DEL_Id_SpawnParent", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_DEL_Id_SpawnParent), 
                                                    "DEL_PLI_Id", delivery.DEL_PLI_Id, 
                                                    "DEL_PST_Id", delivery.DEL_PST_Id, 
                                                    "DEL_PVT_Id", delivery.DEL_PVT_Id, 
                                                    "DEL_PCO_Id", _databaseAccess.NullIfZeroOrEmpty(Math.Max(delivery.DEL_PCO_Id, 0)), 
                                                    "DEL_TAX_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_TAX_Id), 
                                                    "DEL_PAY_Id", delivery.DEL_PAY_Id,
                                                    "DEL_REG_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_REG_Id), 
                                                    "DEL_TRA_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_TRA_Id), 
                                                    "DEL_MAS_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_MAS_Id), 
                                                    "DEL_CNT_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_CNT_Id), 
                                                    "DEL_CUS_Id", delivery.DEL_CUS_Id, 
                                                    "DEL_CUS_Id_Reference", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_CUS_Id_Reference),
                                                    "DEL_CUS_Id_EdiImport", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_CUS_Id_EdiImport), 
                                                    "DEL_CRE_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_CRE_Id), 
                                                    "DEL_CPR_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_CPR_Id), 
                                                    "DEL_APR_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_APR_Id), 
                                                    "DEL_OSC_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_OSC_Id), 
                                                    "DEL_ADR_Id_Start", delivery.DEL_ADR_Id_Start, 
                                                    "DEL_ADR_Id_End", delivery.DEL_ADR_Id_End,
                                                    "DEL_HUB_Id_CollectionFreight", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_HUB_Id_CollectionFreight), 
                                                    "DEL_OCT_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_OCT_Id), 
                                                    "DEL_EDT_Id_EdiImport", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_EDT_Id_EdiImport), 
                                                    "DEL_TFR_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_TFR_Id), 
                                                    "DEL_QUS_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_QUS_Id), 
                                                    "DEL_NOS_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(delivery.DEL_NOS_Id), 
                                                    "DEL_POT_Id", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_POT_Id), 
                                                    "DEL_EnableDateSelection", delivery.DEL_EnableDateSelection, 
                                                    "DEL_OrderDate", delivery.DEL_OrderDate,
                                                    "DEL_SenderReferenceDate", delivery.DEL_SenderReferenceDate, 
                                                    "DEL_CollectionFreight", delivery.DEL_CollectionFreight, 
                                                    "DEL_ExpectedFreights", delivery.DEL_ExpectedFreights,
                                                    "DEL_CombinationOrder", delivery.DEL_CombinationOrder, 
                                                    "DEL_CreditConsignment", delivery.DEL_CreditConsignment, 
                                                    "DEL_ItemPricing", delivery.DEL_ItemPricing, 
                                                    "DEL_ValidOrder", delivery.DEL_ValidOrder,
                                                    "DEL_ReadyForInvoicing", delivery.DEL_ReadyForInvoicing, 
                                                    "DEL_NotToBeInvoiced", delivery.DEL_NotToBeInvoiced, 
                                                    "DEL_NotToBeCredited", delivery.DEL_NotToBeCredited, 
                                                    "DEL_IncludeInStatistics", delivery.DEL_IncludeInStatistics, 
                                                    "DEL_HideUntilScanned", delivery.DEL_HideUntilScanned,
                                                    "DEL_ExcludeFromTimeFailure", delivery.DEL_ExcludeFromTimeFailure, 
                                                    "DEL_DirectInvoice", delivery.DEL_DirectInvoice, 
                                                    "DEL_SplitTax", delivery.DEL_SplitTax, 
                                                    "DEL_ShowPriceDetails", delivery.DEL_ShowPriceDetails, 
                                                    "DEL_ResetOrderDateOnFirstScan", delivery.DEL_ResetOrderDateOnFirstScan,
                                                    "DEL_ConsolidateOnInscan", delivery.DEL_ConsolidateOnInScan, 
                                                    "DEL_DoNotExpectPod", delivery.DEL_DoNotExpectPod, 
                                                    "DEL_NoFuelExtra", delivery.DEL_NoFuelExtra, 
                                                    "DEL_NoCurrencyExtra", delivery.DEL_NoCurrencyExtra, 
                                                    "DEL_NoAutoDispatch", delivery.DEL_NoAutoDispatch,
                                                    "DEL_NoAutoDispatchPickup", delivery.DEL_NoAutoDispatchPickup, 
                                                    "DEL_NoAutoDispatchDelivery", delivery.DEL_NoAutoDispatchDelivery, 
                                                    "DEL_AutoDispatchDirectPickup", delivery.DEL_AutoDispatchDirectPickup, 
                                                    "DEL_AutoDispatchDirectDelivery", delivery.DEL_AutoDispatchDirectDelivery,
                                                    "DEL_NoSpawn", delivery.DEL_NoSpawn, 
                                                    "DEL_ScheduledTemplate", delivery.DEL_ScheduledTemplate, 
                                                    "DEL_WebTemplate", delivery.DEL_WebTemplate, 
                                                    "DEL_MobileTemplate", delivery.DEL_MobileTemplate, 
                                                    "DEL_ScheduledDate", delivery.DEL_ScheduledDate,
                                                    "DEL_TemplateName", delivery.DEL_TemplateName, 
                                                    "DEL_ProjectNumber", delivery.DEL_ProjectNumber, 
                                                    "DEL_GoodsType", delivery.DEL_GoodsType, 
                                                    "DEL_Text", delivery.DEL_Text, 
                                                    "DEL_ExtraText", delivery.DEL_ExtraText,
                                                    "DEL_SenderInstruction", delivery.DEL_SenderInstruction, 
                                                    "DEL_ExternalMessage", delivery.DEL_ExternalMessage, 
                                                    "DEL_ManualPrice", delivery.DEL_ManualPrice, 
                                                    "DEL_ManualDiscountFactor", delivery.DEL_ManualDiscountFactor, 
                                                    "DEL_OffTimeFactor", delivery.DEL_OffTimeFactor,
                                                    "DEL_Volume", delivery.DEL_Volume, 
                                                    "DEL_Area", delivery.DEL_Area, 
                                                    "DEL_LoadMeter", delivery.DEL_LoadMeter, 
                                                    "DEL_Length", delivery.DEL_Length, 
                                                    "DEL_Width", delivery.DEL_Width,
                                                    "DEL_Weight", delivery.DEL_Weight, 
                                                    "DEL_EmissionForecast", delivery.DEL_EmissionForecast, 
                                                    "DEL_ExtraDimension1", delivery.DEL_ExtraDimension1, 
                                                    "DEL_ExtraDimension2", delivery.DEL_ExtraDimension2, 
                                                    "DEL_ExtraDimension3", delivery.DEL_ExtraDimension3,
                                                    "DEL_ExtraDimension4", delivery.DEL_ExtraDimension4, 
                                                    "DEL_ExtraDimension5", delivery.DEL_ExtraDimension5, 
                                                    "DEL_Packages", delivery.DEL_Packages, 
                                                    "DEL_CalculatedVolume", delivery.DEL_CalculatedVolume, 
                                                    "DEL_CalculatedArea", delivery.DEL_CalculatedArea,
                                                    "DEL_CalculatedLoadMeter", delivery.DEL_CalculatedLoadMeter, 
                                                    "DEL_CalculatedLength", delivery.DEL_CalculatedLength, 
                                                    "DEL_CalculatedWidth", delivery.DEL_CalculatedWidth, 
                                                    "DEL_CalculatedWeight", delivery.DEL_CalculatedWeight, 
                                                    "DEL_CalculatedEmissionForecast", delivery.DEL_CalculatedEmissionForecast,
                                                    "DEL_CalculatedExtraDimension1", delivery.DEL_CalculatedExtraDimension1, 
                                                    "DEL_CalculatedExtraDimension2", delivery.DEL_CalculatedExtraDimension2, 
                                                    "DEL_CalculatedExtraDimension3", delivery.DEL_CalculatedExtraDimension3, 
                                                    "DEL_CalculatedExtraDimension4", delivery.DEL_CalculatedExtraDimension4,
                                                    "DEL_CalculatedExtraDimension5", delivery.DEL_CalculatedExtraDimension5, 
                                                    "DEL_CalculatedPackages", delivery.DEL_CalculatedPackages, 
                                                    "DEL_VolumeWeight", delivery.DEL_VolumeWeight, 
                                                    "DEL_AreaWeight", delivery.DEL_AreaWeight, 
                                                    "DEL_LoadMeterWeight", delivery.DEL_LoadMeterWeight,
                                                    "DEL_LengthWeight", delivery.DEL_LengthWeight, 
                                                    "DEL_PricingWeight", delivery.DEL_PricingWeight, 
                                                    "DEL_ExtraDimension1Weight", delivery.DEL_ExtraDimension1Weight, 
                                                    "DEL_ExtraDimension2Weight", delivery.DEL_ExtraDimension2Weight, 
                                                    "DEL_ExtraDimension3Weight", delivery.DEL_ExtraDimension3Weight,
                                                    "DEL_ExtraDimension4Weight", delivery.DEL_ExtraDimension4Weight, 
                                                    "DEL_ExtraDimension5Weight", delivery.DEL_ExtraDimension5Weight, 
                                                    "DEL_TimeMinutes", delivery.DEL_TimeMinutes, 
                                                    "DEL_CalculatedTimeMinutes", delivery.DEL_CalculatedTimeMinutes, 
                                                    "DEL_DistanceKM", delivery.DEL_DistanceKM,
                                                    "DEL_CalculatedDistanceKM", delivery.DEL_CalculatedDistanceKM, 
                                                    "DEL_DrivingTimeMinutes", delivery.DEL_DrivingTimeMinutes, 
                                                    "DEL_CalculatedDrivingTimeMinutes", delivery.DEL_CalculatedDrivingTimeMinutes, 
                                                    "DEL_FreightBill", delivery.DEL_FreightBill,
                                                    "DEL_SenderReference", delivery.DEL_SenderReference, 
                                                    "DEL_ReceiverReference", delivery.DEL_ReceiverReference, 
                                                    "DEL_Cod", delivery.DEL_Cod, 
                                                    "DEL_CodBankAccountNumber", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_CodBankAccountNumber),
                                                    "DEL_CodPaymentReference", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_CodPaymentReference), 
                                                    "DEL_ExternalId", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_ExternalId), 
                                                    "DEL_ExternalSubId", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_ExternalSubId), 
                                                    "DEL_ExternalTransactionId1", delivery.DEL_ExternalTransactionId1, 
                                                    "DEL_ExternalTransactionId2", delivery.DEL_ExternalTransactionId2,
                                                    "DEL_TISJobId", delivery.DEL_TISJobId, 
                                                    "DEL_TISState", delivery.DEL_TISState, 
                                                    "DEL_TISData", delivery.DEL_TISData, 
                                                    "DEL_ExtraId1", delivery.DEL_ExtraId1, 
                                                    "DEL_ExtraId2", delivery.DEL_ExtraId2,
                                                    "DEL_ExtraId3", delivery.DEL_ExtraId3, 
                                                    "DEL_ExtraId4", delivery.DEL_ExtraId4, 
                                                    "DEL_ExtraId5", delivery.DEL_ExtraId5, 
                                                    "DEL_CodAmount", delivery.DEL_CodAmount, 
                                                    "DEL_CodFreight", delivery.DEL_CodFreight,
                                                    "DEL_CodFee", delivery.DEL_CodFee, 
                                                    "DEL_CodTax", delivery.DEL_CodTax, 
                                                    "DEL_CodTotal", delivery.DEL_CodTotal, 
                                                    "DEL_ExternalCreditDone", delivery.DEL_ExternalCreditDone, 
                                                    "DEL_ExternalCreditPrice", delivery.DEL_ExternalCreditPrice,
                                                    "DEL_ExternalCreditCalculatedPrice", delivery.DEL_ExternalCreditCalculatedPrice, 
                                                    "DEL_ExternalCreditNumber", delivery.DEL_ExternalCreditNumber, 
                                                    "DEL_ExternalCreditDate", delivery.DEL_ExternalCreditDate, 
                                                    "DEL_TimeFailureComment", delivery.DEL_TimeFailureComment, 
                                                    "DEL_ServiceTimeRemark", delivery.DEL_ServiceTimeRemark,
                                                    "DEL_PromisedDeliveryTime", delivery.DEL_PromisedDeliveryTime, 
                                                    "DEL_NoTerminalEDI", delivery.DEL_NoTerminalEDI, 
                                                    "DEL_ValidOrderManualChange", delivery.DEL_ValidOrderManualChange, 
                                                    "DEL_ReadyForInvoicingManualChange", delivery.DEL_ReadyForInvoicingManualChange, 
                                                    "DEL_NotToBeInvoicedManualChange", delivery.DEL_NotToBeInvoicedManualChange,
                                                    "DEL_NotToBeCreditedManualChange", delivery.DEL_NotToBeCreditedManualChange, 
                                                    "DEL_IncludeInStatisticsManualChange", delivery.DEL_IncludeInStatisticsManualChange, 
                                                    "DEL_HideUntilScannedManualChange", delivery.DEL_HideUntilScannedManualChange, 
                                                    "DEL_ResetOrderDateOnFirstScanManualChange", delivery.DEL_ResetOrderDateOnFirstScanManualChange, 
                                                    "DEL_NoTerminalEDIManualChange", delivery.DEL_NoTerminalEDIManualChange,
                                                    "DEL_ConsolidateOnInscanManualChange", delivery.DEL_ConsolidateOnInscanManualChange, 
                                                    "DEL_DoNotExpectPodManualChange", delivery.DEL_DoNotExpectPodManualChange, 
                                                    "DEL_ExcludeFromTimeFailureManualChange", delivery.DEL_ExcludeFromTimeFailureManualChange, 
                                                    "DEL_DateSelectionDone", delivery.DEL_DateSelectionDone,
                                                    "USR_Id", USR_Id, 
                                                    "ValidateNewOrder", validateNewOrder, 
                                                    "ExternalChangeSource", externalChangeSource, 
                                                    "ClearValidation", clearValidation, 
                                                    "DEL_ADR_Id_Consignor", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_ADR_Id_Consignor),
                                                    "DEL_ADR_Id_Consignee", _databaseAccess.NullIfZeroOrEmpty(delivery.DEL_ADR_Id_Consignee));

            // The procedure must return at least one table with at least one row. If it does not,
            // this indexing throws before any field of the delivery is changed.
            var rw = ds.Tables[0].Rows[0];

            // This test must run before DEL_Id is overwritten below. For a new delivery with
            // DEL_Id 0, the returned timestamp goes into DEL_CreateDate. For an existing one, such
            // as DEL_Id 1200, it goes into DEL_ChangedDate. If the id were assigned first, a new
            // delivery would be seen as existing and its create date would never be set. The
            // direct DateTime cast throws if the column comes back as DBNull.
            if (delivery.DEL_Id == 0)
                delivery.DEL_CreateDate = (DateTime)rw["CreatedOrChangedDate"];
            else
                delivery.DEL_ChangedDate = (DateTime)rw["CreatedOrChangedDate"];

            // The returned id replaces the one sent. A new delivery gets the id the procedure
            // assigned, so saving it again passes a non-zero DEL_Id and takes the change-date
            // branch above.
            delivery.DEL_Id = Convert.ToInt32(rw["DEL_Id"]);
            // DEL_Guid is taken only from the result. A direct string cast throws if the column is
            // DBNull or holds another type.
            delivery.DEL_Guid = (string)rw["DEL_Guid"];

            // DDL_Id is read through Util.CheckForNullInteger rather than a direct cast like the
            // other columns, so the out value is assigned from whatever that helper returns for
            // this column.
            DDL_Id = Util.CheckForNullInteger(rw["DDL_Id"]);

            // Resetting SaveAction is the last step, so it happens only after the procedure call
            // and every read from the result row have succeeded. A failure anywhere above leaves
            // the delivery still marked for saving.
            delivery.SaveAction = Model.Order.Delivery.SaveActions.Nothing;
        }

        /// <summary>
        /// Saves one consignment address link inside the caller's transaction. The integer returned
        /// by the procedure becomes the object's CAR_Id.
        /// </summary>
        private void InnerSaveConsignmentAddress(Model.Order.ConsignmentAddress consignmentAddress, SqlTransaction transaction)
        {
            // ExecuteScalar's result is unboxed straight to int, so the procedure has to return an
            // int in the first column of its first row. A null or a value of another numeric type
            // makes the cast throw, and then CAR_Id and SaveAction stay unchanged. None of the
            // values here pass through NullIfZeroOrEmpty, so zeros reach the procedure as they
            // are.
            consignmentAddress.CAR_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_consignment_address",
                                                "OFF_Id", consignmentAddress.OFF_Id,
                                                "CAR_Id", consignmentAddress.CAR_Id,
                                                "CAR_ADR_Id_Consignment", consignmentAddress.CAR_ADR_Id_Consignment,
                                                "CAR_ADR_Id_Child", consignmentAddress.CAR_ADR_Id_Child,
                                                "CAR_SHI_Id", consignmentAddress.CAR_SHI_Id,
                                                "CAR_ManuallyAssigned", consignmentAddress.CAR_ManuallyAssigned);

            // SaveAction is set from the Delivery.SaveActions enum and is reset only after the
            // scalar result has been stored in CAR_Id.
            consignmentAddress.SaveAction = Model.Order.Delivery.SaveActions.Nothing;
        }

        /// <summary>
        /// Saves one lock row for a delivery and address, with an application name, lock name,
        /// download URL and three parameter/value pairs. The returned integer becomes LOC_Id.
        /// </summary>
        private void InnerSaveLock(Model.Order.Lock loc, SqlTransaction transaction)
        {
            // As in the other scalar saves, the returned object is cast directly to int, so the
            // procedure's first column must be an int. All fields, including LOC_DEL_Id and
            // LOC_ADR_Id, are passed without NullIfZeroOrEmpty, so a zero id reaches the procedure
            // as zero.
            loc.LOC_Id =(int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_lock",
                "OFF_Id", loc.OFF_Id,
                "LOC_Id", loc.LOC_Id,
                "LOC_DEL_Id", loc.LOC_DEL_Id,
                "LOC_ADR_Id", loc.LOC_ADR_Id,                
                "LOC_AppName", loc.LOC_AppName,
                "LOC_LockName", loc.LOC_LockName,
                "LOC_AppDownloadUrl", loc.LOC_AppDownloadUrl,
                "LOC_Param1", loc.LOC_Param1,
                "LOC_Value1", loc.LOC_Value1,
                "LOC_Param2", loc.LOC_Param2,
                "LOC_Value2", loc.LOC_Value2,
                "LOC_Param3", loc.LOC_Param3,
                "LOC_Value3", loc.LOC_Value3);

            // SaveAction is reset only after the call has succeeded and LOC_Id has been written
            // back.
            loc.SaveAction = Model.Order.Delivery.SaveActions.Nothing;
        }

        /// <summary>
        /// Saves one address of a delivery. Besides the address's own fields it sends two lookup
        /// customer ids taken from the owning delivery, so the procedure can see the delivery's
        /// customer and the customer on the opposite end of the route. The delivery argument is
        /// read only for these lookups and is never changed here.
        /// </summary>
        private void InnerSaveAddress(Model.Order.Address address, Model.Order.Delivery delivery, SqlTransaction transaction)
        {
            // The lookup customer comes from the delivery rather than from the address's own
            // ADR_CUS_Id, which is sent separately below.
            int CUS = delivery.DEL_CUS_Id;
            // Assigned in exactly one branch below, so it always has a value before it is used.
            int CUS_Pair;

            // The address is compared with == against the delivery's start and end addresses to
            // find the opposite end. With delivery customer 42, saving the start address when
            // EndAddress.ADR_CUS_Id is 77 sends lookup 42 and pair 77. Saving the end address
            // sends the start address's customer instead. Any other address, for example an extra
            // stop, gets pair 0. When the address matches one end, the other end must be non-null,
            // or reading its ADR_CUS_Id throws.
            if (address == delivery.StartAddress)
                CUS_Pair = delivery.EndAddress.ADR_CUS_Id;
            else if (address == delivery.EndAddress)
                CUS_Pair = delivery.StartAddress.ADR_CUS_Id;
            else
                CUS_Pair = 0;

            // CUS and CUS_Pair are passed raw, so a pair of 0 reaches the procedure as 0, while
            // ADR_CUS_Id, ADR_DEL_Id, ADR_GZO_Id, ADR_HUB_Id, ADR_APA_Id and the four time-minute
            // values go through NullIfZeroOrEmpty. The scalar result is unboxed directly to int
            // and replaces ADR_Id. Because StartAddress and EndAddress are these same objects, the
            // delivery sees the new id once this save succeeds.
            address.ADR_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_address",
                    "OFF_Id", address.OFF_Id,
                    "ADR_Id", address.ADR_Id,
                    "ADR_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(address.ADR_DEL_Id),
                    "ADR_ADT_Id", address.ADR_ADT_Id,
                    "ADR_COU_Id", address.ADR_COU_Id,
                    "ADR_GZO_Id", _databaseAccess.NullIfZeroOrEmpty(address.ADR_GZO_Id),
                    "ADR_CUS_Id", _databaseAccess.NullIfZeroOrEmpty(address.ADR_CUS_Id),
                    "ADR_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(address.ADR_HUB_Id),
                    "ADR_CUS_Id_Lookup", CUS,
                    "ADR_CUS_Id_PairLookup", CUS_Pair,
                    "ADR_APA_Id", _databaseAccess.NullIfZeroOrEmpty(address.ADR_APA_Id),
                    "ADR_Order", address.ADR_Order,
                    "ADR_AddrLine1", address.ADR_AddrLine1,
                    "ADR_AddrLine2", address.ADR_AddrLine2,
                    "ADR_AddrLine3", address.ADR_AddrLine3,
                    "ADR_Company", address.ADR_Company,
                    "ADR_Street", address.ADR_Street,
                    "ADR_StreetNo", address.ADR_StreetNo,
                    "ADR_ZipCode", address.ADR_ZipCode,
                    "ADR_City", address.ADR_City,
                    "ADR_State", address.ADR_State,
                    "ADR_EntreCode", address.ADR_EntreCode,
                    "ADR_Phone", address.ADR_Phone,
                    "ADR_Fax", address.ADR_Fax,
                    "ADR_EmailAddress", address.ADR_EmailAddress,
                    "ADR_Info", address.ADR_Info,
                    "ADR_Longitude", address.ADR_Longitude,
                    "ADR_Latitude", address.ADR_Latitude,
                    "ADR_CustomerVisible", address.ADR_CustomerVisible,
                    "ADR_TimeMinutes", _databaseAccess.NullIfZeroOrEmpty(address.ADR_TimeMinutes),
                    "ADR_CustomerTimeMinutes", _databaseAccess.NullIfZeroOrEmpty(address.ADR_CustomerTimeMinutes),
                    "ADR_CalculatedTimeMinutes", _databaseAccess.NullIfZeroOrEmpty(address.ADR_CalculatedTimeMinutes),
                    "ADR_CalculatedCustomerTimeMinutes", _databaseAccess.NullIfZeroOrEmpty(address.ADR_CalculatedCustomerTimeMinutes),
                    "ADR_SharingFactor", address.ADR_SharingFactor,
                    "ADR_ManualResourcePrice", address.ADR_ManualResourcePrice,
                    "ADR_ManualEdit", address.ADR_ManualEdit,
                    "ADR_ServiceTimeFirstStopSeconds", address.ADR_ServiceTimeFirstStopSeconds,
                    "ADR_CalculatedServiceTimeFirstStopSeconds", address.ADR_CalculatedServiceTimeFirstStopSeconds,
                    "ADR_ServiceTimeAdditionalStopSeconds", address.ADR_ServiceTimeAdditionalStopSeconds,
                    "ADR_CalculatedServiceTimeAdditionalStopSeconds", address.ADR_CalculatedServiceTimeAdditionalStopSeconds);

            // SaveAction is set from the Delivery.SaveActions enum and is reset only after the new
            // ADR_Id has been stored.
            address.SaveAction = Model.Order.Delivery.SaveActions.Nothing;
        }

        /// <summary>
        /// Saves one package and writes the returned integer into PAC_Id, with the same direct int
        /// cast as the other scalar saves. PAC_DEL_Id and PAC_LCA_Id go through NullIfZeroOrEmpty,
        /// while the spawn and combination package ids, PAC_PRO_Id and the EDT_Id argument are
        /// passed raw. Every text and id string goes through Util.CheckForNullString before it is
        /// sent, and numeric values, flags, dates and the ManualChange markers are sent as they
        /// are. Only this helper resets SaveAction from Package.SaveActions, its own model's enum,
        /// and it does so only after PAC_Id has been assigned.
        /// </summary>
        private void InnerSavePackage(Model.Order.Package package, int EDT_Id, SqlTransaction transaction)
        {
            package.PAC_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_package",
                "OFF_Id", package.OFF_Id,
                "PAC_Id", package.PAC_Id,
                "PAC_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(package.PAC_DEL_Id),
                "PAC_LCA_Id", _databaseAccess.NullIfZeroOrEmpty(package.PAC_LCA_Id),
                "PAC_PAC_Id_Spawn", package.PAC_PAC_Id_Spawn,
                "PAC_PAC_Id_Combination", package.PAC_PAC_Id_Combination,
                "PAC_PRO_Id", package.PAC_PRO_Id,
                "PAC_Quantity", package.PAC_Quantity,
                "PAC_Weight", package.PAC_Weight,
                "PAC_Volume", package.PAC_Volume,
                "PAC_LoadMeter", package.PAC_LoadMeter,
                "PAC_Area", package.PAC_Area,
                "PAC_Width", package.PAC_Width,
                "PAC_Height", package.PAC_Height,
                "PAC_Depth", package.PAC_Depth,
                "PAC_ExtraDimension1", package.PAC_ExtraDimension1,
                "PAC_ExtraDimension2", package.PAC_ExtraDimension2,
                "PAC_ExtraDimension3", package.PAC_ExtraDimension3,
                "PAC_ExtraDimension4", package.PAC_ExtraDimension4,
                "PAC_ExtraDimension5", package.PAC_ExtraDimension5,
                "PAC_Text", Util.CheckForNullString(package.PAC_Text),
                "PAC_PackageType", Util.CheckForNullString(package.PAC_PackageType),
                "PAC_GoodsType", Util.CheckForNullString(package.PAC_GoodsType),
                "PAC_PackageId", Util.CheckForNullString(package.PAC_PackageId),
                "PAC_AlertMessage", Util.CheckForNullString(package.PAC_AlertMessage),
                "PAC_ExternalId", Util.CheckForNullString(package.PAC_ExternalId),
                "PAC_ExtraId1", Util.CheckForNullString(package.PAC_ExtraId1),
                "PAC_ExtraId2", Util.CheckForNullString(package.PAC_ExtraId2),
                "PAC_ExtraId3", Util.CheckForNullString(package.PAC_ExtraId3),
                "PAC_ExtraId4", Util.CheckForNullString(package.PAC_ExtraId4),
                "PAC_ExtraId5", Util.CheckForNullString(package.PAC_ExtraId5),
                "PAC_Stackable", package.PAC_Stackable,
                "PAC_Abandoned", package.PAC_Abandoned,
                "PAC_VolumeManualChange", package.PAC_VolumeManualChange,
                "PAC_LoadMeterManualChange", package.PAC_LoadMeterManualChange,
                "PAC_AreaManualChange", package.PAC_AreaManualChange,
                "PAC_MissingSince", package.PAC_MissingSince,
                "PAC_DeliveryDate", package.PAC_DeliveryDate,
                "PAC_QuantityManualChange", package.PAC_QuantityManualChange,
                "PAC_WeightManualChange", package.PAC_WeightManualChange,
                "PAC_WidthManualChange", package.PAC_WidthManualChange,
                "PAC_HeightManualChange", package.PAC_HeightManualChange,
                "PAC_DepthManualChange", package.PAC_DepthManualChange,
                "PAC_ExtraDimension1ManualChange", package.PAC_ExtraDimension1ManualChange,
                "PAC_ExtraDimension2ManualChange", package.PAC_ExtraDimension2ManualChange,
                "PAC_ExtraDimension3ManualChange", package.PAC_ExtraDimension3ManualChange,
                "PAC_ExtraDimension4ManualChange", package.PAC_ExtraDimension4ManualChange,
                "PAC_ExtraDimension5ManualChange", package.PAC_ExtraDimension5ManualChange,
                "PAC_TextManualChange", package.PAC_TextManualChange,
                "PAC_GoodsTypeManualChange", package.PAC_GoodsTypeManualChange,
                "PAC_StackableManualChange", package.PAC_StackableManualChange,
                "EDT_Id", EDT_Id);

            package.SaveAction = Model.Order.Package.SaveActions.Nothing;
        }

        #endregion privates

        #region public methods and public properties

        #region K2_ODS

        #region Address

        /// <summary>
        /// The MethodAccess attribute tags this entry point with the Order access object and the
        /// Write access level. It calls the same k2_ods_save_address procedure as InnerSaveAddress,
        /// but takes every value as a separate argument. The caller supplies ADR_CUS_Id_Lookup and
        /// ADR_CUS_Id_PairLookup directly, instead of having them worked out from a delivery's
        /// start and end addresses. It updates no model object and resets no SaveAction, so the
        /// caller has to read any new ADR_Id from the returned DataSet.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Order, Tables.ACL_AccessLevel.Write)]
        public DataSet SaveAddress(int OFF_Id, int ADR_Id, int ADR_DEL_Id, Tables.ADT_AddressType ADR_ADT_Id, int ADR_COU_Id,
                                   int ADR_GZO_Id, int ADR_CUS_Id, int ADR_HUB_Id, int ADR_CUS_Id_Lookup, int ADR_CUS_Id_PairLookup,
                                   Tables.APA_AddressPositionAccuracy? ADR_APA_Id, int ADR_Order, string ADR_AddrLine1,
                                   string ADR_AddrLine2, string ADR_AddrLine3, string ADR_Company, string ADR_Street,
                                   string ADR_StreetNo, string ADR_ZipCode, string ADR_City, string ADR_State, string ADR_EntreCode, string ADR_Phone,
                                   string ADR_Fax, string ADR_EmailAddress, string ADR_Info, decimal? ADR_Longitude, decimal? ADR_Latitude,
                                   bool ADR_CustomerVisible, decimal? ADR_TimeMinutes, decimal? ADR_CustomerTimeMinutes, decimal? ADR_CalculatedTimeMinutes,
                                   decimal? ADR_CalculatedCustomerTimeMinutes, decimal? ADR_SharingFactor, decimal? ADR_ManualResourcePrice, bool ADR_ManualEdit,
                                   int? ADR_ServiceTimeFirstStopSeconds, int? ADR_CalculatedServiceTimeFirstStopSeconds, int? ADR_ServiceTimeAdditionalStopSeconds,
                                   int? ADR_CalculatedServiceTimeAdditionalStopSeconds)
        {
            // No ExecuteSettings are passed, so this call runs outside any caller's
            // SqlTransaction. The whole result comes back as a DataSet rather than a scalar cast
            // to int. The same parameters as in InnerSaveAddress go through NullIfZeroOrEmpty,
            // including the nullable position-accuracy enum, while the two lookup ids pass raw. A
            // caller with no pair customer therefore sends 0, the same value InnerSaveAddress uses
            // for an address that is neither the start nor the end.
            return _databaseAccess.ExecuteDataSet("k2_ods_save_address",
                "OFF_Id", OFF_Id,
                "ADR_Id", ADR_Id,
                "ADR_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(ADR_DEL_Id),
                "ADR_ADT_Id", ADR_ADT_Id,
                "ADR_COU_Id", ADR_COU_Id,
                "ADR_GZO_Id", _databaseAccess.NullIfZeroOrEmpty(ADR_GZO_Id),
                "ADR_CUS_Id", _databaseAccess.NullIfZeroOrEmpty(ADR_CUS_Id),
                "ADR_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(ADR_HUB_Id),
                "ADR_CUS_Id_Lookup", ADR_CUS_Id_Lookup,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "ADR_APA_Id", _databaseAccess.NullIfZeroOrEmpty(ADR_APA_Id),
                "ADR_Order", ADR_Order,
                "ADR_AddrLine1", ADR_AddrLine1,
                "ADR_AddrLine2", ADR_AddrLine2,
                "ADR_AddrLine3", ADR_AddrLine3,
                "ADR_Company", ADR_Company,
                "ADR_Street", ADR_Street,
                "ADR_StreetNo", ADR_StreetNo,
                "ADR_ZipCode", ADR_ZipCode,
                "ADR_City", ADR_City,
                "ADR_State", ADR_State,
                "ADR_EntreCode", ADR_EntreCode,
                "ADR_Phone", ADR_Phone,
                "ADR_Fax", ADR_Fax,
                "ADR_EmailAddress", ADR_EmailAddress,
                "ADR_Info", ADR_Info,
                "ADR_Longitude", ADR_Longitude,
                "ADR_Latitude", ADR_Latitude,
                "ADR_CustomerVisible", ADR_CustomerVisible,
                "ADR_TimeMinutes", _databaseAccess.NullIfZeroOrEmpty(ADR_TimeMinutes),
                "ADR_CustomerTimeMinutes", _databaseAccess.NullIfZeroOrEmpty(ADR_CustomerTimeMinutes),
                "ADR_CalculatedTimeMinutes", _databaseAccess.NullIfZeroOrEmpty(ADR_CalculatedTimeMinutes),
                "ADR_CalculatedCustomerTimeMinutes", _databaseAccess.NullIfZeroOrEmpty(ADR_CalculatedCustomerTimeMinutes),
                "ADR_SharingFactor", ADR_SharingFactor,
                "ADR_ManualResourcePrice", ADR_ManualResourcePrice,
                "ADR_ManualEdit", ADR_ManualEdit,
                "ADR_ServiceTimeFirstStopSeconds", ADR_ServiceTimeFirstStopSeconds,
                "ADR_CalculatedServiceTimeFirstStopSeconds", ADR_CalculatedServiceTimeFirstStopSeconds,
                "ADR_ServiceTimeAdditionalStopSeconds", ADR_ServiceTimeAdditionalStopSeconds,
                "ADR_CalculatedServiceTimeAdditionalStopSeconds", ADR_CalculatedServiceTimeAdditionalStopSeconds);
        }

        #endregion

        #endregion K2_ODS

        #endregion public methods and public properties
    }
}
