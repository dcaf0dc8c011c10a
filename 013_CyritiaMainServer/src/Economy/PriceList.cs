namespace Cyritia.Main.Server.Economy;

using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using System.Linq;

public class PriceList : IEditorDataAccess, IPriceList, IDatabaseAccesssProperty
{
    protected readonly IAccountingScheme _accountingScheme;

    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public PriceList(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
        _accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);

        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Read)]
    public Model.PriceList GetNew(int OFF_Id)
    {
        Model.PriceList model = new() { OFF_Id = OFF_Id };
        return model;
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int PLI_Id, bool PLI_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_pli_set_active", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id, "PLI_Active", PLI_Active
            );
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int PLI_Id)
    {
        // Deletion is allowed only when the procedure reports a use count of 0. A null result is
        // passed through Util.CheckForNullInteger before the comparison.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteNonQueryParameterResult("k2_pli_check_delete", "UseCount",
            "OFF_Id", OFF_Id, "PLI_Id", PLI_Id)) == 0;
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int PLI_Id)
    {
        // Uses a 300-second timeout because deleting a list can touch many dependent rows.
        return _databaseAccess.ExecuteNonQuery(new ExecuteSettings() { TimeoutSeconds = 300 }, "k2_pli_delete", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id
            );
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int PLI_Id, bool Up)
    {
        return _databaseAccess.ExecuteNonQuery("k2_pli_change_order", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id, "Up", Up
            );
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _databaseAccess.ExecuteNonQuery("k2_pli_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling
            );
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Read)]
    public List<Model.PriceList> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_pli_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly
            );
        return FillModelList(ds);
    }

    private static List<Model.PriceList> FillModelList(DataSet ds)
    {
        List<Model.PriceList> list = [];
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.PriceList model = new();
            model.LoadAsSearchResult(row);

            list.Add(model);
        }

        return list;
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Write)]
    public Model.PriceList GetSingle(int OFF_Id, int PLI_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_pli_get_single", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id
            );
        // LoadDataSet always returns at least one element, so an unknown id gives a blank model
        // carrying only OFF_Id.
        return LoadDataSet(OFF_Id, ds)[0];
    }

    private static List<Model.PriceList> LoadDataSet(int OFF_Id, DataSet ds)
    {
        List<Model.PriceList> list = [];
        // Lookup used for performance, replaces foreach with lookup instead of foreach with conditional statement
        // This will be later used to insert the sub items without making a sql search for each sub item
        Dictionary<int, Model.PriceList> lookup = [];

        // Primary price list
        if (ds.Tables[0].Rows.Count == 0)
        {
            list.Add(new Model.PriceList { OFF_Id = OFF_Id });
            lookup.Add(0, list[0]);
        }
        else
        {
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Model.PriceList model = new();
                model.Load(row);
                list.Add(model);
                lookup.Add(model.PLI_Id, model);
            }
        }
        // Delivery option prices
        foreach (DataRow row in ds.Tables[1].Rows)
        {
            Model.DeliveryOptionPrice model = new();
            model.Load(row);
            // Child rows whose PLI_Id is not among the loaded lists are dropped instead of
            // failing.
            if (lookup.ContainsKey((int)row["PLI_Id"]))
            {
                lookup[(int)row["PLI_Id"]].DeliveryOptionPrices.Add(model);
            }
        }
        // Service prices
        foreach (DataRow row in ds.Tables[2].Rows)
        {
            Model.PriceAddServicePrice model = new();
            model.Load(row);
            if (lookup.ContainsKey((int)row["PLI_Id"]))
            {
                lookup[(int)row["PLI_Id"]].PriceAddServicePrices.Add(model);
            }
        }
        // Price list service types
        Dictionary<int, Model.PriceListServiceType> lookupServiceType = [];
        foreach (DataRow row in ds.Tables[3].Rows)
        {
            Model.PriceListServiceType model = new();
            model.Load(row);
            if (lookup.ContainsKey((int)row["PLI_Id"]))
            {
                lookup[(int)row["PLI_Id"]].PriceListServiceTypes.Add(model);
                // Add throws if two service type rows share a PLT_Id.
                lookupServiceType.Add(model.PLT_Id, model);
            }
        }
        // Price collections
        Dictionary<int, Model.PriceCollection> lookupPriceCollection = [];
        foreach (DataRow row in ds.Tables[4].Rows)
        {
            Model.PriceCollection model = new();
            model.Load(row);
            // Collections hang off service types rather than price lists. A collection whose
            // service type was dropped above is dropped too.
            if (lookupServiceType.TryGetValue(model.PCO_PLT_Id, out var serviceType))
            {
                serviceType.PriceCollections.Add(model);
                lookupPriceCollection.Add(model.PCO_Id, model);
            }
        }
        // Price list service type products
        foreach (DataRow row in ds.Tables[5].Rows)
        {
            var model = new PriceListServiceTypeProduct();
            model.Load(row);
            if (lookupServiceType.TryGetValue(model.PLP_PLT_Id, out var servicetype))
            {
                servicetype.PriceListServiceTypeProducts.Add(model);
            }
        }
        // Price collection member calculations
        foreach (DataRow row in ds.Tables[6].Rows)
        {
            var model = new PriceCollectionMemberCalculation();
            model.Load(row);
            if (lookupPriceCollection.TryGetValue(model.PCM_PCO_Id, out var pricecollection))
            {
                pricecollection.PriceCollectionMemberCalculations.Add(model);
            }
        }
        Dictionary<int, Model.PriceCollectionCalculation> lookupPriceCollectionCalculation = [];
        // Price collection calculations
        foreach (DataRow row in ds.Tables[7].Rows)
        {
            Model.PriceCollectionCalculation model = new();
            model.Load(row);
            // Unlike the tables above, calculations are indexed without a check, so a PLI_Id that
            // is not loaded throws KeyNotFoundException.
            lookup[(int)row["PLI_Id"]].PriceCollectionCalculations.Add(model);
            lookupPriceCollectionCalculation.Add(model.PCC_Id, model);
        }
        // Price collection calculation sub items
        foreach (DataRow row in ds.Tables[8].Rows)
        {
            Model.PriceCollectionCalculationSubItem model = new();
            model.Load(row);
            // Indexed without a check; a sub item whose calculation is missing throws.
            lookupPriceCollectionCalculation[model.PCI_PCC_Id].PriceCollectionCalculationSubItems.Add(model);
        }
        List<AccountingRuleGroup> groups = AccountingScheme.LoadAccountingRules(OFF_Id, ds, 9);
        // Match the new groups with the pricelist for assignement
        foreach (AccountingRuleGroup group in groups)
        {
            // A group is matched to a price list through the first rule that has a nonzero
            // ACR_PLI_Id. Groups with none of these stay unassigned.
            int PLI_Id = group.AllNotNull.FirstOrDefault(a => a.ACR_PLI_Id != 0)?.ACR_PLI_Id ?? 0;
            if (PLI_Id != 0 && lookup.TryGetValue(PLI_Id, out var pricelist))
            {
                pricelist.AccountingRules = group;
            }
        }

        foreach (var pricelist in list)
        {
            // Every returned list gets a rule group even when none was stored, so callers and Save
            // can use AllNotNull without a null check.
            if(pricelist.AccountingRules == null) pricelist.AccountingRules = AccountingRuleGroup.GetNewEmpty();
        }

        return list;
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public Dictionary<int, int> Save(Model.PriceList mod)
    {
        Dictionary<int, int> newIds = [];
        // Saving returns the stored id, so a new list (PLI_Id 0) gets its real id here; everything
        // after this line depends on that id being set.
        mod.PLI_Id = (int)_databaseAccess.ExecuteScalar("k2_pli_save", "OFF_Id", mod.OFF_Id, "PLI_Id", mod.PLI_Id, "PLI_TAX_Id", mod.PLI_TAX_Id, "PLI_CUR_Id", mod.PLI_CUR_Id, "PLI_PLI_Id_Parent", mod.PLI_PLI_Id_Parent, "PLI_WCA_Id", mod.PLI_WCA_Id, "PLI_REG_Id", mod.PLI_REG_Id, "PLI_PZC_Id", mod.PLI_PZC_Id, "PLI_ResourcePriceList", mod.PLI_ResourcePriceList, "PLI_Private", mod.PLI_Private, "PLI_Name", mod.PLI_Name, "PLI_InternetName", mod.PLI_InternetName, "PLI_Descr", mod.PLI_Descr, "PLI_StartDate", mod.PLI_StartDate, "PLI_EndDate", mod.PLI_EndDate, "PLI_AvailInternet", mod.PLI_AvailInternet, "PLI_UseCheapestPriceCollection", mod.PLI_UseCheapestPriceCollection);
        // First copy the pricelist
        if (mod.PLI_Id_CopyOf != 0 && mod.PLI_Id != 0)
        {
            var parent = GetSingle(mod.OFF_Id, mod.PLI_Id_CopyOf);
            // A private source list also has its customer access rows copied to the new list.
            if(parent.PLI_Private)
            {
                _databaseAccess.ExecuteNonQuery("k2_pli_copy_customer_pricelist_access", "OFF_Id", mod.OFF_Id, "PLI_Id_Old", mod.PLI_Id_CopyOf,
                    "PLI_Id_New", mod.PLI_Id);
            }
            // Copy steps run only after the new list has been saved, because they need its new id
            // as the target.
            _databaseAccess.ExecuteNonQuery("k2_pls_copy_all", "OFF_Id", mod.OFF_Id, "PLI_Id_Old", mod.PLI_Id_CopyOf,
                    "PLI_Id_New", mod.PLI_Id);
            // Copy the price collections and keep track of the new keys
            var ds = _databaseAccess.ExecuteDataSet("k2_pcc_copy_all", "OFF_Id", mod.OFF_Id, "PLI_Id_Old", mod.PLI_Id_CopyOf,
                "PLI_Id_New", mod.PLI_Id);
            // Maps each copied price collection calculation from its old id to its new id. Later
            // steps use this map to repoint references, and the caller receives it as the return
            // value.
            if (ds.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    newIds[(int)row["PCC_Id_Old"]] = (int)row["PCC_Id_New"];
                }
            }
        }

        // Price collections
        foreach (var pcc in mod.PriceCollectionCalculations.ToList())
        {
            Model.ModelBase.SaveActions saveAction = pcc.SaveAction;
            switch (saveAction)
            {
                case Model.ModelBase.SaveActions.Save:
                    if (mod.PLI_Id_CopyOf != 0)
                    {
                        // When copying, a calculation is kept only if the copy produced a new id
                        // for it. The edited row is then written over that copied row instead of
                        // inserting a duplicate.
                        if (!newIds.TryGetValue(pcc.PCC_Id, out var newId))
                            // The collection does not have a valid parent, ignoring
                            continue;
                        pcc.PCC_Id = newId;
                    }
                    pcc.PCC_PLI_Id = mod.PLI_Id;
                    pcc.PCC_Id = (int)_databaseAccess.ExecuteScalar("k2_pcc_save_manual", "OFF_Id", pcc.OFF_Id, "PCC_Id", pcc.PCC_Id, "PCC_PLI_Id", pcc.PCC_PLI_Id, "PCC_PIY_Id", pcc.PCC_PIY_Id, "PCC_PCP_Id", pcc.PCC_PCP_Id, "PCC_RPC_Id", pcc.PCC_RPC_Id, "PCC_RPS_Id", pcc.PCC_RPS_Id, "PCC_PRG_Id", pcc.PCC_PRG_Id, "PCC_Code", pcc.PCC_Code, "PCC_Descr", pcc.PCC_Descr, "PCC_DefaultQuantity", pcc.PCC_DefaultQuantity, "PCC_ResourceMandatory", pcc.PCC_ResourceMandatory, "PCC_UseMainPrice", pcc.PCC_UseMainPrice, "PCC_UseMainPriceQuantity", pcc.PCC_UseMainPriceQuantity, "PCC_ForceMaterialSite", pcc.PCC_ForceMaterialSite, "PCC_Credit", pcc.PCC_Credit, "PCC_Invoice", pcc.PCC_Invoice, "PCC_AvailInternet", pcc.PCC_AvailInternet, "PCC_AvailableInMobileDevice", pcc.PCC_AvailableInMobileDevice, "PCC_TollFee", pcc.PCC_TollFee, "PCC_AutomaticCost", pcc.PCC_AutomaticCost, "PCC_ManualSelection", pcc.PCC_ManualSelection,
                        "PCC_ServiceTimeFirstStopSeconds", pcc.PCC_ServiceTimeFirstStopSeconds,
                        "PCC_ServiceTimeAdditionalStopSeconds", pcc.PCC_ServiceTimeAdditionalStopSeconds
                    );
                    pcc.SaveAction = Model.ModelBase.SaveActions.Nothing;
                    break;
            }

            // Sub items are processed even when their parent calculation was skipped above. In
            // that case they are attached to the parent's old PCC_Id.
            foreach (var sub in pcc.PriceCollectionCalculationSubItems.ToList())
            {
                Model.ModelBase.SaveActions subItemSaveAction = sub.SaveAction;
                switch (subItemSaveAction)
                {
                    case Model.ModelBase.SaveActions.Save:
                        if (mod.PLI_Id_CopyOf != 0)
                        {
                            // The break leaves only the switch, not the loop. The sub item is left
                            // unsaved and keeps its save action, and the loop moves on to the next
                            // sub item.
                            if (newIds.TryGetValue(sub.PCI_PCC_Id_SubItem, out var newselected))
                                // Try to update the subitem to the price list just copied
                                sub.PCI_PCC_Id_SubItem = newselected;
                            else if (mod.PLI_PLI_Id_Parent == 0)
                                // we dont want to save the price collection if the sub item is not from the same pricelist
                                // Unless the copied pricelist has a parent.
                                break;
                        }
                        if (sub.PCI_PCC_Id != pcc.PCC_Id)
                        {
                            sub.PCI_Id = 0;
                        }
                        sub.PCI_PCC_Id = pcc.PCC_Id;
                        sub.PCI_Id = (int)_databaseAccess.ExecuteScalar("k2_pcc_save_price_collection_calculation_sub_item", "OFF_Id", sub.OFF_Id, "PCI_Id", sub.PCI_Id, "PCI_PCC_Id", sub.PCI_PCC_Id, "PCI_PCC_Id_SubItem", sub.PCI_PCC_Id_SubItem, "PCI_Order", sub.PCI_Order
                            );
                        sub.SaveAction = Model.ModelBase.SaveActions.Nothing;
                        break;
                    case Model.ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_pcc_delete_price_collection_calculation_sub_item", "OFF_Id", sub.OFF_Id, "PCI_Id", sub.PCI_Id
                            );
                        sub.PCI_Id = 0;
                        sub.SaveAction = Model.ModelBase.SaveActions.Nothing;
                        break;
                    default:
                        break;
                }
            }
        }
        foreach (var dop in mod.DeliveryOptionPrices.ToList())
        {
            // Try to fix the price collection reference
            if (mod.PLI_Id_CopyOf != 0)
            {
                if (dop.DOP_PCC_Id != 0)
                {
                    // Example: with newIds {12 → 40}, a DOP_PCC_Id of 12 becomes 40. An id not in
                    // the map is kept only when the new list has a parent price list; otherwise it
                    // is set to 0.
                    if (newIds.TryGetValue(dop.DOP_PCC_Id, out var newId))
                        // The price collection has been copied, use the new id
                        dop.DOP_PCC_Id = newId;
                    else if (mod.PLI_PLI_Id_Parent == 0)
                        // Without a parent price list the reference cannot be kept, clear it.
                        dop.DOP_PCC_Id = 0;
                }
            }
            Model.ModelBase.SaveActions saveAction = dop.SaveAction;
            switch (saveAction)
            {
                case Model.ModelBase.SaveActions.Save:
                    // Quick fix for when copying the price lists
                    // Check if the dop is not in the same pricelist also clones the primary key. If so null it.
                    if (dop.DOP_PLI_Id != mod.PLI_Id)
                    {
                        dop.DOP_Id = 0;
                    }
                    dop.DOP_PLI_Id = mod.PLI_Id;
                    dop.DOP_Id = (int)_databaseAccess.ExecuteScalar("k2_pli_save_delivery_option_price", "OFF_Id", mod.OFF_Id, "DOP_Id", dop.DOP_Id, "DOP_PLI_Id", dop.DOP_PLI_Id, "DOP_DEO_Id", dop.DOP_DEO_Id, "DOP_PCC_Id", dop.DOP_PCC_Id, "DOP_Active", dop.DOP_Active
                        );
                    dop.SaveAction = Model.ModelBase.SaveActions.Nothing;
                    break;
                case Model.ModelBase.SaveActions.Delete:
                    // The delete procedure is called only with OFF_Id and DOP_Id. Without this
                    // check, a row owned by another price list could be removed from here.
                    if (dop.DOP_PLI_Id != mod.PLI_Id)
                    {
                        throw new("Dont allow deletion of DOP from other price lists");
                    }
                    _databaseAccess.ExecuteNonQuery("k2_pli_delete_delivery_option_price", "OFF_Id", dop.OFF_Id, "DOP_Id", dop.DOP_Id
                        );
                    dop.DOP_Id = 0;
                    dop.SaveAction = Model.ModelBase.SaveActions.Nothing;
                    break;
                default:
                    break;
            }
        }

        foreach (var pas in mod.PriceAddServicePrices.ToList())
        {
            // A blank price on a row that already exists in this list means delete. A blank price
            // on a row that is not yet stored, or that belongs to another list, goes through its
            // normal save action.
            if (!pas.PAP_Price.HasValue && pas.PAP_Id != 0 && pas.PAP_PLI_Id == mod.PLI_Id)
            {
                pas.SaveAction = Model.ModelBase.SaveActions.Delete;
            }

            Model.ModelBase.SaveActions saveAction = pas.SaveAction;
            switch (saveAction)
            {
                case Model.ModelBase.SaveActions.Save:
                    // The same key clearing as for delivery option prices, so rows coming from
                    // another list are inserted as new rows.
                    if (pas.PAP_PLI_Id != mod.PLI_Id)
                    {
                        pas.PAP_Id = 0;
                    }
                    pas.PAP_PLI_Id = mod.PLI_Id;
                    pas.PAP_Id = (int)_databaseAccess.ExecuteScalar("k2_pli_save_price_add_service_price", "OFF_Id", mod.OFF_Id, "PAP_Id", pas.PAP_Id, "PAP_PLI_Id", pas.PAP_PLI_Id, "PAP_PAT_Id", pas.PAP_PAT_Id, "PAP_RPC_Id", pas.PAP_RPC_Id, "PAP_Price", pas.PAP_Price, "PAP_IncludedQuantity", pas.PAP_IncludedQuantity, "PAP_NoFuelExtra", pas.PAP_NoFuelExtra, "PAP_NoCurrencyExtra", pas.PAP_NoCurrencyExtra, "PAP_ExemptFromDiscount", pas.PAP_ExemptFromDiscount, "PAP_Active", pas.PAP_Active
                        );
                    pas.SaveAction = Model.ModelBase.SaveActions.Nothing;
                    break;
                case Model.ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_pli_delete_price_add_service_price", "OFF_Id", pas.OFF_Id, "PAP_Id", pas.PAP_Id
                        );
                    pas.PAP_Id = 0;
                    pas.SaveAction = Model.ModelBase.SaveActions.Nothing;
                    break;
                default:
                    break;
            }
        }
        foreach (var pst in mod.PriceListServiceTypes.ToList())
        {
            Model.ModelBase.SaveActions saveAction = pst.SaveAction;
            switch (saveAction)
            {
                case Model.ModelBase.SaveActions.Save:
                    if (pst.PLT_PLI_Id != mod.PLI_Id)
                    {
                        pst.PLT_Id = 0;
                    }
                    pst.PLT_PLI_Id = mod.PLI_Id;
                    pst.PLT_Id = (int)_databaseAccess.ExecuteScalar("k2_pli_save_price_list_service_type", "OFF_Id", mod.OFF_Id, "PLT_Id", pst.PLT_Id, "PLT_PLI_Id", pst.PLT_PLI_Id, "PLT_PST_Id", pst.PLT_PST_Id, "PLT_PZC_Id", pst.PLT_PZC_Id, "PLT_TrashPrice", pst.PLT_TrashPrice, "PLT_MissedPriceFactor", pst.PLT_MissedPriceFactor, "PLT_AvailableOnInternet", pst.PLT_AvailableOnInternet, "PLT_Active", pst.PLT_Active
                        );
                    pst.SaveAction = Model.ModelBase.SaveActions.Nothing;
                    break;
                case Model.ModelBase.SaveActions.Delete:
                    // For service types, delete calls an inactivate procedure. Afterwards the id
                    // is zeroed, which stops the products and collections below from being
                    // processed.
                    _databaseAccess.ExecuteNonQuery("k2_pli_inactivate_price_list_service_type", "OFF_Id", pst.OFF_Id, "PLT_Id", pst.PLT_Id
                        );
                    pst.PLT_Id = 0;
                    pst.SaveAction = Model.ModelBase.SaveActions.Nothing;
                    break;
                default:
                    break;
            }
            // Children are saved only when the service type has a stored id, because their foreign
            // key is set from PLT_Id.
            if (pst.PLT_Id != 0)
            {
                foreach (var plp in pst.PriceListServiceTypeProducts)
                {
                    switch (plp.SaveAction)
                    {
                        case Model.ModelBase.SaveActions.Save:
                            // A product with a different parent id came from another service type.
                            // It is inserted fresh under this one.
                            if (plp.PLP_PLT_Id != pst.PLT_Id)
                            {
                                plp.PLP_Id = 0;
                            }
                            plp.PLP_PLT_Id = pst.PLT_Id;
                            plp.PLP_Id = (int)_databaseAccess.ExecuteScalar("k2_pli_save_price_list_service_type_product", "OFF_Id", mod.OFF_Id, "PLP_Id", plp.PLP_Id, "PLP_PLT_Id", plp.PLP_PLT_Id, "PLP_PRO_Id", plp.PLP_PRO_Id, "PLP_UseAsProduct", plp.PLP_UseAsProduct, "PLP_UseAsPackageType", plp.PLP_UseAsPackageType, "PLP_Mandatory", plp.PLP_Mandatory
                                );
                            plp.SaveAction = Model.ModelBase.SaveActions.Nothing;
                            break;
                        case Model.ModelBase.SaveActions.Delete:
                            _databaseAccess.ExecuteNonQuery("k2_pli_delete_price_list_service_type_product", "OFF_Id", plp.OFF_Id, "PLP_Id", plp.PLP_Id
                                );
                            plp.PLP_Id = 0;
                            plp.SaveAction = Model.ModelBase.SaveActions.Nothing;
                            break;
                        default:
                            break;
                    }
                }

                foreach (var pco in pst.PriceCollections)
                {
                    switch (pco.SaveAction)
                    {
                        case Model.ModelBase.SaveActions.Save:
                            if (pco.PCO_PLT_Id != pst.PLT_Id)
                            {
                                pco.PCO_Id = 0;
                            }
                            pco.PCO_PLT_Id = pst.PLT_Id;
                            pco.PCO_Id = (int)_databaseAccess.ExecuteScalar("k2_pli_save_price_collection", "OFF_Id", mod.OFF_Id, "PCO_Id", pco.PCO_Id, "PCO_PLT_Id", pco.PCO_PLT_Id, "PCO_PCO_Id_Parent", pco.PCO_PCO_Id_Parent, "PCO_PZO_Id_From", pco.PCO_PZO_Id_From, "PCO_PZO_Id_To", pco.PCO_PZO_Id_To, "PCO_Order", pco.PCO_Order, "PCO_Name", pco.PCO_Name, "PCO_MinimumWeight", pco.PCO_MinimumWeight, "PCO_MaximumWeight", pco.PCO_MaximumWeight, "PCO_MinimumDistance", pco.PCO_MinimumDistance, "PCO_MaximumDistance", pco.PCO_MaximumDistance
                                );
                            pco.SaveAction = Model.ModelBase.SaveActions.Nothing;
                            break;
                        case Model.ModelBase.SaveActions.Delete:
                            _databaseAccess.ExecuteNonQuery("k2_pli_delete_price_collection", "OFF_Id", pco.OFF_Id, "PCO_Id", pco.PCO_Id
                                );
                            pco.PCO_Id = 0;
                            pco.SaveAction = Model.ModelBase.SaveActions.Nothing;
                            break;
                        default:
                            break;
                    }
                    // A collection that was just deleted, or never stored, has PCO_Id 0, so its
                    // member calculations are not touched.
                    if (pco.PCO_Id != 0)
                    {
                        foreach (var pcm in pco.PriceCollectionMemberCalculations.ToList())
                        {
                            switch (pcm.SaveAction)
                            {
                                case Model.ModelBase.SaveActions.Save:
                                    if (pcm.PCM_PCO_Id != pco.PCO_Id)
                                    {
                                        pcm.PCM_Id = 0;
                                    }
                                    // When copying pricelists
                                    if (mod.PLI_Id_CopyOf != 0)
                                    {
                                        // The break leaves only the switch, so the member is not
                                        // saved. This happens when its calculation was not copied
                                        // and the new list has no parent price list.
                                        if (newIds.TryGetValue(pcm.PCM_PCC_Id, out var newPCC))
                                            // The collection has been copied, update the member
                                            pcm.PCM_PCC_Id = newPCC;
                                        else if (mod.PLI_PLI_Id_Parent == 0)
                                            // Ignore the member because it is not used by any collection
                                            // Only if the pricelist copied does not have a shadow
                                            break;
                                    }
                                    pcm.PCM_PCO_Id = pco.PCO_Id;
                                    pcm.PCM_Id = (int)_databaseAccess.ExecuteScalar("k2_pli_save_price_collection_member_calculation", "OFF_Id", mod.OFF_Id, "PCM_Id", pcm.PCM_Id, "PCM_PCO_Id", pcm.PCM_PCO_Id, "PCM_PCC_Id", pcm.PCM_PCC_Id
                                        );
                                    pcm.SaveAction = Model.ModelBase.SaveActions.Nothing;
                                    break;
                                case Model.ModelBase.SaveActions.Delete:
                                    _databaseAccess.ExecuteNonQuery("k2_pli_delete_price_list_member_calculation", "OFF_Id", pcm.OFF_Id, "PCM_Id", pcm.PCM_Id
                                        );
                                    pcm.PCM_Id = 0;
                                    pcm.SaveAction = Model.ModelBase.SaveActions.Nothing;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        // Save accounting rules
        foreach (var rule in mod.AccountingRules.AllNotNull)
        {
            // Rules copied in without an office get the list's office. Every rule is re-pointed to
            // this list before the group is saved.
            if (rule.OFF_Id == 0) rule.OFF_Id = mod.OFF_Id;
            rule.ACR_PLI_Id = mod.PLI_Id;
        }

        _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, Tables.PAE_PriceAccountingType.Pricelist, mod.AccountingRules);

        return newIds;
    }


    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Write)]
    public bool CopySinglePriceCollectionCalculation(int OFF_Id, int PCC_Id, int PLI_Id_New)
    {
        // Succeeds when the procedure returns a positive new calculation id.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteNonQueryParameterResult("k2_pcc_copy_single", "PCC_Id_New"
            , "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, "PLI_Id_New", PLI_Id_New)) > 0;
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Write)]
    public void SetDefault(int OFF_Id, int PLI_Id)
    {
        _databaseAccess.ExecuteDataSet("k2_pli_set_default", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id);
    }

    [MethodAccess(AOB_AccessObject.PriceLists, ACL_AccessLevel.Write)]
    public bool ChangeOrderDragDrop(int OFF_Id, int PLI_Id_Move, int PLI_Id_Target)
    {
        return _databaseAccess.ExecuteNonQuery("k2_pli_change_order_drag_drop", "OFF_Id", OFF_Id, "PLI_Id_Move", PLI_Id_Move, "PLI_Id_Target", PLI_Id_Target
            );
    }
}
