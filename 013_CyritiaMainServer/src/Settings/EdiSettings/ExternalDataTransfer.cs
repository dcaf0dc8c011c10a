/*
 * Reads and writes external data transfer settings for one OFF_Id through k2_edt_* stored
 * procedures on the injected IDatabaseAccess, and maps result rows into Model.ExternalDataTransfer
 * objects. Search builds list entries with LoadAsSearchResult. GetSingle does a full Load from the
 * first result table and adds the related ExternalDataCustomer rows from the second. Save writes
 * every setting in one procedure call and stores the id it returns back in the model. Only after
 * that does it save the related customers, so each of them carries that id. Every public method
 * carries MethodAccess for EDI_ExternalDataTransfer at Read, Update or Delete level.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings.EdiSettings;

/// <summary>
/// Every query in this class goes through the single IDatabaseAccess passed to the primary
/// constructor.
/// </summary>
public class ExternalDataTransfer(IDatabaseAccess databaseAccess) : IEditorDataAccess, IExternalDataTransfer, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess; 
    /// <summary>
    /// Returns the same instance held in _databaseAccess, so code that reads the property shares
    /// this object's database access.
    /// </summary>
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    /// <summary>
    /// Builds the model in memory only and sets just OFF_Id, with nothing read from or written to
    /// the database.
    /// </summary>
    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Read)]
    public Model.ExternalDataTransfer GetNew(int OFF_Id)
    {
        return new Model.ExternalDataTransfer {OFF_Id = OFF_Id};
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Update)]
    public Boolean SetActive(int OFF_Id, int EDT_Id, Boolean EDT_Active)
    {
        // Sends the flag for one transfer, scoped by both OFF_Id and EDT_Id, and returns the
        // Boolean that ExecuteNonQuery reports.
        return _databaseAccess.ExecuteNonQuery("k2_edt_set_active", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id, "EDT_Active", EDT_Active);
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Delete)]
    public Boolean CheckDelete(int OFF_Id, int EDT_Id)
    {
        // The scalar from the check procedure goes through Util.CheckForNullInteger before it is
        // compared.
        var single = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_edt_check_delete", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id));
        // Deletion is allowed only when the value is exactly 0; any other result, such as 2, makes
        // this return false.
        return single == 0;
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Delete)]
    public Boolean Delete(int OFF_Id, int EDT_Id)
    {
        // Delete does not call CheckDelete itself, so a caller that wants the check must run
        // CheckDelete first.
        return _databaseAccess.ExecuteNonQuery("k2_edt_delete", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id);
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Update)]
    public Boolean ChangeOrder(int OFF_Id, int EDT_Id, Boolean Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Update)]
    public Boolean ChangeOrderAlpha(int OFF_Id, Boolean falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Read)]
    public List<Model.ExternalDataTransfer> Search(int OFF_Id, Boolean activeOnly)
    {
        // activeOnly is forwarded as a procedure parameter, and the returned rows are not filtered
        // again in this code.
        var ds = _databaseAccess.ExecuteDataSet("k2_edt_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
        return FillModelList(ds);
    }

    /// <summary>
    /// Reads only the first table of the DataSet and turns each row into a list entry with
    /// LoadAsSearchResult, keeping row order. A table with no rows yields an empty list, not null.
    /// </summary>
    private static List<Model.ExternalDataTransfer> FillModelList(DataSet ds)
    {
        var ret = new List<Model.ExternalDataTransfer>();
        foreach (DataRow r in ds.Tables[0].Rows)
        {
            var mod = new Model.ExternalDataTransfer();
            mod.LoadAsSearchResult(r);
            ret.Add(mod);
        }
        return ret;
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Read)]
    public Model.ExternalDataTransfer GetSingle(int OFF_Id, int EDT_Id)
    {
        //Get from database
        var ds = _databaseAccess.ExecuteDataSet("k2_edt_get_single", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id);
        //Fill result
        var ret = new Model.ExternalDataTransfer();
        // With EDT_Id 0 the DataSet fetched above is never read, and the result is a blank model
        // with only OFF_Id set. For any other id the first table must hold at least one row,
        // because Rows[0] throws when it is empty.
        if (EDT_Id == 0)
        {
            ret.OFF_Id = OFF_Id;
        }
        else
        {
            //Fill single
            ret.Load(ds.Tables[0].Rows[0]);
            //Fill all ExternalDataCustomers
            foreach (DataRow r in ds.Tables[1].Rows)
            {
                // Each row of the second result table becomes an ExternalDataCustomer, loaded and
                // appended to ExternalDataCustomers in row order.
                var edc = new Model.ExternalDataCustomer();
                edc.Load(r);
                ret.ExternalDataCustomers.Add(edc);
            }
        }
        return ret;
    }

    
    [ReferenceIdValue()]
    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Update)]

    public void Save(Model.ExternalDataTransfer mod)
    {
        // The save procedure returns the record's id as a scalar, which is unboxed directly to int
        // and written back to mod.EDT_Id. A record that goes in with EDT_Id 0 therefore comes out
        // with its stored id. The cast throws if the scalar is null or is not a boxed int. The
        // reference ids marked Optional and EDT_ApiKey pass through NullIfZeroOrEmpty, and all
        // other values are sent as they stand.
        mod.EDT_Id = (int)_databaseAccess.ExecuteScalar("k2_edt_save"
            //Key
            , "OFF_Id", mod.OFF_Id
            , "EDT_Id", mod.EDT_Id
            //Relations
            , "EDT_CUS_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_CUS_Id) //Optional
            , "EDT_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_SCO_Id) //Optional
            , "EDT_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_HUB_Id) //Optional
            , "EDT_OAG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_OAG_Id) //Optional
            , "EDT_OAG_Id_Response", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_OAG_Id_Response) //Optional
            , "EDT_USR_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_USR_Id) //Optional
            , "EDT_EDF_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_EDF_Id) //Optional
            , "EDT_EDF_Id_Response", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_EDF_Id_Response) //Optional
            , "EDT_ETP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_ETP_Id) //Optional
            , "EDT_ETP_Id_Response", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_ETP_Id_Response) //Optional
            , "EDT_EDS_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_EDS_Id) //Optional
            , "EDT_EDA_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_EDA_Id) //Optional
            , "EDT_STS_Id_Response", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_STS_Id_Response) //Optional
            , "EDT_STS_Id_Revoke", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_STS_Id_Revoke) //Optional
            , "EDT_EDT_Id_SendOnlyImported", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_EDT_Id_SendOnlyImported) //Optional
            //Attributes
            , "EDT_PollerRetries", mod.EDT_PollerRetries
            , "EDT_PollerIntervalMinutes", mod.EDT_PollerIntervalMinutes
            , "EDT_Name", mod.EDT_Name
            , "EDT_OrderServiceUsername", mod.EDT_OrderServiceUsername
            , "EDT_OrderServicePassword", mod.EDT_OrderServicePassword
            , "EDT_OrderServiceIdentity", mod.EDT_OrderServiceIdentity
            , "EDT_ApiKey", _databaseAccess.NullIfZeroOrEmpty(mod.EDT_ApiKey)
            , "EDT_DuplicateUpdateDays", mod.EDT_DuplicateUpdateDays
            , "EDT_DuplicateExternalIdCheck", mod.EDT_DuplicateExternalIdCheck
            , "EDT_DuplicateExternalIdMerge", mod.EDT_DuplicateExternalIdMerge
            , "EDT_CreateNewOnUpdate", mod.EDT_CreateNewOnUpdate
            , "EDT_DuplicateFreightBillCheck", mod.EDT_DuplicateFreightBillCheck
            , "EDT_ResponseOnly", mod.EDT_ResponseOnly
            , "EDT_SendOnlyImported", mod.EDT_SendOnlyImported
            , "EDT_SendOnlyValidOrder", mod.EDT_SendOnlyValidOrder
            , "EDT_DoNotSendSpawnedOrder", mod.EDT_DoNotSendSpawnedOrder
            , "EDT_DoNotSendConsignedShipment", mod.EDT_DoNotSendConsignedShipment
            , "EDT_DoNotSendConsignments", mod.EDT_DoNotSendConsignments
            , "EDT_SendNew", mod.EDT_SendNew
            , "EDT_SendUpdate", mod.EDT_SendUpdate
            , "EDT_SendUpdateResponse", mod.EDT_SendUpdateResponse
            , "EDT_SendRevoke", mod.EDT_SendRevoke
            , "EDT_SendPod", mod.EDT_SendPod
            , "EDT_SendPackagePod", mod.EDT_SendPackagePod
            , "EDT_SendFreightBillScan", mod.EDT_SendFreightBillScan
            , "EDT_SendPackageScan", mod.EDT_SendPackageScan
            , "EDT_SendStatus", mod.EDT_SendStatus
            , "EDT_SendDamage", mod.EDT_SendDamage
            , "EDT_SendNewAttachment", mod.EDT_SendNewAttachment
            , "EDT_SendInternetConfirmation", mod.EDT_SendInternetConfirmation
            , "EDT_SendPositionInTransit", mod.EDT_SendPositionInTransit
            , "EDT_SendPriceItem", mod.EDT_SendPriceItem
            , "EDT_SendResponse", mod.EDT_SendResponse
            , "EDT_SendResponseOncePerFile", mod.EDT_SendResponseOncePerFile
            , "EDT_SendExternalCreditData", mod.EDT_SendExternalCreditData
            , "EDT_SendMerged", mod.EDT_SendMerged
            , "EDT_SendPackage", mod.EDT_SendPackage
            , "EDT_ServiceData", mod.EDT_ServiceData
            , "EDT_Customer", mod.EDT_Customer
            , "EDT_CustomerReference", mod.EDT_CustomerReference
            , "EDT_TimesAndStatusInfo", mod.EDT_TimesAndStatusInfo
            , "EDT_Info", mod.EDT_Info
            , "EDT_OrderData", mod.EDT_OrderData
            , "EDT_CustomsInformation", mod.EDT_CustomsInformation
            , "EDT_Pricing", mod.EDT_Pricing
            , "EDT_CashOnDelivery", mod.EDT_CashOnDelivery
            , "EDT_Shipment", mod.EDT_Shipment
            , "EDT_NotificationRequest", mod.EDT_NotificationRequest
            , "EDT_Package", mod.EDT_Package
            , "EDT_GoodsItem", mod.EDT_GoodsItem
            , "EDT_ExtraGoodsData", mod.EDT_ExtraGoodsData
            , "EDT_ProofOfDelivery", mod.EDT_ProofOfDelivery
            , "EDT_FreightBillScan", mod.EDT_FreightBillScan
            , "EDT_PackageScan", mod.EDT_PackageScan
            , "EDT_CollectionFreight", mod.EDT_CollectionFreight
            , "EDT_Document", mod.EDT_Document
            , "EDT_Resource", mod.EDT_Resource
            , "EDT_OrderAddress", mod.EDT_OrderAddress
            , "EDT_Vehicle", mod.EDT_Vehicle
            , "EDT_Driver", mod.EDT_Driver
            , "EDT_Subcontractor", mod.EDT_Subcontractor
            , "EDT_Damage", mod.EDT_Damage
            , "EDT_WorkingSession", mod.EDT_WorkingSession
            , "EDT_DangerousGoods", mod.EDT_DangerousGoods
            , "EDT_Query", mod.EDT_Query
            , "EDT_IncludeOrderDataInStatusUpdate", mod.EDT_IncludeOrderDataInStatusUpdate
            , "EDT_IncludeOrderDataInPod", mod.EDT_IncludeOrderDataInPod
            , "EDT_IncludeOrderDataInFreightBillScan", mod.EDT_IncludeOrderDataInFreightBillScan
            , "EDT_IncludeOrderDataInPackageScan", mod.EDT_IncludeOrderDataInPackageScan
            , "EDT_IncludeOrderDataInDamage", mod.EDT_IncludeOrderDataInDamage
            , "EDT_RegisterArrivalScanOnPackageWeightCorrection", mod.EDT_RegisterArrivalScanOnPackageWeightCorrection
            , "EDT_AllowUpdateForInvoicedOrder", mod.EDT_AllowUpdateForInvoicedOrder
            , "EDT_AllowUpdateOfTrashedOrderSec", mod.EDT_AllowUpdateOfTrashedOrderSec
            , "EDT_ExportAllCustomers", mod.EDT_ExportAllCustomers
            , "EDT_DisableEDCforPickupDelivery", mod.EDT_DisableEDCforPickupDelivery
            , "EDT_BatchIntervalMinutesRunTime", mod.EDT_BatchIntervalMinutesRunTime
            , "EDT_BatchMaxAttachmentsSizeMB", mod.EDT_BatchMaxAttachmentsSizeMB
            , "EDT_BatchFixedRunTime", mod.EDT_BatchFixedRunTime
            , "EDT_PauseExport", mod.EDT_PauseExport
            , "EDT_OnlyImportMappedCustomers", mod.EDT_OnlyImportMappedCustomers
            , "EDT_OnlyExportMappedCustomers", mod.EDT_OnlyExportMappedCustomers
            , "EDT_UseRawDataFormatAsResponse", mod.EDT_UseRawDataFormatAsResponse
            , "EDT_UseNewResponseFormat", mod.EDT_UseNewResponseFormat
            , "EDT_PollerNoAutoDelayOnRetry", mod.EDT_PollerNoAutoDelayOnRetry
            , "EDT_IsExternalCredit", mod.EDT_IsExternalCredit
            , "EDT_NoUpdateIfReadyForInvoicing", mod.EDT_NoUpdateIfReadyForInvoicing
        );
        //Save related ExternalDataCustomers
        var edc = new Server.Settings.EdiSettings.ExternalDataCustomer(_databaseAccess);
        // This must run after the scalar call so that each customer is stamped with the id just
        // returned. For example, a transfer saved with EDT_Id 0 that comes back as 57 gives every
        // customer EDC_EDT_Id 57 before ExternalDataCustomer.Update runs on it. An empty list
        // means only the transfer itself is written.
        foreach (var customer in mod.ExternalDataCustomers)
        {
            customer.EDC_EDT_Id = mod.EDT_Id;
            edc.Update(customer);
        }
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransfer, ACL_AccessLevel.Update)]
    public void SaveExampleFile(Model.ExternalDataTransfer mod)
    {
        // Sends only the two keys and the example file, so the full parameter list of Save is not
        // needed here. The Boolean from ExecuteNonQuery is discarded, so the caller gets no
        // success flag.
        _databaseAccess.ExecuteNonQuery("k2_edt_save_example_file"
            //Key
            , "OFF_Id", mod.OFF_Id
            , "EDT_Id", mod.EDT_Id
            //Attributes
            , "EDT_ExampleFile=text", mod.EDT_ExampleFile
        );
    }
}
