/*
 * Reads and writes subcontractor register records, each method running one stored procedure
 * through the injected IDatabaseAccess and carrying a MethodAccess attribute that names the access
 * object and level. Reads come in two shapes: Search builds lightweight rows from a single result
 * table, while GetSingle and GetAllForExcelExport share LoadDataSet, which combines four result
 * tables into subcontractors with their delivery options, attachments and accounting rules. Save
 * writes the subcontractor first and then uses the returned id to save those child collections,
 * passing accounting rules to the AccountingScheme built in the constructor. The remaining methods
 * toggle the active flag, reorder, check and delete records, test codes and ledger numbers for
 * clashes, and store a salted password hash.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers;

public class Subcontractor : IEditorDataAccess, ISubcontractor, IDatabaseAccesssProperty
{
    /// <summary>
    /// Built in the constructor over the same database access, so accounting rule saves go through
    /// the same IDatabaseAccess as the subcontractor rows.
    /// </summary>
    protected readonly IAccountingScheme _accountingScheme;
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public Subcontractor(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
        _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);

        _databaseAccess = databaseAccess;
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Read)]
    public Model.Subcontractor GetNew(int OFF_Id)
    {
        // The new record starts with OFF_Id set, and SCO_Id keeps its model default, so a later
        // Save treats it as new.
        Model.Subcontractor subcontractor = new Model.Subcontractor
        {
            OFF_Id = OFF_Id
        };
        DataSet dsDefault = _databaseAccess.ExecuteDataSet("k2_sco_get_default"
            , "OFF_Id", OFF_Id);

        // If the default procedure returns no rows, SCO_COU_Id keeps the model default; otherwise
        // only the first row's COU_Id is used.
        if (!Util.DataSetEmpty(dsDefault))
        {
            subcontractor.SCO_COU_Id = (int)dsDefault.Tables[0].Rows[0]["COU_Id"];
        }

        return subcontractor;
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int SCO_Id, bool SCO_Active)
    {
        // Returns the bool that ExecuteNonQuery reports rather than throwing, so callers must
        // check the result.
        return _databaseAccess.ExecuteNonQuery("k2_sco_set_active",
            "OFF_Id", OFF_Id,
            "SCO_Id", SCO_Id,
            "SCO_Active", SCO_Active);
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int SCO_Id)
    {
        // The delete is allowed only when the procedure's scalar comes out as 0 after
        // CheckForNullInteger; any other value blocks it.
        int CheckOK = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sco_check_delete",
            "OFF_Id", OFF_Id,
            "SCO_Id", SCO_Id));
        return CheckOK == 0;
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int SCO_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_sco_delete",
            "OFF_Id", OFF_Id,
            "SCO_Id", SCO_Id);
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int SCO_Id, bool Up)
    {
        // Up selects the direction in which this single record moves within the office's ordering.
        return _databaseAccess.ExecuteNonQuery("k2_sco_change_order"
            , "OFF_Id", OFF_Id
            , "SCO_Id", SCO_Id
            , "Up", Up);
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Reorders every subcontractor of the office at once, with the Falling flag passed as the
        // direction.
        return _databaseAccess.ExecuteNonQuery("k2_sco_change_order_alpha"
            , "OFF_Id", OFF_Id
            , "Falling", falling);
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Read)]
    public List<Model.Subcontractor> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_sco_get_all"
            , "OFF_Id", OFF_Id
            , "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    /// <summary>
    /// Reads only table 0 and calls LoadAsSearchResult, so the items carry no delivery options,
    /// attachments or accounting rules; an empty table gives an empty list.
    /// </summary>
    private static List<Model.Subcontractor> FillModelList(DataSet ds)
    {
        List<Model.Subcontractor> modelList = new();
        foreach (DataRow r in ds.Tables[0].Rows)
        {
            Model.Subcontractor m = new Model.Subcontractor();
            m.LoadAsSearchResult(r);
            modelList.Add(m);
        }

        return modelList;
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Read)]
    public Model.Subcontractor GetSingle(int OFF_Id, int SCO_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_sco_get_single",
            "OFF_Id", OFF_Id,
            "SCO_Id", SCO_Id);

        // Indexing [0] is safe even when no row matches, because LoadDataSet then returns a single
        // blank subcontractor with only OFF_Id set.
        List<Model.Subcontractor> mods = LoadDataSet(OFF_Id, ds);
        return mods[0];
    }

    /// <summary>
    /// Expects the procedure's tables in a fixed order: 0 subcontractors, 1 delivery options, 2
    /// attachments, 3 accounting rules. Changing that order in the procedure means changing the
    /// indexes here and in LoadAccountingRules.
    /// </summary>
    private static List<Model.Subcontractor> LoadDataSet(int OFF_Id, DataSet ds)
    {
        List<Model.Subcontractor> modList = new List<Model.Subcontractor>();
        Dictionary<int, Model.Subcontractor> modDictionary = new Dictionary<int, Model.Subcontractor>();

        // With no subcontractor rows, a placeholder is registered under key 0, so child rows whose
        // parent id is 0 attach to it.
        if (ds.Tables[0].Rows.Count == 0)
        {
            modList.Add(new Model.Subcontractor { OFF_Id = OFF_Id });
            modDictionary.Add(0, modList[0]);
        }
        else
        {
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                Model.Subcontractor m = new Model.Subcontractor();
                m.Load(r);
                modList.Add(m);
                // Dictionary.Add throws if table 0 repeats an SCO_Id, so each subcontractor must
                // appear once.
                modDictionary.Add(m.SCO_Id, m);
            }
        }

        foreach (DataRow r in ds.Tables[1].Rows)
        {
            SubcontractorDeliveryOption? sdo = new SubcontractorDeliveryOption();
            sdo.Load(r);
            // Child rows whose parent id is not in the dictionary are dropped without error.
            if (modDictionary.TryGetValue(sdo.SDO_SCO_Id, out Model.Subcontractor? mod))
            {
                mod.SubcontractorDeliveryOptions.Add(sdo);
            }
        }

        foreach (DataRow r in ds.Tables[2].Rows)
        {
            var attachment = new Model.RegisterAttachment();
            attachment.Load(r);
            if (modDictionary.TryGetValue(attachment.REA_SCO_Id, out Model.Subcontractor? mod))
            {
                mod.RegisterAttachments.Add(attachment);
            }
        }

        // LoadAccountingRules is given table index 3 to read the rule rows of this combined result
        // set.
        List<AccountingRuleGroup> accountingRuleGroups = Economy.AccountingScheme.LoadAccountingRules(OFF_Id, ds, accountingRuleDsTableIndex: 3);

        foreach (AccountingRuleGroup algr in accountingRuleGroups)
        {
            // A group is tied to the subcontractor named by its first rule with a nonzero
            // ACR_SCO_Id; for example, rules with ACR_SCO_Id 0, 12, 12 give refId 12. A group with
            // no such rule is skipped.
            int refId = algr.AllNotNull.FirstOrDefault(a => a.ACR_SCO_Id != 0)?.ACR_SCO_Id ?? 0;
            if (refId != 0)
            {
                if (modDictionary.TryGetValue(refId, out Model.Subcontractor? mod))
                {
                    mod.AccountingRules = algr;
                }
            }
        }

        // Runs after the group assignment so that only subcontractors left without a group receive
        // the empty one.
        foreach (Model.Subcontractor mod in modList)
        {
            if (mod.AccountingRules is null)
            {
                // If no accounting rules exist, we still need to provide a default empty set
                mod.AccountingRules = AccountingRuleGroup.GetNewEmpty();
            }
        }

        return modList;
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Write)]
    [ReferenceIdValue] // See attribute comment.
    public void Save(Model.Subcontractor mod)
    {
        // A null code is stored as an empty string before it is written.
        if (mod.SCO_Code == null)
        {
            mod.SCO_Code = "";
        }
        // The procedure returns the saved row's id, which replaces SCO_Id so a new record gets its
        // database id before any child rows are written.
        mod.SCO_Id = (int)_databaseAccess.ExecuteScalar("k2_sco_save",
            "OFF_Id", mod.OFF_Id,
            "SCO_Id", mod.SCO_Id,
            "SCO_COU_Id", mod.SCO_COU_Id,
            "SCO_IPC_Id", mod.SCO_IPC_Id,
            "SCO_RPA_Id", mod.SCO_RPA_Id,
            "SCO_RPS_Id", mod.SCO_RPS_Id,
            "SCO_SII_Id", mod.SCO_SII_Id,
            "SCO_FEG_Id", mod.SCO_FEG_Id,
            "SCO_CEG_Id", mod.SCO_CEG_Id,
            "SCO_IOS_Id", mod.SCO_IOS_Id,
            "SCO_CUS_Id", mod.SCO_CUS_Id,
            "SCO_SCS_Id", mod.SCO_SCS_Id,
            "SCO_REP_Id_SupplierBill", mod.SCO_REP_Id_SupplierBill,
            "SCO_CUR_Id", mod.SCO_CUR_Id,
            "SCO_FUE_Id", mod.SCO_FUE_Id,
            "SCO_SendsInvoice", mod.SCO_SendsInvoice,
            "SCO_NoFuelExtra", mod.SCO_NoFuelExtra,
            "SCO_NoCurrencyExtra", mod.SCO_NoCurrencyExtra,
            "SCO_CreateAutomaticCostPriceItems", mod.SCO_CreateAutomaticCostPriceItems,
            "SCO_DoNotSendExternalCredit", mod.SCO_DoNotSendExternalCredit,
            "SCO_Code", mod.SCO_Code,
            "SCO_LedgerNumber", mod.SCO_LedgerNumber,
            "SCO_Name", mod.SCO_Name,
            "SCO_ExternalUrl", mod.SCO_ExternalUrl,
            "SCO_Descr", mod.SCO_Descr,
            "SCO_OrganizationNumber", mod.SCO_OrganizationNumber,
            "SCO_VatNumber", mod.SCO_VatNumber,
            "SCO_TaxRegistrationEndDate", mod.SCO_TaxRegistrationEndDate,
            "SCO_BankAccountNumber", mod.SCO_BankAccountNumber,
            "SCO_AccountNoBG", mod.SCO_AccountNoBG,
            "SCO_AccountNoPG", mod.SCO_AccountNoPG,
            "SCO_IBAN", mod.SCO_IBAN,
            "SCO_BIC", mod.SCO_BIC,
            "SCO_AddrLine1", mod.SCO_AddrLine1,
            "SCO_AddrLine2", mod.SCO_AddrLine2,
            "SCO_AddrLine3", mod.SCO_AddrLine3,
            "SCO_Company", mod.SCO_Company,
            "SCO_Street", mod.SCO_Street,
            "SCO_StreetNo", mod.SCO_StreetNo,
            "SCO_ZipCode", mod.SCO_ZipCode,
            "SCO_City", mod.SCO_City,
            "SCO_State", mod.SCO_State,
            "SCO_Reference", mod.SCO_Reference,
            "SCO_Phone1", mod.SCO_Phone1,
            "SCO_Phone2", mod.SCO_Phone2,
            "SCO_FaxNo", mod.SCO_FaxNo,
            "SCO_EmailAddress", mod.SCO_EmailAddress,
            "SCO_EmailAddressSupplierBill", mod.SCO_EmailAddressSupplierBill,
            "SCO_Username", mod.SCO_Username,
            "SCO_VATAccountNo", mod.SCO_VATAccountNo,
            "SCO_WithholdVAT", mod.SCO_WithholdVAT,
            "SCO_StartingDate", mod.SCO_StartingDate,
            "SCO_SendMail", mod.SCO_SendMail,
            "SCO_AttachFreightBill", mod.SCO_AttachFreightBill,
            "SCO_EmissionGramPerKM", mod.SCO_EmissionGramPerKM,
            "SCO_FuelConsumption", mod.SCO_FuelConsumption,
            "SCO_EmissionPricingWeightCapacity", mod.SCO_EmissionPricingWeightCapacity);

        foreach (SubcontractorDeliveryOption sdo in mod.SubcontractorDeliveryOptions)
        {
            // Set before the switch so options on a newly created subcontractor point to the id
            // just returned.
            sdo.SDO_SCO_Id = mod.SCO_Id;
            // Only Save and Delete actions touch the database; any other action leaves the option
            // unchanged.
            switch (sdo.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    sdo.SDO_Id = (int)_databaseAccess.ExecuteScalar("k2_sco_save_subcontractor_delivery_option",
                        "OFF_Id", sdo.OFF_Id,
                        "SDO_Id", sdo.SDO_Id,
                        "SDO_SCO_Id", sdo.SDO_SCO_Id,
                        "SDO_DEO_Id", sdo.SDO_DEO_Id);
                    break;
                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_sco_delete_subcontractor_delivery_option",
                        "OFF_Id", sdo.OFF_Id,
                        "SDO_Id", sdo.SDO_Id);
                    // Resetting the id after deletion means a later save of the same object would
                    // insert a new row.
                    sdo.SDO_Id = 0;
                    break;
            }
        }

        // The attachment accessor is created and called only when at least one attachment has a
        // pending action; when it is called, every attachment gets the parent id and the whole
        // list is handed over.
        if(mod.RegisterAttachments.Any(x => x.SaveAction != ModelBase.SaveActions.Nothing))
        {
            RegisterAttachment rattAccessor = new RegisterAttachment(_databaseAccess);
            mod.RegisterAttachments.ForEach(x => x.REA_SCO_Id = mod.SCO_Id);
            rattAccessor.Save(mod.RegisterAttachments);
        }

        // Each rule is stamped with the office and subcontractor ids before saving, which also
        // covers rules added to a subcontractor that was new before this Save. A rule's own OFF_Id
        // is kept unless it is 0.
        foreach (Model.AccountingRule r in mod.AccountingRules.AllNotNull)
        {
            if (r.OFF_Id == 0)
            {
                r.OFF_Id = mod.OFF_Id;
            }
            r.ACR_OFF_Id_Resource = mod.OFF_Id;
            r.ACR_SCO_Id = mod.SCO_Id;
        }
        // The group is saved with the Supplier price accounting type, matching ACR_SCO_Id as the
        // owning reference.
        _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, Tables.PAE_PriceAccountingType.Supplier, mod.AccountingRules);
    }
    #region metodgrupp: SubcontractorCodeInUse

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Read)]
    public bool CheckSubcontractorCodeInUse(int OFF_Id, int SCO_Id, string SCO_Code)
    {
        // Returns true when the procedure counts at least one match for the code; SCO_Id is passed
        // along with the code.
        int count = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sco_count_code", "Off_id", OFF_Id, "SCO_Id", SCO_Id, "SCO_Code", SCO_Code));

        return count > 0;
    }

    #endregion

    #region metodgrupp: SubcontractorLedgerNumberInUse

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Read)]
    public bool CheckSubcontractorLedgerNumberInUse(int OFF_Id, int SCO_Id, string SCO_LedgerNumber)
    {
        // Same pattern as the code check, applied to the ledger number.
        int count = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sco_count_ledgernumber", "Off_id", OFF_Id, "SCO_Id", SCO_Id, "SCO_LedgerNumber", SCO_LedgerNumber));

        return count > 0;
    }

    #endregion


    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Read)]
    public List<Model.Subcontractor> GetAllForExcelExport(int OFF_Id)
    {
        // The get_single stored procedure returns all subcontractors when SCO_Id is NULL
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_sco_get_single",
            "OFF_Id", OFF_Id,
            "SCO_Id", null);

        // With no subcontractors in the office, LoadDataSet still yields one blank entry carrying
        // only OFF_Id, so the export never receives an empty list.
        List<Model.Subcontractor> res = LoadDataSet(OFF_Id, ds);

        return res;
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHModels, Tables.ACL_AccessLevel.Read)]
    public DataSet GetSubcontractorLookUpForImportService(int OFF_Id)
    {
        // Checked against the RDHModels access object rather than RDHSubcontractor, and returns
        // the raw DataSet without building models.
        return _databaseAccess.ExecuteDataSet("k2_sco_get_all_for_supplier_import_service",
            "OFF_Id", OFF_Id);
    }

    [MethodAccess(Tables.AOB_AccessObject.RDHSubcontractor, Tables.ACL_AccessLevel.Write)]
    public bool UpdatePassword(int OFF_Id, int SCO_Id, string newPassword)
    {
        // A fresh parameter object is created per call, and its salt, iteration count and
        // algorithm OID are stored with the hash so the password can later be checked with the
        // same settings.
        HashCreationParameters hashCreationParameters = new HashCreationParameters();
        string passwordHash = Encryption.HashString(newPassword, hashCreationParameters);

        _databaseAccess.ExecuteNonQuery("k2_sco_update_password",
           "OFF_Id", OFF_Id,
           "SCO_Id", SCO_Id,
           "NewPassword", passwordHash,
           "HashAlgorithmName", hashCreationParameters.GetAlgorithmOid(),
           "HashIterations", hashCreationParameters.Iterations,
           "Salt", hashCreationParameters.Salt);

        // Returns true whatever the ExecuteNonQuery call reports.
        return true;
    }
}
