/*
 * Serves EDI order agreement settings by turning each operation into a call on a named stored
 * procedure through the injected IDatabaseAccess, the only state the class holds and the one
 * object every method uses. Reads come back as DataSets: Search maps the first table into list
 * models, while GetSingle loads one agreement and then fills its child collections from a fixed
 * sequence of result tables. Save writes the agreement row and copies the id the procedure returns
 * into the model. The per-detail save methods each write one child row linked to an agreement by
 * its OAG_Id. Every public method except the constructor and the DatabaseAccess property carries a
 * MethodAccess tag naming an access object and a level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.EdiSettings;

/// <summary>
/// Holds no data beyond the database access object, so one instance can serve any number of
/// agreements: every method receives the OFF_Id it works on as an argument instead of storing it.
/// </summary>
public class OrderAgreement : IEditorDataAccess, IOrderAgreement, IDatabaseAccesssProperty
{
    /// <summary>
    /// Readonly, so the instance given to the constructor is the one every call in this class goes
    /// through for its whole lifetime.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;
    /// <summary>
    /// Lets outside code reach the same database access instance this class calls, rather than a
    /// separate one.
    /// </summary>
    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    /// <summary>
    /// Only stores the argument; no query is run and nothing is opened here.
    /// </summary>
    public OrderAgreement(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// Builds the model in memory only, with no database call, and sets nothing but OFF_Id. Unlike
    /// GetSingle with OAG_Id 0, no child rows are added, so the collections stay as the model's own
    /// constructor leaves them.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.ReadOnly)]
    public Model.OrderAgreement GetNew(int OFF_Id)
    {
        return new Model.OrderAgreement { OFF_Id = OFF_Id };
    }

    /// <summary>
    /// Sends the flag together with both ids and returns whatever ExecuteNonQuery reports; nothing
    /// is read back, so a model the caller already holds keeps its old active value.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.ReadWrite)]
    public bool SetActive(int OFF_Id, int OAG_Id, bool OAG_Active)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_set_active",
            "OFF_Id", OFF_Id,
            "OAG_Id", OAG_Id,
            "OAG_Active", OAG_Active);
        return ret;
    }

    /// <summary>
    /// Asks k2_oag_check_delete for a single value and treats only zero as permission: a result
    /// that converts to 0 gives true, and one that converts to 2 gives false. Delete never calls
    /// this method, so a caller that wants the check must call CheckDelete first and honour its
    /// answer.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int OAG_Id)
    {
        bool ret;
        // CheckForNullInteger turns the raw scalar object into an int, so the comparison below
        // works on a plain number.
        int ok = Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar("k2_oag_check_delete",
                "OFF_Id", OFF_Id,
                "OAG_Id", OAG_Id));
        ret = ok == 0;
        return ret;
    }

    /// <summary>
    /// Shares the Delete access level with CheckDelete and passes back the bool from
    /// ExecuteNonQuery unchanged.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int OAG_Id)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_delete",
            "OFF_Id", OFF_Id,
            "OAG_Id", OAG_Id);
        return ret;
    }

    /// <summary>
    /// activeOnly is only passed on as a procedure parameter and no filtering happens in this
    /// method, so the list holds exactly the rows k2_oag_get_all returns for the OFF_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.ReadOnly)]
    public List<Model.OrderAgreement> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_oag_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);
        return FillModelList(ds);
    }

    /// <summary>
    /// Reads only the first table of the DataSet and makes one model per row, keeping row order;
    /// any further tables are ignored. An empty table yields an empty list, not null, so callers
    /// can iterate the result without a check.
    /// </summary>
    static List<Model.OrderAgreement> FillModelList(DataSet ds)
    {
        List<Model.OrderAgreement> l = new List<Model.OrderAgreement>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.OrderAgreement mod = new Model.OrderAgreement();
            // LoadAsSearchResult is used instead of the Load that GetSingle calls, and none of the
            // Add methods run, so these entries are list results and not fully loaded agreements.
            mod.LoadAsSearchResult(dr);
            l.Add(mod);
        }
        return l;
    }

    /// <summary>
    /// Expects k2_oag_get_single to return at least 29 tables in a fixed order: table 0 holds the
    /// agreement row and tables 1 to 28 each hold one kind of child row. Each loop index below is
    /// tied to that order, so adding or moving a result set in the procedure means shifting the
    /// indexes here as well; otherwise rows reach the wrong Add method.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.ReadOnly)]
    public Model.OrderAgreement GetSingle(int OFF_Id, int OAG_Id )
    {
        // The procedure runs even when OAG_Id is 0, so a new agreement still receives whatever
        // child tables the procedure returns for it.
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_oag_get_single",
            "OFF_Id", OFF_Id,
            "OAG_Id", OAG_Id);
        Model.OrderAgreement mod = new Model.OrderAgreement();
        // OAG_Id 0 marks an agreement that has not been saved yet: the main row is not read and
        // the model takes only OFF_Id, leaving its other fields at their defaults. Any other id
        // needs table 0 to hold at least one row, since Rows[0] is read directly and only that
        // first row is used.
        if (OAG_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }
        // Table 1 feeds AddAddServiceType, a separate list from the service types that table 14
        // feeds through AddServiceType.
        foreach (DataRow row in ds.Tables[1].Rows)
        {
            mod.AddAddServiceType(row);
        }
        // Each loop hands its raw DataRow to the model, which maps the columns itself, so this
        // method knows nothing about the child tables' columns.
        foreach (DataRow row in ds.Tables[2].Rows)
        {
            mod.AddAttachmentFileType(row);
        }
        foreach (DataRow row in ds.Tables[3].Rows)
        {
            mod.AddCapacityType(row);
        }
        foreach (DataRow row in ds.Tables[4].Rows)
        {
            mod.AddCustomerReference(row);
        }
        foreach (DataRow row in ds.Tables[5].Rows)
        {
            mod.AddDamageType(row);
        }
        foreach (DataRow row in ds.Tables[6].Rows)
        {
            mod.AddDeliveryOption(row);
        }
        foreach (DataRow row in ds.Tables[7].Rows)
        {
            mod.AddExpenseType(row);
        }
        foreach (DataRow row in ds.Tables[8].Rows)
        {
            mod.AddHub(row);
        }
        foreach (DataRow row in ds.Tables[9].Rows)
        {
            mod.AddNotificationType(row);
        }
        foreach (DataRow row in ds.Tables[10].Rows)
        {
            mod.AddPodType(row);
        }
        foreach (DataRow row in ds.Tables[11].Rows)
        {
            mod.AddPriceItem(row);
        }
        foreach (DataRow row in ds.Tables[12].Rows)
        {
            mod.AddProduct(row);
        }
        foreach (DataRow row in ds.Tables[13].Rows)
        {
            mod.AddRegion(row);
        }
        foreach (DataRow row in ds.Tables[14].Rows)
        {
            mod.AddServiceType(row);
        }
        foreach (DataRow row in ds.Tables[15].Rows)
        {
            mod.AddStatus(row);
        }
        foreach (DataRow row in ds.Tables[16].Rows)
        {
            mod.AddTrail(row);
        }
        foreach (DataRow row in ds.Tables[17].Rows)
        {
            mod.AddVehicleType(row);
        }
        foreach (DataRow row in ds.Tables[18].Rows)
        {
            mod.AddZipCode(row);
        }
        // Tables 19 and 27 load query sets and single queries respectively, matching the separate
        // SaveOrderAgreementQuerySet and SaveOrderAgreementQuery writers.
        foreach (DataRow row in ds.Tables[19].Rows)
        {
            mod.AddQuerySet(row);
        }
        foreach (DataRow row in ds.Tables[20].Rows)
        {
            mod.AddScanType(row);
        }
        foreach (DataRow row in ds.Tables[21].Rows)
        {
            mod.AddTimeFailure(row);
        }
        foreach (DataRow row in ds.Tables[22].Rows)
        {
            mod.AddMaterialSite(row);
        }
        foreach (DataRow row in ds.Tables[23].Rows)
        {
            mod.AddRoute(row);
        }
        foreach (DataRow row in ds.Tables[24].Rows)
        {
            mod.AddResponseType(row);
        }
        foreach (DataRow row in ds.Tables[25].Rows)
        {
            mod.AddMessageType(row);
        }
        foreach (DataRow row in ds.Tables[26].Rows)
        {
            mod.AddConsignmentType(row);
        }
        foreach (DataRow row in ds.Tables[27].Rows)
        {
            mod.AddQuery(row);
        }
        // Table 28 is the last one read. Extra tables from the procedure are ignored, while a
        // DataSet with fewer than 29 tables fails at the first missing index.
        foreach (DataRow row in ds.Tables[28].Rows)
        {
            mod.AddLooseItemType(row);
        }
        return mod;
    }

    /// <summary>
    /// Writes the whole agreement row in one call and assigns the procedure's scalar result to
    /// mod.OAG_Id, so the caller's object is updated in place. A model passed in with OAG_Id 0
    /// comes back holding the returned value, which the detail writers then need as their OAG_Id.
    /// The scalar must be a boxed int for the cast to succeed.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.ReadWrite)]
    [ReferenceIdValue]
    public void Save(Model.OrderAgreement mod)
    {
        // The optional references, such as OAG_PLI_Id, OAG_EMP_Id and the three HUB and three TPP
        // auto-print ids, go through NullIfZeroOrEmpty. OFF_Id, OAG_Id, OAG_OFF_Id_Resource and
        // all flags, texts and day counts are passed as they are. Each parameter name must match a
        // parameter of k2_oag_save.
        mod.OAG_Id = (int)_databaseAccess.ExecuteScalar("k2_oag_save",
            "OFF_Id", mod.OFF_Id,
            "OAG_Id", mod.OAG_Id,
            "OAG_PLI_Id", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_PLI_Id),
            "OAG_PCC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_PCC_Id), 
            "OAG_OFF_Id_Resource", mod.OAG_OFF_Id_Resource,
            "OAG_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_VHC_Id), 
            "OAG_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_EMP_Id), 
            "OAG_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_SCO_Id), 
            "OAG_PCA_Id", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_PCA_Id), 
            "OAG_PIE_Id", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_PIE_Id), 
            "OAG_HUB_Id_AutoPrintPackageLabel", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_HUB_Id_AutoPrintPackageLabel), 
            "OAG_HUB_Id_AutoPrintSortLabel", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_HUB_Id_AutoPrintSortLabel), 
            "OAG_HUB_Id_AutoPrintFreightBill", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_HUB_Id_AutoPrintFreightBill), 
            "OAG_TPP_Id_AutoPrintPackageLabel", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_TPP_Id_AutoPrintPackageLabel), 
            "OAG_TPP_Id_AutoPrintSortLabel", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_TPP_Id_AutoPrintSortLabel), 
            "OAG_TPP_Id_AutoPrintFreightBill", _databaseAccess.NullIfZeroOrEmpty(mod.OAG_TPP_Id_AutoPrintFreightBill), 
            "OAG_ExtraDaysOrderDate", mod.OAG_ExtraDaysOrderDate, 
            "OAG_ExtraDaysPickupDate", mod.OAG_ExtraDaysPickupDate, 
            "OAG_ExtraDaysDeliveryDate", mod.OAG_ExtraDaysDeliveryDate, 
            "OAG_SetDateByNextOpeningHoursExtraDays", mod.OAG_SetDateByNextOpeningHoursExtraDays, 
            "OAG_Code", mod.OAG_Code, 
            "OAG_Name", mod.OAG_Name, 
            "OAG_Descr", mod.OAG_Descr, 
            "OAG_CustomerCodeSender", mod.OAG_CustomerCodeSender, 
            "OAG_CustomerCodeReceiver", mod.OAG_CustomerCodeReceiver, 
            "OAG_AutoCreateFreightBillNumbers", mod.OAG_AutoCreateFreightBillNumbers, 
            "OAG_AutoCreatePackageIds", mod.OAG_AutoCreatePackageIds, 
            "OAG_Validate", mod.OAG_Validate, 
            "OAG_OverrideCustomerPriceList", mod.OAG_OverrideCustomerPriceList, 
            "OAG_PickupDateAsOrderDate", mod.OAG_PickupDateAsOrderDate, 
            "OAG_DeliveryDateAsOrderDate", mod.OAG_DeliveryDateAsOrderDate, 
            "OAG_ConvertToUpperCase", mod.OAG_ConvertToUpperCase, 
            "OAG_NoAutoDispatch", mod.OAG_NoAutoDispatch, 
            "OAG_NoSpawn", mod.OAG_NoSpawn, 
            "OAG_CopyCustomerCodeToPurchaser", mod.OAG_CopyCustomerCodeToPurchaser,
            "OAG_TrashRevokedOrders", mod.OAG_TrashRevokedOrders,
            "OAG_HandleMissedOrders", mod.OAG_HandleMissedOrders,
            "OAG_UseInternalMessageAsSendersInstruction", mod.OAG_UseInternalMessageAsSendersInstruction,
            "OAG_UseHubAddressAsAddress", mod.OAG_UseHubAddressAsAddress,
            "OAG_UseCalculatedDimensions", mod.OAG_UseCalculatedDimensions,
            "OAG_ValidOrder", mod.OAG_ValidOrder,
            "OAG_ReadyForInvoicing", mod.OAG_ReadyForInvoicing,
            "OAG_NotToBeInvoiced", mod.OAG_NotToBeInvoiced,
            "OAG_NotToBeCredited", mod.OAG_NotToBeCredited,
            "OAG_HideUntilScanned", mod.OAG_HideUntilScanned,
            "OAG_ResetOrderDateOnFirstScan", mod.OAG_ResetOrderDateOnFirstScan,
            "OAG_ConsolidateOnInscan", mod.OAG_ConsolidateOnInscan,
            "OAG_NoFuelExtra", mod.OAG_NoFuelExtra,
            "OAG_NoCurrencyExtra", mod.OAG_NoCurrencyExtra,
            "OAG_CreateNewCustomer", mod.OAG_CreateNewCustomer,
            "OAG_OnlyExportAffectedShipment", mod.OAG_OnlyExportAffectedShipment,
            "OAG_ConnectUnknownAttachments", mod.OAG_ConnectUnknownAttachments,
            "OAG_ConnectUnknownPackageScans", mod.OAG_ConnectUnknownPackageScans,
            "OAG_ConnectUnknownPackageWeightCorrections", mod.OAG_ConnectUnknownPackageWeightCorrections,
            "OAG_NextWorkingDay", mod.OAG_NextWorkingDay,
            "OAG_NextWorkingDayPickupDate", mod.OAG_NextWorkingDayPickupDate,
            "OAG_NextWorkingDayDeliveryDate", mod.OAG_NextWorkingDayDeliveryDate,
            "OAG_NextWorkingDayExtraDays", mod.OAG_NextWorkingDayExtraDays,
            "OAG_HandleEdifactSpecialCharacters", mod.OAG_HandleEdifactSpecialCharacters,
            "OAG_ConvertTimesFromUTC", mod.OAG_ConvertTimesFromUTC,
            "OAG_ConvertTimesToUTC", mod.OAG_ConvertTimesToUTC,
            "OAG_SetTimeByOpeningHours", mod.OAG_SetTimeByOpeningHours,
            "OAG_SetDateByNextOpeningHours", mod.OAG_SetDateByNextOpeningHours,
            "OAG_SetDeliveryStatusOnFirstArrivalScan", mod.OAG_SetDeliveryStatusOnFirstArrivalScan,
            "OAG_NoTerminalEDI",mod.OAG_NoTerminalEDI,
            "OAG_NoUpdateOriginalValuesPackageWeightCorrections",mod.OAG_NoUpdateOriginalValuesPackageWeightCorrections,
            "OAG_UpdateShipmentStatusSubcontractorMissing",mod.OAG_UpdateShipmentStatusSubcontractorMissing,
            "OAG_UseShipmentServiceTypeAsServiceType",mod.OAG_UseShipmentServiceTypeAsServiceType,
            "OAG_CurrentTimeEarliestAutoDispatchTime",mod.OAG_CurrentTimeEarliestAutoDispatchTime,
            "OAG_IncludeDeliveredPackageWeightCorrections",mod.OAG_IncludeDeliveredPackageWeightCorrections,
            "OAG_GetMessageCounters",mod.OAG_GetMessageCounters,
            "OAG_UseMainPrice",mod.OAG_UseMainPrice,
            "OAG_AllowSaveOrderWithoutPriceFromEDI", mod.OAG_AllowSaveOrderWithoutPriceFromEDI
            );
    }

    /// <summary>
    /// Like every detail writer, it is tagged with the Details access object rather than the
    /// agreement one and sends OFF_Id first. This row passes no id of its own, only the agreement
    /// id, OAA_PAT_Id, a Code and a Default flag.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementAddServiceType(OrderAgreementAddServiceType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_add_service_type",
            "OFF_Id", itm.OFF_Id,
            "OAA_OAG_Id", itm.OAA_OAG_Id,
            "OAA_PAT_Id", itm.OAA_PAT_Id,
            "OAA_Code", itm.OAA_Code,
            "OAA_Default", itm.OAA_Default);
        return ret;
    }

    /// <summary>
    /// Carries the most switches of the detail rows: the two file-naming choices, NoExport,
    /// CreatePod and NoPodImage, all passed straight through with the OAF_REP_Id and OAF_ECF_Id
    /// references.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementAttachmentFileType(OrderAgreementAttachmentFileType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_attachment_file_type",
            "OFF_Id", itm.OFF_Id,
            "OAF_OAG_Id", itm.OAF_OAG_Id,
            "OAF_FFT_Id", itm.OAF_FFT_Id,
            "OAF_REP_Id", itm.OAF_REP_Id,
            "OAF_ECF_Id", itm.OAF_ECF_Id,
            "OAF_FreightBillNumberAsFileName", itm.OAF_FreightBillNumberAsFileName,
            "OAF_ExternalIdAsFileName", itm.OAF_ExternalIdAsFileName,
            "OAF_NoExport", itm.OAF_NoExport,
            "OAF_CreatePod", itm.OAF_CreatePod,
            "OAF_NoPodImage", itm.OAF_NoPodImage,
            "OAF_Default", itm.OAF_Default);
        return ret;
    }

    /// <summary>
    /// Links ORN_ERT_Id to ORN_STS_Id with only a NoExport switch; unlike most detail rows it sends
    /// no Code or Default.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementResponseType(OrderAgreementResponseType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_response_type",
            "OFF_Id", itm.OFF_Id,
            "ORN_OAG_Id", itm.ORN_OAG_Id,
            "ORN_ERT_Id", itm.ORN_ERT_Id,
            "ORN_STS_Id", itm.ORN_STS_Id,
            "ORN_NoExport", itm.ORN_NoExport);
        return ret;
    }

    /// <summary>
    /// Sends the three switches OMT_Export, OMT_NoImport and OMT_SendResponse and no Code, so a
    /// message type row is set by these flags alone.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementMessageType(OrderAgreementMessageType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_message_type",
            "OFF_Id", itm.OFF_Id,
            "OMT_OAG_Id", itm.OMT_OAG_Id,
            "OMT_EMT_Id", itm.OMT_EMT_Id,
            "OMT_Export", itm.OMT_Export,
            "OMT_NoImport", itm.OMT_NoImport,
            "OMT_SendResponse", itm.OMT_SendResponse);
        return ret;
    }

    /// <summary>
    /// Uses the common five-value shape: OFF_Id, the agreement id, the referenced id, a Code and a
    /// Default. The customer reference, material site, delivery option, expense type, hub, product,
    /// region, trail, time failure and consignment type writers repeat it.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementCapacityType(OrderAgreementCapacityType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_capacity_type",
            "OFF_Id", itm.OFF_Id,
            "OAC_OAG_Id", itm.OAC_OAG_Id,
            "OAC_CAT_Id", itm.OAC_CAT_Id,
            "OAC_Code", itm.OAC_Code,
            "OAC_Default", itm.OAC_Default);
        return ret;
    }

    /// <summary>
    /// Same shape as the capacity writer, with OCE_CRE_Id as the referenced id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementCustomerReference(OrderAgreementCustomerReference itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_customer_reference",
            "OFF_Id", itm.OFF_Id,
            "OCE_OAG_Id", itm.OCE_OAG_Id,
            "OCE_CRE_Id", itm.OCE_CRE_Id,
            "OCE_Code", itm.OCE_Code,
            "OCE_Default", itm.OCE_Default);
        return ret;
    }

    /// <summary>
    /// Adds OAM_NoExport to the common shape, placed between Code and Default in the parameter
    /// list.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementDamageType(OrderAgreementDamageType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_damage_type",
            "OFF_Id", itm.OFF_Id,
            "OAM_OAG_Id", itm.OAM_OAG_Id,
            "OAM_DAT_Id", itm.OAM_DAT_Id,
            "OAM_Code", itm.OAM_Code,
            "OAM_NoExport", itm.OAM_NoExport,
            "OAM_Default", itm.OAM_Default);
        return ret;
    }

    /// <summary>
    /// Stores the material site rows that GetSingle reads from table 22.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementMaterialSite(OrderAgreementMaterialSite itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_material_site",
            "OFF_Id", itm.OFF_Id,
            "OAL_OAG_Id", itm.OAL_OAG_Id,
            "OAL_MAS_Id", itm.OAL_MAS_Id,
            "OAL_Code", itm.OAL_Code,
            "OAL_Default", itm.OAL_Default);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementDeliveryOption(OrderAgreementDeliveryOption itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_delivery_option",
            "OFF_Id", itm.OFF_Id,
            "OAO_OAG_Id", itm.OAO_OAG_Id,
            "OAO_DEO_Id", itm.OAO_DEO_Id,
            "OAO_Code", itm.OAO_Code,
            "OAO_Default", itm.OAO_Default);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementExpenseType(OrderAgreementExpenseType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_expense_type",
            "OFF_Id", itm.OFF_Id,
            "OAE_OAG_Id", itm.OAE_OAG_Id,
            "OAE_PET_Id", itm.OAE_PET_Id,
            "OAE_Code", itm.OAE_Code,
            "OAE_Default", itm.OAE_Default);
        return ret;
    }

    /// <summary>
    /// Saves a hub mapping with its own Code and Default; these rows are separate from the three
    /// OAG_HUB_Id_AutoPrint values that Save stores on the agreement row.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementHub(OrderAgreementHub itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_hub",
            "OFF_Id", itm.OFF_Id,
            "OAH_OAG_Id", itm.OAH_OAG_Id,
            "OAH_HUB_Id", itm.OAH_HUB_Id,
            "OAH_Code", itm.OAH_Code,
            "OAH_Default", itm.OAH_Default);
        return ret;
    }

    /// <summary>
    /// Besides Code and Default, it passes two REP references, one for the freight bill and one for
    /// the package label.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementNotificationType(OrderAgreementNotificationType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_notification_type",
            "OFF_Id", itm.OFF_Id,
            "OAN_OAG_Id", itm.OAN_OAG_Id,
            "OAN_NOT_Id", itm.OAN_NOT_Id,
            "OAN_REP_Id_FreightBill", itm.OAN_REP_Id_FreightBill,
            "OAN_REP_Id_PackageLabel", itm.OAN_REP_Id_PackageLabel,
            "OAN_Code", itm.OAN_Code,
            "OAN_Default", itm.OAN_Default);
        return ret;
    }

    /// <summary>
    /// One of five detail writers that also send the row's own id, here OAD_Id; the service type,
    /// status, vehicle type and route writers are the others. It adds a second POT reference for
    /// partial packages, a SubCode and a Descr.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementPodType(Model.OrderAgreementPodType mod)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_proof_of_delivery_type",
            "OFF_Id", mod.OFF_Id, 
            "OAD_Id", mod.OAD_Id, 
            "OAD_OAG_Id", mod.OAD_OAG_Id, 
            "OAD_POT_Id", mod.OAD_POT_Id, 
            "OAD_STS_Id_NoImport", mod.OAD_STS_Id_NoImport, 
            "OAD_ECF_Id", mod.OAD_ECF_Id, 
            "OAD_REP_Id", mod.OAD_REP_Id, 
            "OAD_POT_Id_PartialPackages", mod.OAD_POT_Id_PartialPackages, 
            "OAD_Code", mod.OAD_Code, 
            "OAD_SubCode", mod.OAD_SubCode, 
            "OAD_Descr", mod.OAD_Descr, 
            "OAD_NoExport", mod.OAD_NoExport, 
            "OAD_CreateUnknownPackagePod", mod.OAD_CreateUnknownPackagePod, 
            "OAD_Default", mod.OAD_Default);
        return ret;
    }

    /// <summary>
    /// Besides NoExport, it passes three separate switches, OAI_ExportNew, OAI_ExportUpdate and
    /// OAI_ExportImported, and a MatchCode next to the normal Code, all unchanged.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementPriceItem(OrderAgreementPriceItem itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_price_item",
            "OFF_Id", itm.OFF_Id,
            "OAI_OAG_Id", itm.OAI_OAG_Id,
            "OAI_PCC_Id", itm.OAI_PCC_Id,
            "OAI_Code", itm.OAI_Code,
            "OAI_NoExport", itm.OAI_NoExport,
            "OAI_ExportNew", itm.OAI_ExportNew,
            "OAI_ExportUpdate", itm.OAI_ExportUpdate,
            "OAI_ExportImported", itm.OAI_ExportImported,
            "OAI_MatchCode", itm.OAI_MatchCode,
            "OAI_Default", itm.OAI_Default);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementProduct(OrderAgreementProduct itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_product",
            "OFF_Id", itm.OFF_Id,
            "OAP_OAG_Id", itm.OAP_OAG_Id,
            "OAP_PRO_Id", itm.OAP_PRO_Id,
            "OAP_Code", itm.OAP_Code,
            "OAP_Default", itm.OAP_Default);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementRegion(OrderAgreementRegion itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_region",
            "OFF_Id", itm.OFF_Id,
            "OAR_OAG_Id", itm.OAR_OAG_Id,
            "OAR_REG_Id", itm.OAR_REG_Id,
            "OAR_Code", itm.OAR_Code,
            "OAR_Default", itm.OAR_Default);
        return ret;
    }

    /// <summary>
    /// Stores the rows GetSingle reads from table 14; add service types from table 1 go through
    /// SaveOrderAgreementAddServiceType instead.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementServiceType(Model.OrderAgreementServiceType mod)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_service_type",
            "OFF_Id", mod.OFF_Id, 
            "OAS_Id", mod.OAS_Id, 
            "OAS_OAG_Id", mod.OAS_OAG_Id, 
            "OAS_PST_Id", mod.OAS_PST_Id, 
            "OAS_Code", mod.OAS_Code,
            "OAS_NoExport", mod.OAS_NoExport, 
            "OAS_Default", mod.OAS_Default);
        return ret;
    }

    /// <summary>
    /// Carries both NoExport and NoImport switches plus OAT_OnlyExportOrderStatus, and sends OAT_Id
    /// for the row itself.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementStatus(OrderAgreementStatus itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_status",
            "OFF_Id", itm.OFF_Id,
            "OAT_Id", itm.OAT_Id,
            "OAT_OAG_Id", itm.OAT_OAG_Id,
            "OAT_STS_Id", itm.OAT_STS_Id,
            "OAT_Code", itm.OAT_Code,
            "OAT_NoExport", itm.OAT_NoExport,
            "OAT_NoImport", itm.OAT_NoImport,
            "OAT_OnlyExportOrderStatus", itm.OAT_OnlyExportOrderStatus,
            "OAT_Default", itm.OAT_Default);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementTrail(OrderAgreementTrail itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_trail",
            "OFF_Id", itm.OFF_Id,
            "OAU_OAG_Id", itm.OAU_OAG_Id,
            "OAU_TRA_Id", itm.OAU_TRA_Id,
            "OAU_Code", itm.OAU_Code,
            "OAU_Default", itm.OAU_Default);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementVehicleType(OrderAgreementVehicleType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_vehicle_type",
            "OFF_Id", itm.OFF_Id,
            "OAV_Id", itm.OAV_Id,
            "OAV_OAG_Id", itm.OAV_OAG_Id,
            "OAV_PVT_Id", itm.OAV_PVT_Id,
            "OAV_Code", itm.OAV_Code,
            "OAV_Default", itm.OAV_Default);
        return ret;
    }

    /// <summary>
    /// Maps OAZ_ZipCodeEDI to OAZ_ZipCodeK2 with no Code or Default, so the pair of codes is the
    /// whole record.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementZipCode(OrderAgreementZipCode itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_zip_code",
            "OFF_Id", itm.OFF_Id,
            "OAZ_OAG_Id", itm.OAZ_OAG_Id,
            "OAZ_ZipCodeEDI", itm.OAZ_ZipCodeEDI,
            "OAZ_ZipCodeK2", itm.OAZ_ZipCodeK2);
        return ret;
    }
    /// <summary>
    /// Common shape plus OAQ_NoExport, which is sent after Default rather than before it as in the
    /// damage writer.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementQuerySet(OrderAgreementQuerySet itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_query_set",
            "OFF_Id", itm.OFF_Id,
            "OAQ_OAG_Id", itm.OAQ_OAG_Id,
            "OAQ_QUS_Id", itm.OAQ_QUS_Id,
            "OAQ_Code", itm.OAQ_Code,
            "OAQ_Default", itm.OAQ_Default,
            "OAQ_NoExport", itm.OAQ_NoExport);
        return ret;
    }

    /// <summary>
    /// Sends only the agreement id, OQU_QUE_Id and a Code, with no Default; loose item types are
    /// saved with the same reduced set.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementQuery(OrderAgreementQuery itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_query",
            "OFF_Id", itm.OFF_Id,
            "OQU_OAG_Id", itm.OQU_OAG_Id,
            "OQU_QUE_Id", itm.OQU_QUE_Id,
            "OQU_Code", itm.OQU_Code);
        return ret;
    }

    /// <summary>
    /// Sends a parameter named plain Use, with no OAY_ prefix, taken from itm.Use, next to
    /// OAY_HubOnly, OAY_NoHubOnly and OAY_NoExport; there is no Code for scan types.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementScanType(OrderAgreementScanType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_scan_type",
            "OFF_Id", itm.OFF_Id,
            "OAY_OAG_Id", itm.OAY_OAG_Id,
            "OAY_PSY_Id", itm.OAY_PSY_Id,
            "OAY_HubOnly", itm.OAY_HubOnly,
            "OAY_NoHubOnly", itm.OAY_NoHubOnly,
            "OAY_NoExport", itm.OAY_NoExport,
            "Use", itm.Use);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementTimeFailure(OrderAgreementTimeFailure itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_time_failure",
            "OFF_Id", itm.OFF_Id,
            "OTF_OAG_Id", itm.OTF_OAG_Id,
            "OTF_TFR_Id", itm.OTF_TFR_Id,
            "OTF_Code", itm.OTF_Code,
            "OTF_Default", itm.OTF_Default);
        return ret;
    }

    /// <summary>
    /// Sends ORO_Id for the row itself as well as the agreement and ORO_ROU_Id references.
    /// </summary>
    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementRoute(OrderAgreementRoute itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_route",
            "OFF_Id", itm.OFF_Id,
            "ORO_Id", itm.ORO_Id,
            "ORO_OAG_Id", itm.ORO_OAG_Id,
            "ORO_ROU_Id", itm.ORO_ROU_Id,
            "ORO_Code", itm.ORO_Code,
            "ORO_Default", itm.ORO_Default);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementConsignmentType(OrderAgreementConsignmentType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_consignment_type",
            "OFF_Id", itm.OFF_Id,
            "OCN_OAG_Id", itm.OCN_OAG_Id,
            "OCN_CNT_Id", itm.OCN_CNT_Id,
            "OCN_Code", itm.OCN_Code,
            "OCN_Default", itm.OCN_Default);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement_Details, ACL_AccessLevel.ReadWrite)]
    public bool SaveOrderAgreementLooseItemType(OrderAgreementLooseItemType itm)
    {
        bool ret = _databaseAccess.ExecuteNonQuery("k2_oag_save_order_agreement_loose_item_type",
            "OFF_Id", itm.OFF_Id,
            "OLI_OAG_Id", itm.OLI_OAG_Id,
            "OLI_LIT_Id", itm.OLI_LIT_Id,
            "OLI_Code", itm.OLI_Code);
        return ret;
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.ReadWrite)] 
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        throw new NotImplementedException();
    }

    [MethodAccess(AOB_AccessObject.K2_Setup_EDI_Order_Agreement, ACL_AccessLevel.ReadWrite)] 
    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        throw new NotImplementedException();
    }
}
