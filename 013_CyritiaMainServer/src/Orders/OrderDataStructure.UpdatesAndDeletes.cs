/*
 * Writes order data through named stored procedures on _databaseAccess. It saves attachment,
 * damage, dangerous-goods and proof-of-delivery links for packages, updates deliveries, shipments,
 * addresses and crediting units, and deletes order child records. Every call passes OFF_Id first,
 * then the record's own id and fields. Private Inner methods take a SqlTransaction wrapped in
 * ExecuteSettings so a caller can group several writes; the Inner save methods also write the id
 * from ExecuteScalar back onto the model and clear its SaveAction. Public methods carry
 * MethodAccess attributes, take plain values, pass no transaction, and return a DataSet or the
 * bool from ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Server.Orders;

public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
{
    #region Save functions

    /// <summary>
    /// Saves one proof-of-delivery attachment inside the caller's transaction and updates the model
    /// in place. It uses the same procedure as SaveProofOfDeliveryAttachment, so the two parameter
    /// lists must stay in step.
    /// </summary>
    private void InnerSaveProofOfDeliveryAttachment(ProofOfDeliveryAttachment proofOfDeliveryAttachment, SqlTransaction transaction)
    {
        // The scalar from the procedure is unboxed straight to int and stored as PDA_Id. If it
        // comes back as null the cast throws NullReferenceException; a boxed value of another
        // numeric type throws InvalidCastException. Only PDA_Id goes through NullIfZeroOrEmpty,
        // and the three foreign ids are sent as they are.
        proofOfDeliveryAttachment.PDA_Id = (int) _databaseAccess.ExecuteScalar(new ExecuteSettings {Transaction = transaction}, "k2_ods_save_pod_attachment", 
            "OFF_Id", proofOfDeliveryAttachment.OFF_Id,
            "PDA_Id", _databaseAccess.NullIfZeroOrEmpty(proofOfDeliveryAttachment.PDA_Id),
            "PDA_POD_Id", proofOfDeliveryAttachment.PDA_POD_Id,
            "PDA_DEA_Id", proofOfDeliveryAttachment.PDA_DEA_Id
        );

        // Cleared only after the id has been written back, so an exception from the procedure call
        // leaves the object still flagged with its pending save action.
        proofOfDeliveryAttachment.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// Public counterpart for damage attachments. It builds no model, hands the procedure's result
    /// back to the caller as a DataSet, and wraps only DAA_Id in NullIfZeroOrEmpty.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public DataSet SaveDamageAttachment(int OFF_Id, int DAA_Id, int DAA_DAM_Id, int DAA_DEA_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ods_save_damage_attachment", 
            "OFF_Id", OFF_Id,
            "DAA_Id", _databaseAccess.NullIfZeroOrEmpty(DAA_Id),
            "DAA_DAM_Id", DAA_DAM_Id,
            "DAA_DEA_Id", DAA_DEA_Id 
        );
    }

    /// <summary>
    /// Same pattern as the proof-of-delivery attachment save: the returned scalar becomes DAP_Id,
    /// and SaveAction is reset only after that succeeds. It shares its procedure with
    /// SaveDamagePackage below.
    /// </summary>
    private void InnerSaveDamagePackage(DamagePackage damagePackage, SqlTransaction transaction)
    {
        damagePackage.DAP_Id = (int) _databaseAccess.ExecuteScalar(new ExecuteSettings {Transaction = transaction}, "k2_ods_save_damage_package", 
            "OFF_Id", damagePackage.OFF_Id,
            "DAP_Id", _databaseAccess.NullIfZeroOrEmpty(damagePackage.DAP_Id),
            "DAP_DAM_Id", damagePackage.DAP_DAM_Id,
            "DAP_PAC_Id", damagePackage.DAP_PAC_Id
        );
        
        damagePackage.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// Takes raw values instead of a DamagePackage and returns the procedure's DataSet. It writes
    /// no id back, so the caller must read the result set for the stored row.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public DataSet SaveDamagePackage(int OFF_Id, int DAP_Id, int DAP_DAM_Id, int DAP_PAC_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ods_save_damage_package", 
            "OFF_Id", OFF_Id,
            "DAP_Id", _databaseAccess.NullIfZeroOrEmpty(DAP_Id),
            "DAP_DAM_Id", DAP_DAM_Id,
            "DAP_PAC_Id", DAP_PAC_Id
        );
    }

    /// <summary>
    /// The record's own PPD_Id goes to the procedure as given, and only the optional PPD_PSC_Id is
    /// wrapped in NullIfZeroOrEmpty. SavePackagePOD does the same, so both paths send identical
    /// values for identical inputs. The transaction arrives through the parameter named
    /// transactionl.
    /// </summary>
    private void InnerSavePackagePod(PackageProofOfDelivery packageProofOfDelivery, SqlTransaction transactionl)
    {
        packageProofOfDelivery.PPD_Id = (int) _databaseAccess.ExecuteScalar(new ExecuteSettings {Transaction = transactionl}, "k2_ods_save_package_pod", 
            "OFF_Id", packageProofOfDelivery.OFF_Id,
            "PPD_Id", packageProofOfDelivery.PPD_Id,
            "PPD_PAC_Id", packageProofOfDelivery.PPD_PAC_Id,
            "PPD_POD_Id", packageProofOfDelivery.PPD_POD_Id,
            "PPD_PSC_Id", _databaseAccess.NullIfZeroOrEmpty(packageProofOfDelivery.PPD_PSC_Id)
        );
        
        packageProofOfDelivery.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// DataSet-returning twin of InnerSavePackagePod, with no transaction and no model update.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public DataSet SavePackagePOD(int OFF_Id, int PPD_Id, int PPD_PAC_Id, int PPD_POD_Id, int PPD_PSC_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ods_save_package_pod", 
            "OFF_Id", OFF_Id,
            "PPD_Id", PPD_Id,
            "PPD_PAC_Id", PPD_PAC_Id,
            "PPD_POD_Id", PPD_POD_Id,
            "PPD_PSC_Id", _databaseAccess.NullIfZeroOrEmpty(PPD_PSC_Id)
        );
    }

    /// <summary>
    /// Records a proof of delivery for an unknown package in one call, under either Order or
    /// Windriver edit rights. It sends twelve name/value pairs. No id or string is wrapped in
    /// NullIfZeroOrEmpty, so zeros and empty strings are sent exactly as given. The time is a
    /// System.DateTime, while UpdateShipment uses NodaTime's LocalDate.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    [MethodAccess(AOB_AccessObject.Windriver, ACL_AccessLevel.Edit)]
    public DataSet SaveUnknownPackagePOD(int OFF_Id, int UPP_Id, int POO_Id, int POT_Id, int POT_Id_Sub, DateTime POD_DateTime, string POD_Name, string POD_Descr, string POD_Comment, string POD_Signature, decimal Latitude, decimal Longitude)
    {
        return _databaseAccess.ExecuteDataSet("k2_ods_save_unknown_package_pod", 
            "OFF_Id", OFF_Id,
            "UPP_Id", UPP_Id,
            "POO_Id", POO_Id,
            "POT_Id", POT_Id,
            "POT_Id_Sub", POT_Id_Sub,
            "POD_DateTime", POD_DateTime,
            "POD_Name", POD_Name,
            "POD_Descr", POD_Descr,
            "POD_Comment", POD_Comment,
            "POD_Signature", POD_Signature,
            "Latitude", Latitude,
            "Longitude", Longitude
        );
    }

    /// <summary>
    /// Public twin of InnerSaveProofOfDeliveryAttachment. It calls the same procedure with the same
    /// wrapping of PDA_Id, but it returns the DataSet and leaves any model object untouched.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public DataSet SaveProofOfDeliveryAttachment(int OFF_Id, int PDA_Id, int PDA_POD_Id, int PDA_DEA_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ods_save_pod_attachment", 
            "OFF_Id", OFF_Id,
            "PDA_Id", _databaseAccess.NullIfZeroOrEmpty(PDA_Id),
            "PDA_POD_Id", PDA_POD_Id,
            "PDA_DEA_Id", PDA_DEA_Id
        );
    }

    /// <summary>
    /// Unlike the damage and attachment saves, DGP_Id is passed unwrapped here. The unboxed scalar
    /// replaces it, and SaveAction is cleared afterwards, as in the other Inner saves.
    /// </summary>
    private void InnerSaveDangerousGoodsPackage(DangerousGoodsPackage dangerousGoodsPackage, SqlTransaction transaction)
    {
        dangerousGoodsPackage.DGP_Id = (int) _databaseAccess.ExecuteScalar(new ExecuteSettings {Transaction = transaction}, "k2_ods_save_dangerous_goods_package", 
            "OFF_Id", dangerousGoodsPackage.OFF_Id,
            "DGP_Id", dangerousGoodsPackage.DGP_Id,
            "DGP_DGO_Id", dangerousGoodsPackage.DGP_DGO_Id,
            "DGP_PAC_Id", dangerousGoodsPackage.DGP_PAC_Id
        );

        dangerousGoodsPackage.SaveAction = ModelBase.SaveActions.Nothing;
    }

    /// <summary>
    /// Sends the same four values as InnerSaveDangerousGoodsPackage, also without wrapping, and
    /// returns the procedure's DataSet.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public DataSet SaveDangerousGoodsPackage(int OFF_Id, int DGP_Id, int DGP_DGO_Id, int DGP_PAC_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ods_save_dangerous_goods_package", 
            "OFF_Id", OFF_Id,
            "DGP_Id", DGP_Id,
            "DGP_DGO_Id", DGP_DGO_Id,
            "DGP_PAC_Id", DGP_PAC_Id 
        );
    }
    
    #endregion
    #region Update functions

    /// <summary>
    /// Overwrites a delivery's editable fields in one procedure call. Every field is sent, so a
    /// caller changing one field must still supply the current values of all the others. USR_Id is
    /// passed along with them. DEL_IncludeInStatistics is the only nullable input and may be sent
    /// as null. The result is the bool from ExecuteNonQuery.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public bool UpdateDelivery(int OFF_Id, int DEL_Id, 
        int USR_Id, 
        int DEL_TRA_Id, 
        int DEL_TFR_Id,
        string DEL_ProjectNumber,
        string DEL_GoodsType,
        string DEL_Text,
        string DEL_ExtraText,
        string DEL_SenderInstruction,
        string DEL_ExternalMessage,
        string DEL_FreightBill,
        string DEL_SenderReference,
        string DEL_ReceiverReference,
        string DEL_ExtraId1,
        string DEL_ExtraId2,
        string DEL_ExtraId3,
        string DEL_ExtraId4,
        string DEL_ExtraId5,
        bool DEL_ValidOrder, 
        bool DEL_ReadyForInvoicing, 
        bool DEL_NotToBeCredited,
        bool DEL_ExcludeFromTimeFailure,
        bool DEL_HideUntilScanned,
        string DEL_TimeFailureComment,
        bool? DEL_IncludeInStatistics
    )
    {
        // The argument list alternates procedure parameter name and value. Adding or removing a
        // field means adding or removing a whole pair, or every later value shifts onto the wrong
        // name.
        return _databaseAccess.ExecuteNonQuery(
            "k2_ods_update_delivery", 
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "USR_Id", USR_Id,
            "DEL_TRA_Id", DEL_TRA_Id,
            "DEL_TFR_Id", DEL_TFR_Id,
            "DEL_ProjectNumber", DEL_ProjectNumber,
            "DEL_GoodsType", DEL_GoodsType,
            "DEL_Text", DEL_Text,
            "DEL_ExtraText", DEL_ExtraText,
            "DEL_SenderInstruction", DEL_SenderInstruction,
            "DEL_ExternalMessage", DEL_ExternalMessage,
            "DEL_FreightBill", DEL_FreightBill,
            "DEL_SenderReference", DEL_SenderReference,
            "DEL_ReceiverReference", DEL_ReceiverReference,
            "DEL_ExtraId1", DEL_ExtraId1,
            "DEL_ExtraId2", DEL_ExtraId2,
            "DEL_ExtraId3", DEL_ExtraId3,
            "DEL_ExtraId4", DEL_ExtraId4,
            "DEL_ExtraId5", DEL_ExtraId5,
            "DEL_ValidOrder", DEL_ValidOrder,
            "DEL_ReadyForInvoicing", DEL_ReadyForInvoicing,
            "DEL_NotToBeCredited", DEL_NotToBeCredited,
            "DEL_ExcludeFromTimeFailure", DEL_ExcludeFromTimeFailure,
            "DEL_HideUntilScanned", DEL_HideUntilScanned,
            "DEL_TimeFailureComment", DEL_TimeFailureComment,
            "DEL_IncludeInStatistics", DEL_IncludeInStatistics
        );
    }

    /// <summary>
    /// Updates a shipment's resource, pricing, flags and date in one call. Like UpdateDelivery, it
    /// requires the full set of values on each call.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public bool UpdateShipment(int OFF_Id, int SHI_Id, 
        int USR_Id, 
        int SHI_DEL_Id_Consignment, 
        int SHI_DEL_Id_StatisticsConsignment,
        int SHI_OFF_Id_Resource,
        int SHI_EMP_Id,
        int SHI_VHC_Id, 
        int SHI_WSE_Id, 
        int SHI_SCO_Id,
        int SHI_PST_Id_ResourcePricing,
        decimal? SHI_ManualPrice,
        decimal SHI_SharingFactor,
        bool SHI_SharingFactorManualEdit,
        bool SHI_ValidOrder, 
        bool SHI_NotToBeCredited,
        bool SHI_NoFuelExtra,
        bool SHI_NoCurrencyExtra,
        bool SHI_DoNotAutoConsign,
        bool SHI_MainShipment,
        decimal? SHI_MainShipmentDeductionShare,
        LocalDate? SHI_ShipmentDate
    )
    {
        // The nullable decimals SHI_ManualPrice and SHI_MainShipmentDeductionShare go out as
        // given. Only the NodaTime SHI_ShipmentDate is wrapped in NullIfZeroOrEmpty.
        return _databaseAccess.ExecuteNonQuery(
            "k2_ods_update_shipment", 
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "USR_Id", USR_Id,
            "SHI_DEL_Id_Consignment", SHI_DEL_Id_Consignment,
            "SHI_DEL_Id_StatisticsConsignment", SHI_DEL_Id_StatisticsConsignment,
            "SHI_OFF_Id_Resource", SHI_OFF_Id_Resource,
            "SHI_EMP_Id", SHI_EMP_Id,
            "SHI_VHC_Id", SHI_VHC_Id,
            "SHI_WSE_Id", SHI_WSE_Id,
            "SHI_SCO_Id", SHI_SCO_Id,
            "SHI_PST_Id_ResourcePricing", SHI_PST_Id_ResourcePricing,
            "SHI_ManualPrice", SHI_ManualPrice,
            "SHI_SharingFactor", SHI_SharingFactor,
            "SHI_SharingFactorManualEdit", SHI_SharingFactorManualEdit,    
            "SHI_ValidOrder", SHI_ValidOrder,
            "SHI_NotToBeCredited", SHI_NotToBeCredited,
            "SHI_NoFuelExtra", SHI_NoFuelExtra,
            "SHI_NoCurrencyExtra", SHI_NoCurrencyExtra,
            "SHI_DoNotAutoConsign", SHI_DoNotAutoConsign,
            "SHI_MainShipment", SHI_MainShipment,
            "SHI_MainShipmentDeductionShare", SHI_MainShipmentDeductionShare,
            "SHI_ShipmentDate", _databaseAccess.NullIfZeroOrEmpty(SHI_ShipmentDate)
        );
    }

    /// <summary>
    /// Updates an address's info text, sharing factor and manual resource price together with the
    /// ADR_ManualEdit flag. The two nullable decimals are sent unwrapped.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public bool UpdateAddress(int OFF_Id, int ADR_Id, string ADR_Info, decimal? ADR_SharingFactor, decimal? ADR_ManualResourcePrice, bool ADR_ManualEdit)
    {
        return _databaseAccess.ExecuteNonQuery(
            "k2_ods_update_address", 
            "OFF_Id", OFF_Id,
            "ADR_Id", ADR_Id,
            "ADR_Info", ADR_Info,
            "ADR_SharingFactor", ADR_SharingFactor,
            "ADR_ManualResourcePrice", ADR_ManualResourcePrice,
            "ADR_ManualEdit", ADR_ManualEdit
        );
    }

    /// <summary>
    /// Runs inside the caller's transaction and is private, so it takes part in a larger write. The
    /// boolean creditConsignment is sent under the procedure parameter name CreditConsignment,
    /// along with the customer-side ids CUS_Id, CNT_Id and DIS_Id.
    /// </summary>
    private bool UpdateCreditingConsignmentChildren(int OFF_Id, int DEL_Id, bool creditConsignment,
        int CUS_Id, int CNT_Id, int DIS_Id,
        SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_update_crediting_consignment_children", 
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "CreditConsignment", creditConsignment,
            "CUS_Id", CUS_Id,
            "CNT_Id", CNT_Id,
            "DIS_Id", DIS_Id
        );
    }

    /// <summary>
    /// Public entry that forwards every argument to InnerUpdateResourceCreditingUnit and passes
    /// null as the transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public bool UpdateResourceCreditingUnit(int OFF_Id, int RCU_Id, 
        int RCU_RCS_Id,
        int RCU_OFF_Id_Resource,
        int RCU_EMP_Id,
        int RCU_SCO_Id,
        int RCU_VHC_Id,
        int RCU_WSE_Id,
        decimal RCU_CreditPart,
        bool RCU_ManualEditResource,
        bool RCU_ManualEditCreditPart)
    {
        return InnerUpdateResourceCreditingUnit(OFF_Id, RCU_Id, 
            RCU_RCS_Id,
            RCU_OFF_Id_Resource,
            RCU_EMP_Id,
            RCU_SCO_Id,
            RCU_VHC_Id,
            RCU_WSE_Id,
            RCU_CreditPart,
            RCU_ManualEditResource,
            RCU_ManualEditCreditPart, 
            null
        );
    }

    /// <summary>
    /// Shared body for the public update and for callers that already hold a transaction.
    /// ExecuteSettings always carries whatever transaction was given, including null.
    /// </summary>
    private bool InnerUpdateResourceCreditingUnit(int OFF_Id, int RCU_Id, 
        int RCU_RCS_Id,
        int RCU_OFF_Id_Resource,
        int RCU_EMP_Id,
        int RCU_SCO_Id,
        int RCU_VHC_Id,
        int RCU_WSE_Id,
        decimal RCU_CreditPart,
        bool RCU_ManualEditResource,
        bool RCU_ManualEditCreditPart,
        SqlTransaction transaction)
    {
        // The two ManualEdit flags travel with the values they describe, so resource and credit
        // part can each be marked as hand-edited independently.
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_update_resource_crediting_unit", 
            "OFF_Id", OFF_Id,
            "RCU_Id", RCU_Id,
            "RCU_RCS_Id", RCU_RCS_Id,
            "RCU_OFF_Id_Resource", RCU_OFF_Id_Resource,
            "RCU_EMP_Id", RCU_EMP_Id,
            "RCU_SCO_Id", RCU_SCO_Id,
            "RCU_VHC_Id", RCU_VHC_Id,
            "RCU_WSE_Id", RCU_WSE_Id,
            "RCU_CreditPart", RCU_CreditPart,
            "RCU_ManualEditResource", RCU_ManualEditResource,
            "RCU_ManualEditCreditPart", RCU_ManualEditCreditPart
        );
    }

    /// <summary>
    /// Sets a shipment's external id string by shipment id only. Nothing is wrapped, so an empty
    /// string is sent as is.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public bool UpdateExternalId(int OFF_Id, int SHI_Id, string SHI_ExternalId)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ods_update_external_id", 
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "SHI_ExternalId", SHI_ExternalId
        );
    }

    /// <summary>
    /// Changes only DEL_ExtraText on a delivery. It is allowed under Windriver edit rights as well
    /// as Order edit rights, whereas the full UpdateDelivery requires Order edit rights.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    [MethodAccess(AOB_AccessObject.Windriver, ACL_AccessLevel.Edit)]
    public bool UpdateInternalExtraMessage(int OFF_Id, int DEL_Id, string DEL_ExtraText)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ods_update_internal_extra_message", 
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "DEL_ExtraText", DEL_ExtraText
        );
    }


    /// <summary>
    /// Writes the free-text SHI_SubcontractorResource of one shipment, under either Order or
    /// Windriver edit rights.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    [MethodAccess(AOB_AccessObject.Windriver, ACL_AccessLevel.Edit)]
    public bool UpdateSubcontractorResource(int OFF_Id, int SHI_Id, string SHI_SubcontractorResource)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ods_update_subcontractor_resource", 
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "SHI_SubcontractorResource", SHI_SubcontractorResource
        );
    }

    /// <summary>
    /// Sends both the previous and the current SCO id, along with USR_Id, so the procedure receives
    /// the old and new resource in the same call. It is allowed under Reconfigurate edit rights as
    /// well as Order edit rights.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    [MethodAccess(AOB_AccessObject.Reconfigurate, ACL_AccessLevel.Edit)]
    public bool UpdateShipmentResourceSync(int OFF_Id, int SHI_Id, int SCO_Id_Previous, int SCO_Id_Current, int USR_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ods_update_shipment_resource_sync", 
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "SCO_Id_Previous", SCO_Id_Previous,
            "SCO_Id_Current", SCO_Id_Current,
            "USR_Id", USR_Id
        );
    }

    /// <summary>
    /// Applies UpdateShipmentResourceSync to each entry in turn, and each entry is its own
    /// procedure call with no shared transaction. A failure on one entry does not stop the rest.
    /// For example, if three entries return true, false, true, all three run and the method returns
    /// false. An empty list returns true, and a null list throws when the foreach starts.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Edit)]
    public bool UpdateShipmentsResourceSync(List<UpdateShipmentsResourceSyncParameters> parameters)
    {
        // Starts true so that it turns false only when some entry reports false. Later successes
        // never set it back to true.
        bool result = true;

        foreach (var parameter in parameters)
        {
            // The method calls the public single-item update directly. An exception thrown there
            // ends the loop, and the entries already processed stay as they are.
            if (!UpdateShipmentResourceSync(parameter.OFF_Id, parameter.SHI_Id, parameter.SCO_Id_Previous, parameter.SCO_Id_Current, parameter.USR_Id))
            {
                result = false;
            }
        }
        
        // False if any entry failed, otherwise true, including when the list is empty.
        return result;
    }

    #endregion
    #region Delete functions

    /// <summary>
    /// Transaction-only delete for a delivery option. There is no public wrapper in this region, so
    /// a caller must supply its own transaction or pass null.
    /// </summary>
    private bool InnerDeleteDeliveryOption(int OFF_Id, int DDO_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_delivery_option", 
            "OFF_Id", OFF_Id,
            "DDO_Id", DDO_Id
        );
    }

    /// <summary>
    /// Public delete that forwards to InnerDeleteShipmentExtraResource with a null transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeleteShipmentExtraResource(int OFF_Id, int SER_Id)
    {
        return InnerDeleteShipmentExtraResource(OFF_Id, SER_Id, null);
    }

    /// <summary>
    /// Shared by the public delete and by callers holding a transaction. It removes one row
    /// identified by SER_Id within the order.
    /// </summary>
    private bool InnerDeleteShipmentExtraResource(int OFF_Id, int SER_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_shipment_extra_resource", 
            "OFF_Id", OFF_Id,
            "SER_Id", SER_Id
        );
    }

    /// <summary>
    /// Has no Inner twin and never takes a transaction. It is permitted with Order delete rights or
    /// with Recons edit rights.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    [MethodAccess(AOB_AccessObject.Recons, ACL_AccessLevel.Edit)]
    public bool DeleteDeliveryCorrection(int OFF_Id, int DCO_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ods_delete_delivery_correction", 
            "OFF_Id", OFF_Id,
            "DCO_Id", DCO_Id
        );
    }

    /// <summary>
    /// Forwards to InnerDeleteDamage with a null transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeleteDamage(int OFF_Id, int DAM_Id)
    {
        return InnerDeleteDamage(OFF_Id, DAM_Id, null);
    }

    /// <summary>
    /// Removes a damage by DAM_Id. The damage attachment and damage package rows have their own
    /// delete procedures further down.
    /// </summary>
    private bool InnerDeleteDamage(int OFF_Id, int DAM_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_damage", 
            "OFF_Id", OFF_Id,
            "DAM_Id", DAM_Id
        );
    }

    /// <summary>
    /// Forwards to InnerDeleteAttachment with a null transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeleteAttachment(int OFF_Id, int DEA_Id)
    {
        return InnerDeleteAttachment(OFF_Id, DEA_Id, null);
    }

    /// <summary>
    /// Deletes by DEA_Id, the same id that the attachment save methods pass as PDA_DEA_Id and
    /// DAA_DEA_Id.
    /// </summary>
    private bool InnerDeleteAttachment(int OFF_Id, int DEA_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_attachment", 
            "OFF_Id", OFF_Id,
            "DEA_Id", DEA_Id
        );
    }

    /// <summary>
    /// Transaction-only delete of a delivery capacity row, keyed by DCA_Id.
    /// </summary>
    private bool InnerDeleteDeliveryCapacity(int OFF_Id, int DCA_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_delivery_capacity", 
            "OFF_Id", OFF_Id,
            "DCA_Id", DCA_Id
        );
    }
    
    /// <summary>
    /// Transaction-only delete of a delivery product row, keyed by DPR_Id.
    /// </summary>
    private bool InnerDeleteDeliveryProduct(int OFF_Id, int DPR_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_delivery_product", 
            "OFF_Id", OFF_Id,
            "DPR_Id", DPR_Id
        );
    }

    /// <summary>
    /// Transaction-only delete of a delivery loose-item balance row, keyed by DLB_Id.
    /// </summary>
    private bool InnerDeleteDeliveryLooseItemBalance(int OFF_Id, int DLB_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_delivery_loose_item_balance", 
            "OFF_Id", OFF_Id,
            "DLB_Id", DLB_Id
        );
    }

    /// <summary>
    /// Forwards to InnerDeletePackage with a null transaction. It is the only delete here that
    /// needs a third id, EDT_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeletePackage(int OFF_Id, int PAC_Id, int EDT_Id)
    {
        return InnerDeletePackage(OFF_Id, PAC_Id, EDT_Id, null);
    }

    /// <summary>
    /// Sends EDT_Id alongside the package id. Callers must therefore supply it even when deleting
    /// inside their own transaction.
    /// </summary>
    private bool InnerDeletePackage(int OFF_Id, int PAC_Id, int EDT_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_package", 
            "OFF_Id", OFF_Id,
            "PAC_Id", PAC_Id,
            "EDT_Id", EDT_Id
        );
    }

    /// <summary>
    /// Deletes by delivery id rather than by package id, so one call covers the packages of a whole
    /// delivery. It is available under Windriver delete rights as well as Order delete rights, and
    /// it has no Inner twin.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    [MethodAccess(AOB_AccessObject.Windriver, ACL_AccessLevel.Delete)]
    public bool DeleteDeliveryPackages(int OFF_Id, int DEL_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ods_delete_delivery_packages", 
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id
        );
    }

    /// <summary>
    /// Forwards to InnerDeletePod with a null transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeletePod(int OFF_Id, int POD_Id)
    {
        return InnerDeletePod(OFF_Id, POD_Id, null);
    }

    /// <summary>
    /// Deletes one proof of delivery by POD_Id. Package links and attachments that point at it
    /// through PPD_POD_Id or PDA_POD_Id have their own delete procedures below.
    /// </summary>
    private bool InnerDeletePod(int OFF_Id, int POD_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_pod", 
            "OFF_Id", OFF_Id,
            "POD_Id", POD_Id
        );
    }

    /// <summary>
    /// Forwards to InnerDeletePackagePOD with a null transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeletePackagePOD(int OFF_Id, int PPD_Id)
    {
        return InnerDeletePackagePOD(OFF_Id, PPD_Id, null);
    }

    /// <summary>
    /// Removes one package proof-of-delivery link by PPD_Id, the id that InnerSavePackagePod writes
    /// back.
    /// </summary>
    private bool InnerDeletePackagePOD(int OFF_Id, int PPD_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_package_pod", 
            "OFF_Id", OFF_Id,
            "PPD_Id", PPD_Id
        );
    }

    /// <summary>
    /// Forwards to InnerDeleteProofOfDeliveryAttachment with a null transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeleteProofOfDeliveryAttachment(int OFF_Id, int PDA_Id)
    {
        return InnerDeleteProofOfDeliveryAttachment(OFF_Id, PDA_Id, null);
    }

    /// <summary>
    /// Removes the link row keyed by PDA_Id, not the attachment that PDA_DEA_Id points to;
    /// InnerDeleteAttachment handles that.
    /// </summary>
    private bool InnerDeleteProofOfDeliveryAttachment(int OFF_Id, int PDA_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_pod_attachment", 
            "OFF_Id", OFF_Id,
            "PDA_Id", PDA_Id
        );
    }

    /// <summary>
    /// Forwards to InnerDeleteDamageAttachment with a null transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeleteDamageAttachment(int OFF_Id, int DAA_Id)
    {
        return InnerDeleteDamageAttachment(OFF_Id, DAA_Id, null);
    }

    /// <summary>
    /// Removes the link row keyed by DAA_Id, the id passed to SaveDamageAttachment.
    /// </summary>
    private bool InnerDeleteDamageAttachment(int OFF_Id, int DAA_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_damage_attachment", 
            "OFF_Id", OFF_Id,
            "DAA_Id", DAA_Id
        );
    }
    
    /// <summary>
    /// Forwards to InnerDeleteDamagePackage with a null transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeleteDamagePackage(int OFF_Id, int DAP_Id)
    {
        return InnerDeleteDamagePackage(OFF_Id, DAP_Id, null);
    }

    /// <summary>
    /// Removes the damage-to-package link keyed by DAP_Id, the id that InnerSaveDamagePackage
    /// writes back.
    /// </summary>
    private bool InnerDeleteDamagePackage(int OFF_Id, int DAP_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_damage_package", 
            "OFF_Id", OFF_Id,
            "DAP_Id", DAP_Id
        );
    }

    /// <summary>
    /// Transaction-only delete of a dangerous goods record by DGO_Id. The package links to it are
    /// deleted separately by InnerDeleteDangerousGoodsPackage.
    /// </summary>
    private bool InnerDeleteDangerousGoods(int OFF_Id, int DGO_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_dangerous_goods", 
            "OFF_Id", OFF_Id,
            "DGO_Id", DGO_Id
        );
    }

    /// <summary>
    /// Transaction-only delete of the link keyed by DGP_Id, the id that
    /// InnerSaveDangerousGoodsPackage writes back.
    /// </summary>
    private bool InnerDeleteDangerousGoodsPackage(int OFF_Id, int DGP_Id, SqlTransaction transaction)
    {
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings {Transaction = transaction}, "k2_ods_delete_dangerous_goods_package", 
            "OFF_Id", OFF_Id,
            "DGP_Id", DGP_Id
        );
    }

    /// <summary>
    /// Deletes a package weight correction by PWC_Id in a single call, with no Inner twin and no
    /// transaction.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Delete)]
    public bool DeletePackageWeightCorrection(int OFF_Id, int PWC_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ods_delete_package_weight_correction", 
            "OFF_Id", OFF_Id,
            "PWC_Id", PWC_Id
        );
    }


    #endregion
}
