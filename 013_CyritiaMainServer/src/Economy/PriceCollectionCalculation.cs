/*
 * Reads and writes PriceCollectionCalculation records for one OFF_Id through stored procedures on
 * IDatabaseAccess. GetSingle assembles a record from four result tables: the record itself, its
 * sub-items, its member calculations and its accounting rules. Save writes the header first and
 * uses the id it gets back for the sub-item rows and then the accounting rules; member
 * calculations are loaded but not written by Save. SetActive, CheckDelete and Delete are single
 * procedure calls, while ChangeOrder and ChangeOrderAlpha touch nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy
{
    public class PriceCollectionCalculation : IEditorDataAccess, IPriceCollectionCalculation, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built in the constructor from the same logger and database access as this class; Save
        /// uses it to write the accounting rule group.
        /// </summary>
        protected readonly Interfaces.Economy.IAccountingScheme _accountingScheme;

        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public PriceCollectionCalculation(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Display)]
        public Model.PriceCollectionCalculation GetNew(int OFF_Id, int PLI_Id)
        {
            // No database call is made; the blank model carries OFF_Id and the PCC_PLI_Id it is
            // created under, and PCC_Id keeps its default 0, which GetSingle treats as not yet
            // saved.
            Model.PriceCollectionCalculation mod = new Model.PriceCollectionCalculation();
            mod.OFF_Id = OFF_Id;
            mod.PCC_PLI_Id = PLI_Id;

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Modify)]
        public bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pcc_set_active", 
                "OFF_Id", OFF_Id, 
                "PCC_Id", PCC_Id, 
                "PCC_Active", PCC_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.NormalAccess)]
        public bool ChangeOrder(int OFF_Id, int PCC_Id, bool Up)
        {
            // Neither ordering method calls a procedure; both return false whatever the arguments.
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.NormalAccess)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Modify)]
        public bool CheckDelete(int OFF_Id, int PCC_Id)
        {
#pragma warning disable S6967 // ModelState should be passed to valid(ated|ation) methods
            // The UseCount output of the procedure is read as a bool and inverted, so the method
            // returns true only when that value does not read as true, that is when the record may
            // be deleted.
            return !Util.CheckForNullBool(_databaseAccess.ExecuteNonQueryParameterResult(
                            "k2_pcc_check_delete",
                            "UseCount",
                            "OFF_Id", OFF_Id, 
                            "PCC_Id", PCC_Id));
#pragma warning restore S6967 // ModelState should be passed to valid(ated|ation) methods
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Modify)]
        public bool Delete(int OFF_Id, int PCC_Id)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pcc_delete",
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Display)]
        public List<Model.PriceCollectionCalculation> Search(int OFF_Id, int PLI_Id, bool activeOnly)
        {
            // Unlike the searches for the other two record kinds here, this one is also narrowed
            // by PLI_Id, in addition to OFF_Id and activeOnly.
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_pcc_get_all",
                "OFF_Id", OFF_Id, "PLI_Id", PLI_Id, "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        private static List<Model.PriceCollectionCalculation> FillModelList(DataSet ds)
        {
            List<Model.PriceCollectionCalculation> list = new List<Model.PriceCollectionCalculation>();
            // Only table 0 is read, and each row goes through LoadAsSearchResult rather than the
            // full Load, so no sub-items, member calculations or accounting rules are filled in.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.PriceCollectionCalculation mod = new Model.PriceCollectionCalculation();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.Display)]
        public Model.PriceCollectionCalculation GetSingle(int OFF_Id, int PCC_Id)
        {
            // Result tables are read by position: 0 the record, 1 sub-items, 2 member calculations
            // and 3 accounting rules. A procedure that returns fewer tables makes the later reads
            // throw.
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_pcc_get_single",
                "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);

            Model.PriceCollectionCalculation mod = new Model.PriceCollectionCalculation();

            // For PCC_Id 0 only OFF_Id is set, so PCC_PLI_Id stays at its default, unlike in
            // GetNew; any other id needs a row in table 0, or Rows[0] throws. The child tables are
            // read either way.
            if (PCC_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);

            //SubItems
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                PriceCollectionCalculationSubItem modItem = new PriceCollectionCalculationSubItem();
                modItem.Load(dr);
                mod.PriceCollectionCalculationSubItems.Add(modItem);
            }

            //Member Calc
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                PriceCollectionMemberCalculation modItem = new PriceCollectionMemberCalculation();
                modItem.Load(dr);
                mod.PriceCollectionMemberCalculations.Add(modItem);
            }

            // The accounting table index is 3 here, against 2 in PriceAddServiceType, because the
            // member calculation table sits before it.
            mod.AccountingRules = AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 3);

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceCollectionCalculation, Tables.ACL_AccessLevel.NormalAccess), ReferenceIdValue()]
        public void Save(Model.PriceCollectionCalculation mod)
	    {
            // The scalar the procedure returns is cast to int and becomes PCC_Id, so a new record
            // leaves here with its returned id; a null scalar makes the cast throw. This must run
            // first, because the sub-items and accounting rules below take mod.PCC_Id. PCC_PLI_Id
            // alone is passed through NullIfZeroOrEmpty, and every other value is sent as it
            // stands on the model.
            mod.PCC_Id = (int)_databaseAccess.ExecuteScalar(
                                "k2_pcc_save",
                            "OFF_Id", mod.OFF_Id,
                            "PCC_Id", mod.PCC_Id, 
                            "PCC_PLI_Id", _databaseAccess.NullIfZeroOrEmpty(mod.PCC_PLI_Id), 
                            "PCC_PIY_Id", mod.PCC_PIY_Id, 
                            "PCC_PCP_Id", mod.PCC_PCP_Id, 
                            "PCC_RPC_Id", mod.PCC_RPC_Id, 
                            "PCC_STY_Id", mod.PCC_STY_Id, 
                            "PCC_PWD_Id", mod.PCC_PWD_Id, 
                            "PCC_WCA_Id", mod.PCC_WCA_Id, 
                            "PCC_PZC_Id", mod.PCC_PZC_Id, 
                            "PCC_TAX_Id", mod.PCC_TAX_Id, 
                            "PCC_PAE_Id", mod.PCC_PAE_Id, 
                            "PCC_RPS_Id", mod.PCC_RPS_Id, 
                            "PCC_PRG_Id", mod.PCC_PRG_Id, 
                            "PCC_CUR_Id", mod.PCC_CUR_Id, 
                            "PCC_Code", mod.PCC_Code, 
                            "PCC_Name", mod.PCC_Name, 
                            "PCC_Descr", mod.PCC_Descr, 
                            "PCC_ForceZipFrom", mod.PCC_ForceZipFrom, 
                            "PCC_ForceZipTo", mod.PCC_ForceZipTo, 
                            "PCC_MinimumPrice", mod.PCC_MinimumPrice, 
                            "PCC_MaximumPrice", mod.PCC_MaximumPrice, 
                            "PCC_DefaultQuantity", mod.PCC_DefaultQuantity, 
                            "PCC_UseTotalDistance", mod.PCC_UseTotalDistance, 
                            "PCC_UseTotalTime", mod.PCC_UseTotalTime, 
                            "PCC_AcceptFailure", mod.PCC_AcceptFailure, 
                            "PCC_NoFuelExtra", mod.PCC_NoFuelExtra, 
                            "PCC_NoFuelExtraResource", mod.PCC_NoFuelExtraResource, 
                            "PCC_NoFuelExtraOnResourceCopy", mod.PCC_NoFuelExtraOnResourceCopy, 
                            "PCC_NoCurrencyExtra", mod.PCC_NoCurrencyExtra, 
                            "PCC_NoCurrencyExtraOnResourceCopy", mod.PCC_NoCurrencyExtraOnResourceCopy, 
                            "PCC_ConstructionServiceItem", mod.PCC_ConstructionServiceItem, 
                            "PCC_NotResourceConstructionService", mod.PCC_NotResourceConstructionService, 
                            "PCC_ExemptFromDiscount", mod.PCC_ExemptFromDiscount, 
                            "PCC_ExemptFromDiscountResource", mod.PCC_ExemptFromDiscountResource, 
                            "PCC_ResourceMandatory", mod.PCC_ResourceMandatory, 
                            "PCC_UseBestPrice", mod.PCC_UseBestPrice, 
                            "PCC_UseWorstPrice", mod.PCC_UseWorstPrice, 
                            "PCC_UseStepPrice", mod.PCC_UseStepPrice, 
                            "PCC_StepBestScaleUnit2", mod.PCC_StepBestScaleUnit2, 
                            "PCC_UseMainPrice", mod.PCC_UseMainPrice, 
                            "PCC_UseMainPriceQuantity", mod.PCC_UseMainPriceQuantity, 
                            "PCC_ForceMaterialSite", mod.PCC_ForceMaterialSite, 
                            "PCC_Credit", mod.PCC_Credit, 
                            "PCC_Invoice", mod.PCC_Invoice, 
                            "PCC_AvailInternet", mod.PCC_AvailInternet,
                            "PCC_AvailableInMobileDevice", mod.PCC_AvailableInMobileDevice,
                            "PCC_TollFee", mod.PCC_TollFee, 
                            "PCC_AutomaticCost", mod.PCC_AutomaticCost, 
                            "PCC_UsePriceFactor", mod.PCC_UsePriceFactor, 
                            "PCC_IndividualPresentation", mod.PCC_IndividualPresentation,
                            "PCC_IndividualPresentationOnSupplierBill", mod.PCC_IndividualPresentationOnSupplierBill,
                            "PCC_ManualSelection", mod.PCC_ManualSelection,
                            "PCC_ServiceTimeFirstStopSeconds", mod.PCC_ServiceTimeFirstStopSeconds,
                            "PCC_ServiceTimeAdditionalStopSeconds", mod.PCC_ServiceTimeAdditionalStopSeconds);

            //SubItems / Price Collections
            foreach (PriceCollectionCalculationSubItem modItem in mod.PriceCollectionCalculationSubItems.ToList())
            {
                // The loop walks a copy made by ToList, so the collection itself is not being
                // enumerated while the calls run. Items whose SaveAction is neither Save nor
                // Delete are skipped, and PCI_PCC_Id is sent from mod.PCC_Id without being stored
                // on the item.
                switch (modItem.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The returned scalar becomes the item's PCI_Id, so a new sub-item gets
                        // its id here; PCI_Order is sent as the item holds it, and nothing
                        // renumbers it.
                        modItem.PCI_Id = (int)_databaseAccess.ExecuteScalar(
                                            "k2_pcc_save_price_collection_calculation_sub_item", 
                                            "OFF_Id", modItem.OFF_Id,
                                            "PCI_Id", modItem.PCI_Id, 
                                            "PCI_PCC_Id", mod.PCC_Id, 
                                            "PCI_PCC_Id_SubItem", modItem.PCI_PCC_Id_SubItem, 
                                            "PCI_Order", modItem.PCI_Order);
                        break;

                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery(
                            "k2_pcc_delete_price_collection_calculation_sub_item",
                            "OFF_Id", modItem.OFF_Id,
                            "PCI_Id", modItem.PCI_Id);
                        // Resetting PCI_Id leaves the item in the collection but no longer tied to
                        // the deleted row.
                        modItem.PCI_Id = 0;
                        break;
                }
            }
            //detail collections are not saved here

            //Accounting
            foreach (Model.AccountingRule modItem in mod.AccountingRules.AllNotNull)
            {
                // Only rules that lack an OFF_Id inherit the record's one. Every rule gets
                // ACR_PCC_Id, so the group written below points at this record, including a record
                // the save call above has just created.
                if (modItem.OFF_Id == 0)
                    modItem.OFF_Id = mod.OFF_Id;
                modItem.ACR_PCC_Id = mod.PCC_Id;
            }
            // The group is written once as a whole, typed as PriceCollectionCalculation, after
            // every rule carries the ids set above.
            _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, Tables.PAE_PriceAccountingType.PriceCollectionCalculation, mod.AccountingRules);
        }
    }
}
