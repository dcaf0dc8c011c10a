/*
 * Writes order-related records (shipments, notification requests and their selections, delivery
 * attachments and damage attachments) to the database through one stored procedure per record
 * type. Each procedure gets its arguments as alternating name/value pairs. The private Inner
 * methods take a model object and the caller's SqlTransaction, send its fields, and store the id
 * the procedure returns back on the object. Most of them also then mark the object as needing no
 * further save. The public methods for shipments, selections and attachments take the same values
 * as loose parameters, carry a MethodAccess requirement and run without a transaction. Because
 * both paths for a record type call the same procedure, a change to that procedure's parameters
 * has to be made in both argument lists.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using NodaTime;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Server.Orders
{
    /// <summary>
    /// This class handles the management of order-data. 
    /// </summary>
    public partial class OrderDataStructure : IOrderDataStructure
    {
        /// <summary>
        /// Saves one shipment through k2_ods_save_shipment as part of the caller's transaction.
        /// Nothing is committed or rolled back here: the work becomes permanent only when the
        /// caller commits the transaction. EDT_Id is not read from the shipment; the caller
        /// supplies it, and it is sent alongside the shipment's own fields. Unlike the public
        /// SaveShipment, this path also sends the two address index values, SHI_AddressIndexFrom
        /// and SHI_AddressIndexTo.
        /// </summary>
        private void InnerSaveShipment(Shipment shipment, int EDT_Id, SqlTransaction transaction)
        {
            // The (int) cast unboxes the scalar result. By C# rules it throws if the procedure
            // returns nothing or a value that is not a boxed int, and in that case SHI_Id is left
            // unchanged. Keys such as OFF_Id, SHI_Id, SHI_DEL_Id, SHI_STS_Id and SHI_STY_Id are
            // sent as they stand, while the optional references go through NullIfZeroOrEmpty. The
            // time-type enums are cast to int first, so the helper sees their numeric value.
            // Parameter names are the procedure's spelling: the property SHI_DistanceKM is sent as
            // "SHI_DistanceKm". Renaming a property therefore must not change the quoted name.
            shipment.SHI_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings() { Transaction = transaction }, "k2_ods_save_shipment",
                 "OFF_Id", shipment.OFF_Id,
                 "SHI_Id", shipment.SHI_Id,
                 "SHI_DEL_Id", shipment.SHI_DEL_Id,
                 "SHI_DEL_Id_Consignment", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_DEL_Id_Consignment),
                 "SHI_DEL_Id_StatisticsConsignment", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_DEL_Id_StatisticsConsignment),
                 "SHI_STS_Id", shipment.SHI_STS_Id,
                 "SHI_STY_Id", shipment.SHI_STY_Id,
                 "SHI_ADR_Id_From", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_ADR_Id_From),
                 "SHI_ADR_Id_To", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_ADR_Id_To),
                 "SHI_OFF_Id_Resource", shipment.SHI_OFF_Id_Resource,
                 "SHI_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_EMP_Id),
                 "SHI_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_VHC_Id),
                 "SHI_VHC_Id_Trailer", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_VHC_Id_Trailer),
                 "SHI_WSE_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_WSE_Id),
                 "SHI_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_SCO_Id),
                 "SHI_ROU_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_ROU_OFF_Id),
                 "SHI_ROU_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_ROU_Id),
                 "SHI_PST_Id_ResourcePricing", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_PST_Id_ResourcePricing),
                 "SHI_REG_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_REG_Id),
                 "SHI_TAX_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_TAX_Id),
                 "SHI_CUR_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_CUR_Id),
                 "SHI_TRA_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_TRA_Id),
                 "SHI_FBO_Id", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_FBO_Id),
                 "SHI_Locked", shipment.SHI_Locked,
                 "SHI_Trashed", shipment.SHI_Trashed,
                 "SHI_Problem", shipment.SHI_Problem,
                 "SHI_ValidOrder", shipment.SHI_ValidOrder,
                 "SHI_NotToBeCredited", shipment.SHI_NotToBeCredited,
                 "SHI_ShipmentChecked", shipment.SHI_ShipmentChecked,
                 "SHI_NoFuelExtra", shipment.SHI_NoFuelExtra,
                 "SHI_NoCurrencyExtra", shipment.SHI_NoCurrencyExtra,
                 "SHI_DoNotAutoConsign", shipment.SHI_DoNotAutoConsign,
                 "SHI_Order", shipment.SHI_Order,
                 "SHI_ShipmentTypeIndex", shipment.SHI_ShipmentTypeIndex,
                 "SHI_ManualPrice", shipment.SHI_ManualPrice,
                 "SHI_SharingFactor", shipment.SHI_SharingFactor,
                 "SHI_SharingFactorManualEdit", shipment.SHI_SharingFactorManualEdit,
                 "SHI_CustomerManualPrice", shipment.SHI_CustomerManualPrice,
                 "SHI_CancellationReduction", shipment.SHI_CancellationReduction,
                 "SHI_ShipmentDate", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_ShipmentDate),
                 "SHI_EarliestPickupDateTime", shipment.SHI_EarliestPickupDateTime,
                 "SHI_LatestPickupDateTime", shipment.SHI_LatestPickupDateTime,
                 "SHI_EarliestDeliveryDateTime", shipment.SHI_EarliestDeliveryDateTime,
                 "SHI_LatestDeliveryDateTime", shipment.SHI_LatestDeliveryDateTime,
                 "SHI_LogPickupTime", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_LogPickupTime),
                 "SHI_LogDeliveryTime", _databaseAccess.NullIfZeroOrEmpty(shipment.SHI_LogDeliveryTime),
                 "SHI_TTY_Id_EarliestPickupDate", _databaseAccess.NullIfZeroOrEmpty((int)shipment.SHI_TTY_Id_EarliestPickupDate),
                 "SHI_TTY_Id_LatestPickupDate", _databaseAccess.NullIfZeroOrEmpty((int)shipment.SHI_TTY_Id_LatestPickupDate),
                 "SHI_TTY_Id_EarliestDeliveryDate", _databaseAccess.NullIfZeroOrEmpty((int)shipment.SHI_TTY_Id_EarliestDeliveryDate),
                 "SHI_TTY_Id_LatestDeliveryDate", _databaseAccess.NullIfZeroOrEmpty((int)shipment.SHI_TTY_Id_LatestDeliveryDate),
                 "SHI_TTY_Id_EarliestPickupTime", _databaseAccess.NullIfZeroOrEmpty((int)shipment.SHI_TTY_Id_EarliestPickupTime),
                 "SHI_TTY_Id_LatestPickupTime", _databaseAccess.NullIfZeroOrEmpty((int)shipment.SHI_TTY_Id_LatestPickupTime),
                 "SHI_TTY_Id_EarliestDeliveryTime", _databaseAccess.NullIfZeroOrEmpty((int)shipment.SHI_TTY_Id_EarliestDeliveryTime),
                 "SHI_TTY_Id_LatestDeliveryTime", _databaseAccess.NullIfZeroOrEmpty((int)shipment.SHI_TTY_Id_LatestDeliveryTime),
                 "SHI_TimeMinutes", shipment.SHI_TimeMinutes,
                 "SHI_CustomerTimeMinutes", shipment.SHI_CustomerTimeMinutes,
                 "SHI_CalculatedTimeMinutes", shipment.SHI_CalculatedTimeMinutes,
                 "SHI_CalculatedCustomerTimeMinutes", shipment.SHI_CalculatedCustomerTimeMinutes,
                 "SHI_DrivingTimeMinutes", shipment.SHI_DrivingTimeMinutes,
                 "SHI_CalculatedDrivingTimeMinutes", shipment.SHI_CalculatedDrivingTimeMinutes,
                 "SHI_DistanceKm", shipment.SHI_DistanceKM,
                 "SHI_CalculatedDistanceKm", shipment.SHI_CalculatedDistanceKM,
                 "SHI_CustomerDistanceKm", shipment.SHI_CustomerDistanceKM,
                 "SHI_CalculatedCustomerDistanceKm", shipment.SHI_CalculatedCustomerDistanceKM,
                 "SHI_OdometerStart", shipment.SHI_OdometerStart,
                 "SHI_OdometerEnd", shipment.SHI_OdometerEnd,
                 "SHI_FuelUsageStart", shipment.SHI_FuelUsageStart,
                 "SHI_FuelUsageEnd", shipment.SHI_FuelUsageEnd,
                 "SHI_AreaWeight", shipment.SHI_AreaWeight,
                 "SHI_VolumeWeight", shipment.SHI_VolumeWeight,
                 "SHI_LoadMeterWeight", shipment.SHI_LoadMeterWeight,
                 "SHI_EmissionEstimate", shipment.SHI_EmissionEstimate,
                 "SHI_CalculatedEmissionEstimate", shipment.SHI_CalculatedEmissionEstimate,
                 "SHI_ExtraDimension1Weight", shipment.SHI_ExtraDimension1Weight,
                 "SHI_ExtraDimension2Weight", shipment.SHI_ExtraDimension2Weight,
                 "SHI_ExtraDimension3Weight", shipment.SHI_ExtraDimension3Weight,
                 "SHI_ExtraDimension4Weight", shipment.SHI_ExtraDimension4Weight,
                 "SHI_ExtraDimension5Weight", shipment.SHI_ExtraDimension5Weight,
                 "SHI_TripCost", shipment.SHI_TripCost,
                 "SHI_Income", shipment.SHI_Income,
                 "SHI_IndirectIncome", shipment.SHI_IndirectIncome,
                 "SHI_InternalIndirectIncome", shipment.SHI_InternalIndirectIncome,
                 "SHI_Cost", shipment.SHI_Cost,
                 "SHI_IndirectCost", shipment.SHI_IndirectCost,
                 "SHI_InternalIndirectCost", shipment.SHI_InternalIndirectCost,
                 "SHI_ResourceValue", shipment.SHI_ResourceValue,
                 "SHI_InternalIndirectResourceValue", shipment.SHI_InternalIndirectResourceValue,
                 "SHI_MainShipment", shipment.SHI_MainShipment,
                 "SHI_MainShipmentDeductionShare", shipment.SHI_MainShipmentDeductionShare,
                 "SHI_SubcontractorResource", shipment.SHI_SubcontractorResource,
                 "SHI_Info", shipment.SHI_Info,
                 "PriceChanged", shipment.PriceChanged,
                 "ResourceChanged", shipment.ResourceChanged,
                 "RouteChanged", shipment.RouteChanged,
                 "LockedChanged", shipment.LockedChanged,
                 "EDT_Id", EDT_Id,
                 "SHI_AddressIndexFrom", shipment.SHI_AddressIndexFrom,
                 "SHI_AddressIndexTo", shipment.SHI_AddressIndexTo
            );
            // Reached only after the procedure call succeeds. If ExecuteScalar throws, the
            // shipment keeps both its old id and its pending SaveAction, so a later retry still
            // sees it as unsaved. The reset follows the id assignment, so once it shows Nothing
            // the object already holds the stored id, for example 42 if the procedure returned 42.
            shipment.SaveAction = ModelBase.SaveActions.Nothing;
        }


        #region SaveShipment
        /// <summary>
        /// Callers need Update access on the orders access object to run this method. Every
        /// shipment field arrives as a separate positional parameter, so adding a column means
        /// adding it here, in the argument list below and in InnerSaveShipment. The four change
        /// flags arrive as priceChanged, resourceChanged, routeChanged and lockedChanged and are
        /// sent under the capitalised names the procedure expects. No address index values are
        /// passed on this path.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SHI_k2_Orders, ACL_AccessLevel.Update)]
        public DataSet SaveShipment(int OFF_Id, int SHI_Id, int SHI_DEL_Id, int SHI_DEL_Id_Consignment, int SHI_DEL_Id_StatisticsConsignment, int SHI_STS_Id, int SHI_STY_Id, int SHI_ADR_Id_From, int SHI_ADR_Id_To, int SHI_OFF_Id_Resource, int SHI_EMP_Id, int SHI_VHC_Id, int SHI_VHC_Id_Trailer, int SHI_WSE_Id, int SHI_SCO_Id, int SHI_ROU_OFF_Id, int SHI_ROU_Id, int SHI_PST_Id_ResourcePricing, int SHI_REG_Id, int SHI_TAX_Id, int SHI_CUR_Id, int SHI_TRA_Id, int SHI_FBO_Id, bool SHI_Locked, bool SHI_Trashed, bool SHI_Problem, bool SHI_ValidOrder, bool SHI_NotToBeCredited, bool SHI_ShipmentChecked, bool SHI_NoFuelExtra, bool SHI_NoCurrencyExtra, bool SHI_DoNotAutoConsign, int SHI_Order, int SHI_ShipmentTypeIndex, decimal? SHI_ManualPrice, decimal? SHI_SharingFactor, bool SHI_SharingFactorManualEdit, decimal? SHI_CustomerManualPrice, decimal? SHI_CancellationReduction, LocalDate? SHI_ShipmentDate, DateTime? SHI_EarliestPickupDateTime, DateTime? SHI_LatestPickupDateTime, DateTime? SHI_EarliestDeliveryDateTime, DateTime? SHI_LatestDeliveryDateTime, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, TTY_TimeType SHI_TTY_Id_EarliestPickupDate, TTY_TimeType SHI_TTY_Id_LatestPickupDate, TTY_TimeType SHI_TTY_Id_EarliestDeliveryDate, TTY_TimeType SHI_TTY_Id_LatestDeliveryDate, TTY_TimeType SHI_TTY_Id_EarliestPickupTime, TTY_TimeType SHI_TTY_Id_LatestPickupTime, TTY_TimeType SHI_TTY_Id_EarliestDeliveryTime, TTY_TimeType SHI_TTY_Id_LatestDeliveryTime, decimal? SHI_TimeMinutes, decimal? SHI_CustomerTimeMinutes, decimal? SHI_CalculatedTimeMinutes, decimal? SHI_CalculatedCustomerTimeMinutes, decimal? SHI_DrivingTimeMinutes, decimal? SHI_CalculatedDrivingTimeMinutes, decimal? SHI_DistanceKm, decimal? SHI_CalculatedDistanceKm, decimal? SHI_CustomerDistanceKM, decimal? SHI_CalculatedCustomerDistanceKM, decimal? SHI_OdometerStart, decimal? SHI_OdometerEnd, decimal? SHI_FuelUsageStart, decimal? SHI_FuelUsageEnd, decimal? SHI_AreaWeight, decimal? SHI_VolumeWeight, decimal? SHI_LoadMeterWeight, decimal? SHI_EmissionEstimate, decimal? SHI_CalculatedEmissionEstimate, decimal? SHI_ExtraDimension1Weight, decimal? SHI_ExtraDimension2Weight, decimal? SHI_ExtraDimension3Weight, decimal? SHI_ExtraDimension4Weight, decimal? SHI_ExtraDimension5Weight, decimal? SHI_TripCost, decimal SHI_Income, decimal SHI_IndirectIncome, decimal SHI_InternalIndirectIncome, decimal SHI_Cost, decimal SHI_IndirectCost, decimal SHI_InternalIndirectCost, decimal SHI_ResourceValue, decimal SHI_InternalIndirectResourceValue, bool SHI_MainShipment, decimal? SHI_MainShipmentDeductionShare, string SHI_SubcontractorResource, bool priceChanged, bool resourceChanged, bool routeChanged, bool lockedChanged, int EDT_Id, string SHI_Info)
        {
            // No ExecuteSettings is given, so this call carries no transaction of the caller's and
            // is not grouped with other saves. Whatever the procedure returns comes back as a
            // DataSet instead of a single scalar, and no model object is updated here. The order
            // of the name/value pairs mirrors InnerSaveShipment apart from SHI_Info and the
            // missing address indexes. A parameter added to the procedure must be added to both
            // lists.
            return _databaseAccess.ExecuteDataSet("k2_ods_save_shipment",
                "OFF_Id", OFF_Id,
                "SHI_Id", SHI_Id,
                "SHI_DEL_Id", SHI_DEL_Id,
                "SHI_DEL_Id_Consignment", _databaseAccess.NullIfZeroOrEmpty(SHI_DEL_Id_Consignment),
                "SHI_DEL_Id_StatisticsConsignment", _databaseAccess.NullIfZeroOrEmpty(SHI_DEL_Id_StatisticsConsignment),
                "SHI_STS_Id", SHI_STS_Id,
                "SHI_STY_Id", SHI_STY_Id,
                "SHI_ADR_Id_From", _databaseAccess.NullIfZeroOrEmpty(SHI_ADR_Id_From),
                "SHI_ADR_Id_To", _databaseAccess.NullIfZeroOrEmpty(SHI_ADR_Id_To),
                "SHI_OFF_Id_Resource", SHI_OFF_Id_Resource,
                "SHI_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_EMP_Id),
                "SHI_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_VHC_Id),
                "SHI_VHC_Id_Trailer", _databaseAccess.NullIfZeroOrEmpty(SHI_VHC_Id_Trailer),
                "SHI_WSE_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_WSE_Id),
                "SHI_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_SCO_Id),
                "SHI_ROU_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_ROU_OFF_Id),
                "SHI_ROU_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_ROU_Id),
                "SHI_PST_Id_ResourcePricing", _databaseAccess.NullIfZeroOrEmpty(SHI_PST_Id_ResourcePricing),
                "SHI_REG_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_REG_Id),
                "SHI_TAX_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_TAX_Id),
                "SHI_CUR_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_CUR_Id),
                "SHI_TRA_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_TRA_Id),
                "SHI_FBO_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_FBO_Id),
                "SHI_Locked", SHI_Locked,
                "SHI_Trashed", SHI_Trashed,
                "SHI_Problem", SHI_Problem,
                "SHI_ValidOrder", SHI_ValidOrder,
                "SHI_NotToBeCredited", SHI_NotToBeCredited,
                "SHI_ShipmentChecked", SHI_ShipmentChecked,
                "SHI_NoFuelExtra", SHI_NoFuelExtra,
                "SHI_NoCurrencyExtra", SHI_NoCurrencyExtra,
                "SHI_DoNotAutoConsign", SHI_DoNotAutoConsign,
                "SHI_Order", SHI_Order,
                "SHI_ShipmentTypeIndex", SHI_ShipmentTypeIndex,
                "SHI_ManualPrice", SHI_ManualPrice,
                "SHI_SharingFactor", SHI_SharingFactor,
                "SHI_SharingFactorManualEdit", SHI_SharingFactorManualEdit,
                "SHI_CustomerManualPrice", SHI_CustomerManualPrice,
                "SHI_CancellationReduction", SHI_CancellationReduction,
                "SHI_ShipmentDate", _databaseAccess.NullIfZeroOrEmpty(SHI_ShipmentDate),
                "SHI_EarliestPickupDateTime", SHI_EarliestPickupDateTime,
                "SHI_LatestPickupDateTime", SHI_LatestPickupDateTime,
                "SHI_EarliestDeliveryDateTime", SHI_EarliestDeliveryDateTime,
                "SHI_LatestDeliveryDateTime", SHI_LatestDeliveryDateTime,
                "SHI_LogPickupTime", _databaseAccess.NullIfZeroOrEmpty(SHI_LogPickupTime),
                "SHI_LogDeliveryTime", _databaseAccess.NullIfZeroOrEmpty(SHI_LogDeliveryTime),
                "SHI_TTY_Id_EarliestPickupDate", _databaseAccess.NullIfZeroOrEmpty((int)SHI_TTY_Id_EarliestPickupDate),
                "SHI_TTY_Id_LatestPickupDate", _databaseAccess.NullIfZeroOrEmpty((int)SHI_TTY_Id_LatestPickupDate),
                "SHI_TTY_Id_EarliestDeliveryDate", _databaseAccess.NullIfZeroOrEmpty((int)SHI_TTY_Id_EarliestDeliveryDate),
                "SHI_TTY_Id_LatestDeliveryDate", _databaseAccess.NullIfZeroOrEmpty((int)SHI_TTY_Id_LatestDeliveryDate),
                "SHI_TTY_Id_EarliestPickupTime", _databaseAccess.NullIfZeroOrEmpty((int)SHI_TTY_Id_EarliestPickupTime),
                "SHI_TTY_Id_LatestPickupTime", _databaseAccess.NullIfZeroOrEmpty((int)SHI_TTY_Id_LatestPickupTime),
                "SHI_TTY_Id_EarliestDeliveryTime", _databaseAccess.NullIfZeroOrEmpty((int)SHI_TTY_Id_EarliestDeliveryTime),
                "SHI_TTY_Id_LatestDeliveryTime", _databaseAccess.NullIfZeroOrEmpty((int)SHI_TTY_Id_LatestDeliveryTime),
                "SHI_TimeMinutes", SHI_TimeMinutes,
                "SHI_CustomerTimeMinutes", SHI_CustomerTimeMinutes,
                "SHI_CalculatedTimeMinutes", SHI_CalculatedTimeMinutes,
                "SHI_CalculatedCustomerTimeMinutes", SHI_CalculatedCustomerTimeMinutes,
                "SHI_DrivingTimeMinutes", SHI_DrivingTimeMinutes,
                "SHI_CalculatedDrivingTimeMinutes", SHI_CalculatedDrivingTimeMinutes,
                "SHI_DistanceKm", SHI_DistanceKm,
                "SHI_CalculatedDistanceKm", SHI_CalculatedDistanceKm,
                "SHI_CustomerDistanceKm", SHI_CustomerDistanceKM,
                "SHI_CalculatedCustomerDistanceKm", SHI_CalculatedCustomerDistanceKM,
                "SHI_OdometerStart", SHI_OdometerStart,
                "SHI_OdometerEnd", SHI_OdometerEnd,
                "SHI_FuelUsageStart", SHI_FuelUsageStart,
                "SHI_FuelUsageEnd", SHI_FuelUsageEnd,
                "SHI_AreaWeight", SHI_AreaWeight,
                "SHI_VolumeWeight", SHI_VolumeWeight,
                "SHI_LoadMeterWeight", SHI_LoadMeterWeight,
                "SHI_EmissionEstimate", SHI_EmissionEstimate,
                "SHI_CalculatedEmissionEstimate", SHI_CalculatedEmissionEstimate,
                "SHI_ExtraDimension1Weight", SHI_ExtraDimension1Weight,
                "SHI_ExtraDimension2Weight", SHI_ExtraDimension2Weight,
                "SHI_ExtraDimension3Weight", SHI_ExtraDimension3Weight,
                "SHI_ExtraDimension4Weight", SHI_ExtraDimension4Weight,
                "SHI_ExtraDimension5Weight", SHI_ExtraDimension5Weight,
                "SHI_TripCost", SHI_TripCost,
                "SHI_Income", SHI_Income,
                "SHI_IndirectIncome", SHI_IndirectIncome,
                "SHI_InternalIndirectIncome", SHI_InternalIndirectIncome,
                "SHI_Cost", SHI_Cost,
                "SHI_IndirectCost", SHI_IndirectCost,
                "SHI_InternalIndirectCost", SHI_InternalIndirectCost,
                "SHI_ResourceValue", SHI_ResourceValue,
                "SHI_InternalIndirectResourceValue", SHI_InternalIndirectResourceValue,
                "SHI_MainShipment", SHI_MainShipment,
                "SHI_MainShipmentDeductionShare", SHI_MainShipmentDeductionShare,
                "SHI_SubcontractorResource", SHI_SubcontractorResource,
                "SHI_Info", SHI_Info,
                "PriceChanged", priceChanged,
                "ResourceChanged", resourceChanged,
                "RouteChanged", routeChanged,
                "LockedChanged", lockedChanged,
                "EDT_Id", EDT_Id
            );
        }
        #endregion SaveShipment

        /// <summary>
        /// Saves one notification request through k2_ods_save_notification_request within the
        /// caller's transaction. It follows the same pattern as the other inner saves: send the
        /// fields, take the returned id, then mark the object as saved. Selections refer to a
        /// request through NRS_NOR_Id, so a request's id is set here before any selection pointing
        /// at it can be sent with that id.
        /// </summary>
        private void InnerSaveNotificationRequest(NotificationRequest notificationRequest, SqlTransaction transaction)
        {
            // NOR_DEL_Id, NOR_NOT_Id, NOR_NOE_Id and NOR_NOG_Id are sent unchanged. NOR_NOP_Id,
            // NOR_MET_Id and the three report ids go through NullIfZeroOrEmpty. The plain address
            // and the manual address are sent as two separate values, and this method does not
            // combine or choose between them. As with shipments, the (int) cast throws if the
            // procedure returns no integer, leaving NOR_Id as it was.
            notificationRequest.NOR_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings() { Transaction = transaction }, "k2_ods_save_notification_request",
                "OFF_Id", notificationRequest.OFF_Id,
                "NOR_Id", notificationRequest.NOR_Id,
                "NOR_DEL_Id", notificationRequest.NOR_DEL_Id,
                "NOR_NOT_Id", notificationRequest.NOR_NOT_Id,
                "NOR_NOP_Id", _databaseAccess.NullIfZeroOrEmpty(notificationRequest.NOR_NOP_Id),
                "NOR_MET_Id", _databaseAccess.NullIfZeroOrEmpty(notificationRequest.NOR_MET_Id),
                "NOR_NOE_Id", notificationRequest.NOR_NOE_Id,
                "NOR_NOG_Id", notificationRequest.NOR_NOG_Id,
                "NOR_REP_Id", _databaseAccess.NullIfZeroOrEmpty(notificationRequest.NOR_REP_Id),
                "NOR_REP_Id_FreightBill", _databaseAccess.NullIfZeroOrEmpty(notificationRequest.NOR_REP_Id_FreightBill),
                "NOR_REP_Id_PackageLabel", _databaseAccess.NullIfZeroOrEmpty(notificationRequest.NOR_REP_Id_PackageLabel),
                "NOR_Address", notificationRequest.NOR_Address,
                "NOR_ManualAddress", notificationRequest.NOR_ManualAddress,
                "NOR_IsAutoCustomerQueryNotification", notificationRequest.NOR_IsAutoCustomerQueryNotification,
                "NOR_AttachFreightBill", notificationRequest.NOR_AttachFreightBill,
                "NOR_AttachPackageLabels", notificationRequest.NOR_AttachPackageLabels,
                "NOR_CopiedFromConsolidationChild", notificationRequest.NOR_CopiedFromConsolidationChild
            );
            // Marks the request as saved only after its id has been stored. If the call fails, the
            // request keeps its pending SaveAction and its old NOR_Id.
            notificationRequest.SaveAction = ModelBase.SaveActions.Nothing;
        }

        /// <summary>
        /// Saves one notification request selection through
        /// k2_ods_save_notification_request_selection within the caller's transaction. NRS_NOR_Id
        /// is sent without the null conversion, so it has to carry the owning request's id at the
        /// time of the call. The four optional references (NRS_DAT_Id, NRS_POT_Id, NRS_STS_Id and
        /// NRS_QUS_Id) are each passed through NullIfZeroOrEmpty.
        /// </summary>
        private void InnerSaveNotificationRequestSelection(NotificationRequestSelection notificationRequestSelection, SqlTransaction transaction)
        {
            // The returned scalar is unboxed straight to int and becomes the selection's NRS_Id.
            // For example, a returned 17 leaves NRS_Id at 17. A null or non-int result throws
            // before the assignment, so NRS_Id keeps its previous value.
            notificationRequestSelection.NRS_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings() { Transaction = transaction }, "k2_ods_save_notification_request_selection",
                 "OFF_Id", notificationRequestSelection.OFF_Id,
                 "NRS_Id", notificationRequestSelection.NRS_Id,
                 "NRS_NOR_Id", notificationRequestSelection.NRS_NOR_Id,
                 "NRS_DAT_Id", _databaseAccess.NullIfZeroOrEmpty(notificationRequestSelection.NRS_DAT_Id),
                 "NRS_POT_Id", _databaseAccess.NullIfZeroOrEmpty(notificationRequestSelection.NRS_POT_Id),
                 "NRS_STS_Id", _databaseAccess.NullIfZeroOrEmpty(notificationRequestSelection.NRS_STS_Id),
                 "NRS_QUS_Id", _databaseAccess.NullIfZeroOrEmpty(notificationRequestSelection.NRS_QUS_Id)
            );
            // Marks the selection as saved only once the procedure has returned and the id is
            // stored. If the call fails, this line is skipped and the selection stays pending.
            notificationRequestSelection.SaveAction = ModelBase.SaveActions.Nothing;
        }

        #region SaveNotificationRequestSelection
        /// <summary>
        /// Callers need the same Update access on orders as the other public saves. This is the
        /// transaction-free counterpart of InnerSaveNotificationRequestSelection and sends the same
        /// seven arguments in the same order. It takes plain ints rather than a model object, so
        /// nothing is written back to any object.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SHI_k2_Orders, ACL_AccessLevel.Update)]
        public DataSet SaveNotificationRequestSelection(int OFF_Id, int NRS_Id, int NRS_NOR_Id, int NRS_DAT_Id, int NRS_POT_Id, int NRS_STS_Id, int NRS_QUS_Id)
        {
            // Runs the same procedure as the inner method but without a transaction and returns
            // its result set as a DataSet. The optional references are converted with
            // NullIfZeroOrEmpty exactly as in the inner path, so both paths send the same values
            // for the same input.
            return _databaseAccess.ExecuteDataSet("k2_ods_save_notification_request_selection",
                "OFF_Id", OFF_Id,
                "NRS_Id", NRS_Id,
                "NRS_NOR_Id", NRS_NOR_Id,
                "NRS_DAT_Id", _databaseAccess.NullIfZeroOrEmpty(NRS_DAT_Id),
                "NRS_POT_Id", _databaseAccess.NullIfZeroOrEmpty(NRS_POT_Id),
                "NRS_STS_Id", _databaseAccess.NullIfZeroOrEmpty(NRS_STS_Id),
                "NRS_QUS_Id", _databaseAccess.NullIfZeroOrEmpty(NRS_QUS_Id)
            );
        }
        #endregion SaveNotificationRequestSelection

        /// <summary>
        /// Saves one delivery attachment through k2_ods_save_attachment within the caller's
        /// transaction and stores the returned id in DEA_Id. That id is the value a damage
        /// attachment refers to through DAA_DEA_Id. The original file name is sent together with
        /// the attachment fields in the same call.
        /// </summary>
        private void InnerSaveAttachment(DeliveryAttachment attachment, SqlTransaction transaction)
        {
            // DEA_DEL_Id, DEA_FSF_Id and DEA_FFT_Id all go through NullIfZeroOrEmpty here. The
            // text data parameter name carries an extra "=Text" part after the name, and it is
            // handed to the database access helper as written. The (int) cast throws on a null or
            // non-int result, in which case DEA_Id is not overwritten.
            attachment.DEA_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings() { Transaction = transaction }, "k2_ods_save_attachment",
                "OFF_Id", attachment.OFF_Id,
                "DEA_Id", attachment.DEA_Id,
                "DEA_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(attachment.DEA_DEL_Id),
                "DEA_FSF_Id", _databaseAccess.NullIfZeroOrEmpty(attachment.DEA_FSF_Id),
                "DEA_FFT_Id", _databaseAccess.NullIfZeroOrEmpty(attachment.DEA_FFT_Id),
                "DEA_Comment", attachment.DEA_Comment,
                "DEA_TextData=Text", attachment.DEA_TextData,
                "DEA_NoExport", attachment.DEA_NoExport,
                "DEA_ShowOnWeb", attachment.DEA_ShowOnWeb,
                "DEA_IncludeWithInvoice", attachment.DEA_IncludeWithInvoice,
                "DEA_OrderId", attachment.DEA_OrderId,
                "DEA_FreightBill", attachment.DEA_FreightBill,
                "DEA_ExternalId", attachment.DEA_ExternalId,
                "DEA_PackageId", attachment.DEA_PackageId,
                "FSF_OriginalFileName", attachment.FSF_OriginalFileName
            );
        }

        #region SaveAttachment
        /// <summary>
        /// Callers need Update access on orders. This public save takes the attachment as loose
        /// values and returns the stored id as an int rather than a DataSet. Unlike
        /// InnerSaveAttachment, it sends DEA_FSF_Id and DEA_FFT_Id unchanged, so a 0 reaches the
        /// procedure as 0. DEA_ShowOnWeb and DEA_IncludeWithInvoice are nullable and passed through
        /// as they are.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SHI_k2_Orders, ACL_AccessLevel.Update)]
        public int SaveAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int DEA_FFT_Id, string DEA_Comment, string DEA_TextData, bool DEA_NoExport, bool? DEA_ShowOnWeb, bool? DEA_IncludeWithInvoice, string DEA_OrderId, string DEA_FreightBill, string DEA_ExternalId, string DEA_PackageId, string FSF_OriginalFileName)
        {
            // The raw scalar goes through Util.CheckForNullInteger instead of the direct (int)
            // cast the inner methods use. Turning a missing or null result into an int is
            // therefore left to that helper. No ExecuteSettings is given, so the call runs outside
            // any caller transaction.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_save_attachment",
                "OFF_Id", OFF_Id,
                "DEA_Id", DEA_Id,
                "DEA_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEA_DEL_Id),
                "DEA_FSF_Id", DEA_FSF_Id,
                "DEA_FFT_Id", DEA_FFT_Id,
                "DEA_Comment", DEA_Comment,
                "DEA_TextData=Text", DEA_TextData,
                "DEA_NoExport", DEA_NoExport,
                "DEA_ShowOnWeb", DEA_ShowOnWeb,
                "DEA_IncludeWithInvoice", DEA_IncludeWithInvoice,
                "DEA_OrderId", DEA_OrderId,
                "DEA_FreightBill", DEA_FreightBill,
                "DEA_ExternalId", DEA_ExternalId,
                "DEA_PackageId", DEA_PackageId,
                "FSF_OriginalFileName", FSF_OriginalFileName
            ));
        }
        #endregion SaveAttachment

        /// <summary>
        /// Saves the link between a damage record and a delivery attachment through
        /// k2_ods_save_damage_attachment within the caller's transaction. DAA_DEA_Id is sent
        /// without the null conversion, so it has to hold the attachment's stored id when this
        /// runs. That is the DEA_Id that InnerSaveAttachment writes back after saving.
        /// </summary>
        private void InnerSaveDamageAttachment(DamageAttachment damageAttachment, SqlTransaction transaction)
        {
            // Unlike the other inner saves, this one passes its own id, DAA_Id, through
            // NullIfZeroOrEmpty, while DAA_DAM_Id and DAA_DEA_Id go through unchanged. The
            // returned scalar is unboxed to int, and it throws if the procedure returns nothing,
            // leaving DAA_Id as it was.
            damageAttachment.DAA_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings() { Transaction = transaction }, "k2_ods_save_damage_attachment",
                "OFF_Id", damageAttachment.OFF_Id,
                "DAA_Id", _databaseAccess.NullIfZeroOrEmpty(damageAttachment.DAA_Id),
                "DAA_DAM_Id", damageAttachment.DAA_DAM_Id,
                "DAA_DEA_Id", damageAttachment.DAA_DEA_Id
            );
            // Marks the damage attachment as saved after its id has been stored. If the procedure
            // call throws, this line is skipped and the object keeps its pending SaveAction for a
            // later attempt.
            damageAttachment.SaveAction = ModelBase.SaveActions.Nothing;
        }
    }
}
