/*
 * Writes order sub-records to the database: freight bill and package scans, weight corrections,
 * packages, proofs of delivery, dangerous goods, container items, query replies, delivery queries,
 * locks, address deletions and shipment emission values. Each method maps its arguments, one by
 * one, to named parameters of a single stored procedure run through the shared _databaseAccess
 * field. The public methods carry MethodAccess attributes and make a standalone call, returning
 * the procedure's DataSet, scalar or nothing. The private Inner methods run inside a
 * SqlTransaction supplied by the caller. They write the returned key back into the model object
 * and reset its SaveAction.
 */
namespace Cyritia.Main.Server.Orders;

using System.Data;
using Cyritia.Main.Model.Order;
using static Cyritia.Main.Utility.Util;
using NodaTime;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using Microsoft.Data.SqlClient;

public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
{
    /// <summary>
    /// Records one freight bill scan through k2_ods_save_freightbill_scan and returns whatever
    /// DataSet that procedure produces. There is no transaction, so the call stands on its own.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public DataSet SaveFreightBillScan(int OFF_Id, int FBS_Id, int FBS_HUB_Id, int FBS_USR_Id, int FBS_OFF_Id_Resource, int FBS_EMP_Id, int FBS_VHC_Id,
        int FBS_SCO_Id, DateTime FBS_ScanTime, DateTime? FBS_UndoScanTime, int UFS_Id, int PSY_Id, decimal? FBS_Latitude, decimal? FBS_Longitude,
        string FBS_Comment)
    {
        // Only FBS_HUB_Id and UFS_Id are routed through NullIfZeroOrEmpty. Every other id, the
        // timestamps, the nullable coordinates and the comment go to the procedure exactly as
        // passed. A zero in those other ids is therefore sent as zero.
        return _databaseAccess.ExecuteDataSet("k2_ods_save_freightbill_scan",
            "OFF_Id", OFF_Id,
            "FBS_Id", FBS_Id,
            "FBS_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(FBS_HUB_Id),
            "FBS_USR_Id", FBS_USR_Id,
            "FBS_OFF_Id_Resource", FBS_OFF_Id_Resource,
            "FBS_EMP_Id", FBS_EMP_Id,
            "FBS_VHC_Id", FBS_VHC_Id,
            "FBS_SCO_Id", FBS_SCO_Id,
            "FBS_ScanTime", FBS_ScanTime,
            "FBS_UndoScanTime", FBS_UndoScanTime,
            "UFS_Id", _databaseAccess.NullIfZeroOrEmpty(UFS_Id),
            "PSY_Id", PSY_Id,
            "FBS_Latitude", FBS_Latitude,
            "FBS_Longitude", FBS_Longitude,
            "FBS_Comment", FBS_Comment);
    }

    /// <summary>
    /// Stores one package weight correction and returns the procedure's scalar result as an int.
    /// That result is produced by CheckForNullInteger.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public int SavePackageWeightCorrection(int OFF_Id, PackageWeightCorrection mod)
    {
        // Every procedure parameter is read from mod, OFF_Id included. The correction carries the
        // original package measures, the original order-level totals and the old and new price and
        // pricing weight side by side. A new field in PackageWeightCorrection must be added here
        // by name as well.
        return CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_save_package_weight_correction",
            "OFF_Id", mod.OFF_Id,
            "PWC_Id", mod.PWC_Id,
            "PWC_PAC_Id", mod.PWC_PAC_Id,
            "PWC_USR_Id", mod.PWC_USR_Id,
            "PWC_Weight", mod.PWC_Weight,
            "PWC_Volume", mod.PWC_Volume,
            "PWC_LoadMeter", mod.PWC_LoadMeter,
            "PWC_Area", mod.PWC_Area,
            "PWC_Height", mod.PWC_Height,
            "PWC_Width", mod.PWC_Width,
            "PWC_Depth", mod.PWC_Depth,
            "PWC_OriginalPackageWeight", mod.PWC_OriginalPackageWeight,
            "PWC_OriginalPackageVolume", mod.PWC_OriginalPackageVolume,
            "PWC_OriginalPackageLoadMeter", mod.PWC_OriginalPackageLoadMeter,
            "PWC_OriginalPackageArea", mod.PWC_OriginalPackageArea,
            "PWC_OriginalPackageHeight", mod.PWC_OriginalPackageHeight,
            "PWC_OriginalPackageWidth", mod.PWC_OriginalPackageWidth,
            "PWC_OriginalPackageDepth", mod.PWC_OriginalPackageDepth,
            "PWC_OriginalOrderCalculatedWeight", mod.PWC_OriginalOrderCalculatedWeight,
            "PWC_OriginalOrderCalculatedVolume", mod.PWC_OriginalOrderCalculatedVolume,
            "PWC_OriginalOrderCalculatedLoadMeter", mod.PWC_OriginalOrderCalculatedLoadMeter,
            "PWC_OriginalOrderCalculatedArea", mod.PWC_OriginalOrderCalculatedArea,
            "PWC_OriginalOrderPricingWeight", mod.PWC_OriginalOrderPricingWeight,
            "PWC_OriginalOrderPrice", mod.PWC_OriginalOrderPrice,
            "PWC_NewOrderPrice", mod.PWC_NewOrderPrice,
            "PWC_NewOrderPricingWeight", mod.PWC_NewOrderPricingWeight));
    }

    /// <summary>
    /// Records one package scan through k2_ods_save_package_scan outside any transaction and
    /// returns the procedure's DataSet.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public DataSet SavePackageScan(int OFF_Id, int PSC_Id, int PSC_PAC_Id, int PSC_HUB_Id, int PSC_USR_Id,
        int PSC_OFF_Id_Resource, int PSC_EMP_Id, int PSC_VHC_Id, int PSC_SCO_Id, int PSC_PSY_Id, DateTime PSC_ScanTime, DateTime? PSC_UndoScanTime,
        string PSC_Comment, int PSC_BatchId, int UPS_Id, int PSY_Id, decimal? Latitude, decimal? Longitude)
    {

        // The Latitude and Longitude arguments are sent under the names PSC_Latitude and
        // PSC_Longitude. Only PSC_HUB_Id and UPS_Id pass through NullIfZeroOrEmpty.
        return _databaseAccess.ExecuteDataSet("k2_ods_save_package_scan",
            "OFF_Id", OFF_Id,
            "PSC_Id", PSC_Id,
            "PSC_PAC_Id", PSC_PAC_Id,
            "PSC_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(PSC_HUB_Id),
            "PSC_USR_Id", PSC_USR_Id,
            "PSC_OFF_Id_Resource", PSC_OFF_Id_Resource,
            "PSC_EMP_Id", PSC_EMP_Id,
            "PSC_VHC_Id", PSC_VHC_Id,
            "PSC_SCO_Id", PSC_SCO_Id,
            "PSC_ScanTime", PSC_ScanTime,
            "PSC_UndoScanTime", PSC_UndoScanTime,
            "PSC_Comment", PSC_Comment,
            "PSC_BatchId", PSC_BatchId,
            "UPS_Id", _databaseAccess.NullIfZeroOrEmpty(UPS_Id),
            "PSY_Id", PSY_Id,
            "PSC_Latitude", Latitude,
            "PSC_Longitude", Longitude);
    }

    /// <summary>
    /// Saves a proof of delivery inside the caller's transaction. The user id and the lookup
    /// address id come from the arguments rather than from the ProofOfDelivery object.
    /// </summary>
    private void InnerSaveProofOfDelivery(ProofOfDelivery proofOfDelivery, int USR_Id, int ADR_Id_Lookup, SqlTransaction transaction)
    {

        // The scalar result is unboxed straight to int and stored as POD_Id, so the caller sees
        // the key the procedure returns. A null or non-int result makes the cast throw before
        // POD_Id or SaveAction change. Optional ids go through NullIfZeroOrEmpty, text through
        // CheckForNullString and coordinates through CheckForNullableDecimal.
        proofOfDelivery.POD_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_pod",
            "OFF_Id", proofOfDelivery.OFF_Id,
            "POD_Id", proofOfDelivery.POD_Id,
            "POD_POD_Id_Combination", _databaseAccess.NullIfZeroOrEmpty(proofOfDelivery.POD_POD_Id_Combination),
            "POD_POT_Id", proofOfDelivery.POD_POT_Id,
            "POD_POT_Id_Sub", _databaseAccess.NullIfZeroOrEmpty(proofOfDelivery.POD_POT_Id_Sub),
            "POD_DEL_Id", proofOfDelivery.POD_DEL_Id,
            "POD_SHI_Id", _databaseAccess.NullIfZeroOrEmpty(proofOfDelivery.POD_SHI_Id),
            "POD_SCO_OFF_Id", proofOfDelivery.POD_SCO_OFF_Id,
            "POD_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(proofOfDelivery.POD_SCO_Id),
            "POD_EMP_OFF_Id", proofOfDelivery.POD_EMP_OFF_Id,
            "POD_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(proofOfDelivery.POD_EMP_Id),
            "POD_ADR_Id_Lookup", ADR_Id_Lookup,
            "POD_POO_Id", _databaseAccess.NullIfZeroOrEmpty(proofOfDelivery.POD_POO_Id),
            "POD_USR_Id", _databaseAccess.NullIfZeroOrEmpty(USR_Id),
            "POD_DateTime", proofOfDelivery.POD_DateTime,
            "POD_PackageCount", proofOfDelivery.POD_PackageCount,
            "POD_Name", CheckForNullString(proofOfDelivery.POD_Name),
            "POD_Descr", CheckForNullString(proofOfDelivery.POD_Descr),
            "POD_Comment", CheckForNullString(proofOfDelivery.POD_Comment),
            "POD_Signature", CheckForNullString(proofOfDelivery.POD_Signature),
            "POD_Latitude", CheckForNullableDecimal(proofOfDelivery.POD_Latitude),
            "POD_Longitude", CheckForNullableDecimal(proofOfDelivery.POD_Longitude));

        // This reset is reached only after the procedure call has returned and the id has been
        // assigned. An object whose save threw therefore keeps its pending SaveAction.
        proofOfDelivery.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// Public, non-transactional counterpart of InnerSaveProofOfDelivery that calls the same
    /// k2_ods_save_pod procedure. It takes every field as a separate argument and returns the
    /// procedure's DataSet instead of an id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public DataSet SaveProofOfDelivery(int OFF_Id, int POD_Id, int POD_POD_Id_Combination, int POD_POT_Id, int POD_POT_Id_Sub,
        int POD_DEL_Id, int POD_SHI_Id, int POD_SCO_OFF_Id, int POD_SCO_Id, int POD_EMP_OFF_Id, int POD_EMP_Id, int POD_ADR_Id_Lookup,
        int POD_POO_Id, int POD_USR_Id, DateTime POD_DateTime, int? POD_PackageCount, string POD_Name, string POD_Descr, string POD_Comment,
        string POD_Signature, decimal POD_Latitude, decimal POD_Longitude)
    {

        // NumberOfRetriesOnTimeout is set to 3 here, unlike any other call in this part. Only
        // POD_POO_Id and POD_USR_Id go through NullIfZeroOrEmpty. The other ids, including the
        // combination, sub-type, shipment, staff and employee ids that the inner saver normalizes,
        // are sent as passed. The non-nullable coordinates are widened to decimal? for
        // CheckForNullableDecimal.
        return _databaseAccess.ExecuteDataSet(new ExecuteSettings { NumberOfRetriesOnTimeout = 3 }, "k2_ods_save_pod",
            "OFF_Id", OFF_Id,
            "POD_Id", POD_Id,
            "POD_POD_Id_Combination", POD_POD_Id_Combination,
            "POD_POT_Id", POD_POT_Id,
            "POD_POT_Id_Sub", POD_POT_Id_Sub,
            "POD_DEL_Id", POD_DEL_Id,
            "POD_SHI_Id", POD_SHI_Id,
            "POD_SCO_OFF_Id", POD_SCO_OFF_Id,
            "POD_SCO_Id", POD_SCO_Id,
            "POD_EMP_OFF_Id", POD_EMP_OFF_Id,
            "POD_EMP_Id", POD_EMP_Id,
            "POD_ADR_Id_Lookup", POD_ADR_Id_Lookup,
            "POD_POO_Id", _databaseAccess.NullIfZeroOrEmpty(POD_POO_Id),
            "POD_USR_Id", _databaseAccess.NullIfZeroOrEmpty(POD_USR_Id),
            "POD_DateTime", POD_DateTime,
            "POD_PackageCount", POD_PackageCount,
            "POD_Name", CheckForNullString(POD_Name),
            "POD_Descr", CheckForNullString(POD_Descr),
            "POD_Comment", CheckForNullString(POD_Comment),
            "POD_Signature", CheckForNullString(POD_Signature),
            "POD_Latitude", CheckForNullableDecimal(POD_Latitude),
            "POD_Longitude", CheckForNullableDecimal(POD_Longitude));
    }

    /// <summary>
    /// Saves one dangerous goods line inside the caller's transaction and writes the returned key
    /// into DGO_Id.
    /// </summary>
    private void InnerSaveDangerousGoods(DangerousGoods dangerousGoods, SqlTransaction transaction)
    {

        // No field here is normalized: every value, ids included, reaches
        // k2_ods_save_dangerous_goods as it stands on the object. The int cast throws if the
        // procedure returns null or a non-int.
        dangerousGoods.DGO_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_dangerous_goods",
            "OFF_Id", dangerousGoods.OFF_Id,
            "DGO_Id", dangerousGoods.DGO_Id,
            "DGO_DEL_Id", dangerousGoods.DGO_DEL_Id,
            "DGO_UnNumber", dangerousGoods.DGO_UnNumber,
            "DGO_ProperShippingName", dangerousGoods.DGO_ProperShippingName,
            "DGO_AlternativeProperShippingName", dangerousGoods.DGO_AlternativeProperShippingName,
            "DGO_Class", dangerousGoods.DGO_Class,
            "DGO_SubRiskClass", dangerousGoods.DGO_SubRiskClass,
            "DGO_PackingGroup", dangerousGoods.DGO_PackingGroup,
            "DGO_RadionuclideSymbol", dangerousGoods.DGO_RadionuclideSymbol,
            "DGO_TransportIndex", dangerousGoods.DGO_TransportIndex,
            "DGO_RadioactiveClass", dangerousGoods.DGO_RadioactiveClass,
            "DGO_Unit", dangerousGoods.DGO_Unit,
            "DGO_BqUnit", dangerousGoods.DGO_BqUnit,
            "DGO_TunnelRestriction", dangerousGoods.DGO_TunnelRestriction,
            "DGO_Amount", dangerousGoods.DGO_Amount,
            "DGO_BqAmount", dangerousGoods.DGO_BqAmount,
            "DGO_LQ", dangerousGoods.DGO_LQ,
            "DGO_EQ", dangerousGoods.DGO_EQ,
            "DGO_EnvironmentalHazardous", dangerousGoods.DGO_EnvironmentalHazardous,
            "DGO_Radioactive", dangerousGoods.DGO_Radioactive,
            "DGO_PackageCount", dangerousGoods.DGO_PackageCount);

        // SaveAction is cleared only once the key has been stored, matching the other Inner
        // savers.
        dangerousGoods.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// Saves a package with its measures, identifiers, flags and manual-change markers through
    /// k2_ods_save_package, outside any transaction. It returns the procedure's DataSet.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public DataSet SavePackage(int OFF_Id, int PAC_Id, int PAC_DEL_Id, int PAC_LCA_Id,
        int PAC_PAC_Id_Spawn, int PAC_PAC_Id_Combination, int PAC_PRO_Id, int PAC_Quantity,
        decimal PAC_Weight, decimal PAC_Volume, decimal PAC_LoadMeter, decimal PAC_Area,
        decimal PAC_Width, decimal PAC_Height, decimal PAC_Depth,
        decimal PAC_ExtraDimension1, decimal PAC_ExtraDimension2,
        decimal PAC_ExtraDimension3, decimal PAC_ExtraDimension4, decimal PAC_ExtraDimension5,
        string PAC_Text, string PAC_PackageType, string PAC_GoodsType, string PAC_PackageId, string PAC_AlertMessage, string PAC_ExternalId,
        string PAC_ExtraId1, string PAC_ExtraId2, string PAC_ExtraId3, string PAC_ExtraId4, string PAC_ExtraId5,
        bool PAC_Stackable, bool PAC_Abandoned,
        bool PAC_VolumeManualChange, bool PAC_LoadMeterManualChange, bool PAC_AreaManualChange,
        bool PAC_QuantityManualChange, bool PAC_WeightManualChange, bool PAC_WidthManualChange,
        bool PAC_HeightManualChange, bool PAC_DepthManualChange,
        bool PAC_ExtraDimension1ManualChange, bool PAC_ExtraDimension2ManualChange,
        bool PAC_ExtraDimension3ManualChange, bool PAC_ExtraDimension4ManualChange, bool PAC_ExtraDimension5ManualChange,
        bool PAC_TextManualChange, bool PAC_GoodsTypeManualChange, bool PAC_StackableManualChange,
        DateTime? PAC_MissingSince, LocalDate? PAC_DeliveryDate, int EDT_Id)
    {

        // The name/value pairs do not follow the signature order; for example, PAC_MissingSince
        // and PAC_DeliveryDate sit between the area and quantity change flags. Each value is
        // paired with its own parameter name, so a new field needs its name and value added
        // together. Only PAC_DEL_Id and PAC_LCA_Id go through NullIfZeroOrEmpty, and every string
        // goes through CheckForNullString.
        return _databaseAccess.ExecuteDataSet("k2_ods_save_package",
            "OFF_Id", OFF_Id,
            "PAC_Id", PAC_Id,
            "PAC_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(PAC_DEL_Id),
            "PAC_LCA_Id", _databaseAccess.NullIfZeroOrEmpty(PAC_LCA_Id),
            "PAC_PAC_Id_Spawn", PAC_PAC_Id_Spawn,
            "PAC_PAC_Id_Combination", PAC_PAC_Id_Combination,
            "PAC_PRO_Id", PAC_PRO_Id,
            "PAC_Quantity", PAC_Quantity,
            "PAC_Weight", PAC_Weight,
            "PAC_Volume", PAC_Volume,
            "PAC_LoadMeter", PAC_LoadMeter,
            "PAC_Area", PAC_Area,
            "PAC_Width", PAC_Width,
            "PAC_Height", PAC_Height,
            "PAC_Depth", PAC_Depth,
            "PAC_ExtraDimension1", PAC_ExtraDimension1,
            "PAC_ExtraDimension2", PAC_ExtraDimension2,
            "PAC_ExtraDimension3", PAC_ExtraDimension3,
            "PAC_ExtraDimension4", PAC_ExtraDimension4,
            "PAC_ExtraDimension5", PAC_ExtraDimension5,
            "PAC_Text", CheckForNullString(PAC_Text),
            "PAC_PackageType", CheckForNullString(PAC_PackageType),
            "PAC_GoodsType", CheckForNullString(PAC_GoodsType),
            "PAC_PackageId", CheckForNullString(PAC_PackageId),
            "PAC_AlertMessage", CheckForNullString(PAC_AlertMessage),
            "PAC_ExternalId", CheckForNullString(PAC_ExternalId),
            "PAC_ExtraId1", CheckForNullString(PAC_ExtraId1),
            "PAC_ExtraId2", CheckForNullString(PAC_ExtraId2),
            "PAC_ExtraId3", CheckForNullString(PAC_ExtraId3),
            "PAC_ExtraId4", CheckForNullString(PAC_ExtraId4),
            "PAC_ExtraId5", CheckForNullString(PAC_ExtraId5),
            "PAC_Stackable", PAC_Stackable,
            "PAC_Abandoned", PAC_Abandoned,
            "PAC_VolumeManualChange", PAC_VolumeManualChange,
            "PAC_LoadMeterManualChange", PAC_LoadMeterManualChange,
            "PAC_AreaManualChange", PAC_AreaManualChange,
            "PAC_MissingSince", PAC_MissingSince,
            "PAC_DeliveryDate", PAC_DeliveryDate,
            "PAC_QuantityManualChange", PAC_QuantityManualChange,
            "PAC_WeightManualChange", PAC_WeightManualChange,
            "PAC_WidthManualChange", PAC_WidthManualChange,
            "PAC_HeightManualChange", PAC_HeightManualChange,
            "PAC_DepthManualChange", PAC_DepthManualChange,
            "PAC_ExtraDimension1ManualChange", PAC_ExtraDimension1ManualChange,
            "PAC_ExtraDimension2ManualChange", PAC_ExtraDimension2ManualChange,
            "PAC_ExtraDimension3ManualChange", PAC_ExtraDimension3ManualChange,
            "PAC_ExtraDimension4ManualChange", PAC_ExtraDimension4ManualChange,
            "PAC_ExtraDimension5ManualChange", PAC_ExtraDimension5ManualChange,
            "PAC_TextManualChange", PAC_TextManualChange,
            "PAC_GoodsTypeManualChange", PAC_GoodsTypeManualChange,
            "PAC_StackableManualChange", PAC_StackableManualChange,
            "EDT_Id", EDT_Id);
    }

    /// <summary>
    /// Stores a weight correction keyed by a package id string rather than a package key. Each
    /// measure is nullable and passed unchanged, so a null measure reaches the procedure as null.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public DataSet SaveUnknownPackageWeightCorrection(
        int OFF_Id
        , int UPC_Id
        , int UPC_USR_Id
        , string UPC_PackageId
        , decimal? UPC_Weight
        , decimal? UPC_Volume
        , decimal? UPC_LoadMeter
        , decimal? UPC_Area
        , decimal? UPC_Width
        , decimal? UPC_Height
        , decimal? UPC_Depth)
    {

        // UPC_PackageId is sent without CheckForNullString, unlike the package strings in
        // SavePackage.
        return _databaseAccess.ExecuteDataSet("k2_ods_save_unknown_package_weight_correction",
            "OFF_Id", OFF_Id
            , "UPC_Id", UPC_Id
            , "UPC_USR_Id", UPC_USR_Id
            , "UPC_PackageId", UPC_PackageId
            , "UPC_Weight", UPC_Weight
            , "UPC_Volume", UPC_Volume
            , "UPC_LoadMeter", UPC_LoadMeter
            , "UPC_Area", UPC_Area
            , "UPC_Width", UPC_Width
            , "UPC_Height", UPC_Height
            , "UPC_Depth", UPC_Depth);
    }

    /// <summary>
    /// Links a container item to a delivery inside the caller's transaction and stores the returned
    /// key in COI_Id.
    /// </summary>
    private void InnerSaveContainerItem(ContainerItem containerItem, SqlTransaction transaction)
    {

        // Only COI_COT_Id goes through NullIfZeroOrEmpty. The delivery and container ids are sent
        // as they are.
        containerItem.COI_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_container_item",
            "OFF_Id", containerItem.OFF_Id,
            "COI_Id", containerItem.COI_Id,
            "COI_DEL_Id", containerItem.COI_DEL_Id,
            "COI_CON_Id", containerItem.COI_CON_Id,
            "COI_COT_Id", _databaseAccess.NullIfZeroOrEmpty(containerItem.COI_COT_Id));

        // Cleared after the key is written, so a failed call leaves the item marked for saving.
        containerItem.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// Saves one query reply inside the caller's transaction. USR_Id is the fallback user applied
    /// when the reply carries none.
    /// </summary>
    private void InnerSaveQueryReply(QueryReply queryReply, int USR_Id, SqlTransaction transaction)
    {

        // A QUR_USR_Id of 0 is replaced by the USR_Id argument. For example, a reply with
        // QUR_USR_Id 0 saved with USR_Id 17 is stored with 17, while one with QUR_USR_Id 5 keeps
        // 5. The employee, vehicle and subcontractor ids go through NullIfZeroOrEmpty.
        queryReply.QUR_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_query_reply",
            "OFF_Id", queryReply.OFF_Id,
            "QUR_Id", queryReply.QUR_Id,
            "QUR_QUE_Id", queryReply.QUR_QUE_Id,
            "QUR_DEL_Id", queryReply.QUR_DEL_Id,
            "QUR_USR_Id", queryReply.QUR_USR_Id == 0 ? USR_Id : queryReply.QUR_USR_Id,
            "QUR_OFF_Id_Resource", queryReply.QUR_OFF_Id_Resource,
            "QUR_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(queryReply.QUR_EMP_Id),
            "QUR_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(queryReply.QUR_VHC_Id),
            "QUR_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(queryReply.QUR_SCO_Id),
            "QUR_BooleanAnswer", queryReply.QUR_BooleanAnswer,
            "QUR_StringAnswer", queryReply.QUR_StringAnswer,
            "QUR_Latitude", queryReply.QUR_Latitude,
            "QUR_Longitude", queryReply.QUR_Longitude,
            "QUR_CreateDate", queryReply.QUR_CreateDate);

        // Reached only when the procedure returned an int key, which is now in QUR_Id.
        queryReply.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// Public, non-transactional call to the same k2_ods_save_query_reply procedure, returning its
    /// DataSet. Every value comes from mod.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public DataSet SaveQueryReply(int OFF_Id, QueryReply mod)
    {

        // Unlike InnerSaveQueryReply, there is no user fallback here, so a QUR_USR_Id of 0 is sent
        // as 0.
        return _databaseAccess.ExecuteDataSet("k2_ods_save_query_reply",
            "OFF_Id", mod.OFF_Id,
            "QUR_Id", mod.QUR_Id,
            "QUR_QUE_Id", mod.QUR_QUE_Id,
            "QUR_DEL_Id", mod.QUR_DEL_Id,
            "QUR_USR_Id", mod.QUR_USR_Id,
            "QUR_OFF_Id_Resource", mod.QUR_OFF_Id_Resource,
            "QUR_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.QUR_EMP_Id),
            "QUR_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.QUR_VHC_Id),
            "QUR_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(mod.QUR_SCO_Id),
            "QUR_BooleanAnswer", mod.QUR_BooleanAnswer,
            "QUR_StringAnswer", mod.QUR_StringAnswer,
            "QUR_Latitude", mod.QUR_Latitude,
            "QUR_Longitude", mod.QUR_Longitude,
            "QUR_CreateDate", mod.QUR_CreateDate);
    }

    /// <summary>
    /// Saves a delivery query inside the caller's transaction and stores the returned key in
    /// DQU_Id.
    /// </summary>
    private void InnerSaveDeliveryQuery(DeliveryQuery deliveryQuery, int USR_Id, SqlTransaction transaction)
    {

        // All six values are taken from the object as they stand; none goes through
        // NullIfZeroOrEmpty.
        deliveryQuery.DQU_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_save_delivery_query",
            "OFF_Id", deliveryQuery.OFF_Id,
            "DQU_Id", deliveryQuery.DQU_Id,
            "DQU_QUE_Id", deliveryQuery.DQU_QUE_Id,
            "DQU_QUS_Id", deliveryQuery.DQU_QUS_Id,
            "DQU_DEL_Id", deliveryQuery.DQU_DEL_Id,
            "DQU_ExternalId", deliveryQuery.DQU_ExternalId);

        // Marks the delivery query as saved once its key has been assigned.
        deliveryQuery.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// Public, non-transactional call to k2_ods_save_delivery_query that returns the procedure's
    /// DataSet, with every value read from mod.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public DataSet SaveDeliveryQuery(int OFF_Id, DeliveryQuery mod)
    {

        return _databaseAccess.ExecuteDataSet("k2_ods_save_delivery_query",
            "OFF_Id", mod.OFF_Id,
            "DQU_Id", mod.DQU_Id,
            "DQU_QUE_Id", mod.DQU_QUE_Id,
            "DQU_QUS_Id", mod.DQU_QUS_Id,
            "DQU_DEL_Id", mod.DQU_DEL_Id,
            "DQU_ExternalId", mod.DQU_ExternalId);
    }

    /// <summary>
    /// Saves the lock settings attached to a delivery and address, with three parameter/value
    /// pairs, all read from mod and sent unchanged. It returns the procedure's DataSet.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public DataSet SaveLock(int OFF_Id, Lock mod)
    {
        return _databaseAccess.ExecuteDataSet("k2_ods_save_lock",
            "OFF_Id", mod.OFF_Id,
            "LOC_Id", mod.LOC_Id,
            "LOC_DEL_Id", mod.LOC_DEL_Id,
            "LOC_ADR_Id", mod.LOC_ADR_Id,
            "LOC_AppName", mod.LOC_AppName,
            "LOC_LockName", mod.LOC_LockName,
            "LOC_AppDownloadUrl", mod.LOC_AppDownloadUrl,
            "LOC_Param1", mod.LOC_Param1,
            "LOC_Value1", mod.LOC_Value1,
            "LOC_Param2", mod.LOC_Param2,
            "LOC_Value2", mod.LOC_Value2,
            "LOC_Param3", mod.LOC_Param3,
            "LOC_Value3", mod.LOC_Value3);
    }

    /// <summary>
    /// Deletes an address inside the caller's transaction. The procedure's scalar result is unboxed
    /// to bool, so a null or non-bool result throws.
    /// </summary>
    private bool InnerDeleteAddress(int OFF_Id, int ADR_Id, SqlTransaction transaction)
    {

        return (bool)_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction }, "k2_ods_delete_address",
            "OFF_Id", OFF_Id,
            "ADR_Id", ADR_Id);
    }

    /// <summary>
    /// Deletes a consignment address inside the caller's transaction and returns the bool that this
    /// ExecuteNonQuery overload reports.
    /// </summary>
    private bool InnerDeleteConsignmentAddress(int OFF_Id, int CAR_Id, SqlTransaction transaction)
    {

        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction }, "k2_ods_delete_consignment_address",
            "OFF_Id", OFF_Id,
            "CAR_Id", CAR_Id);
    }

    /// <summary>
    /// Stores a shipment's calculated emission estimate without a transaction. Nothing is returned,
    /// and the ExecuteNonQuery result is discarded.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Write)]
    public void SaveConsolidatedShipmentEmissionValue(int OFF_Id, int SHI_Id, decimal? SHI_CalculatedEmissionEstimate)
    {
        // The estimate goes through NullIfZeroOrEmpty, while OFF_Id and SHI_Id are sent as passed.
        _databaseAccess.ExecuteNonQuery("k2_ods_save_shipment_emission",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "SHI_CalculatedEmissionEstimate", _databaseAccess.NullIfZeroOrEmpty(SHI_CalculatedEmissionEstimate));
    }
}
