/*
 * Reads and writes material site records along with two kinds of child data: linked price
 * collection calculation rows and a group of accounting rules. GetSingle builds one
 * Model.MaterialSite from three tables returned by the get-single procedure: the site in table 0,
 * the calculation links in table 1 and the accounting rules in table 2. Save runs in a fixed
 * order. The site row is written first, so that its returned MAS_Id can be stamped on every child.
 * Each calculation link is then saved or deleted according to its SaveAction, and finally the
 * accounting rules are written through the AccountingScheme built in the constructor.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class MaterialSite : IEditorDataAccess, IMaterialSite, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built here from the same logger and database access rather than injected, and used only
        /// by Save; GetSingle loads rules through a static method instead.
        /// </summary>
        protected readonly IAccountingScheme _accountingScheme;
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public MaterialSite(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Inspect)]
        public Model.MaterialSite GetNew(int OFF_Id)
        {
            // Builds a model without a database call; only OFF_Id is set, and the child
            // collections keep whatever Model.MaterialSite starts them with.
            return new Model.MaterialSite { OFF_Id = OFF_Id };
        }

        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Inspect)]
        public List<Model.MaterialSite> SetDefault(int OFF_Id, int MAS_Id)
        {
            // Returns a new empty list on every call without running a procedure.
            return new List<Model.MaterialSite>();
        }

	    /// <summary>
	    /// Aktiv/passiv
	    /// </summary>
	    [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Alter)]
        public bool SetActive(int OFF_Id, int MAS_Id, bool MAS_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_mas_set_active",
                "OFF_Id", OFF_Id,
                "MAS_Id", MAS_Id,
                "MAS_Active", MAS_Active);

        }
	    

	    /// <summary>
	    /// Kontrollerar om det går att radera objektet 
		/// Returnerar false om objektet används
	    /// </summary>
        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Eliminate)]
        public bool CheckDelete(int OFF_Id, int MAS_Id)
        {
            // A scalar of exactly 0 from the check procedure gives true; any other count gives
            // false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_mas_check_delete",
                "OFF_Id", OFF_Id,
                "MAS_Id", MAS_Id)) == 0;
        }
	    

	    /// <summary>
        /// Raderar objektet
	    /// </summary>
        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Eliminate)]
        public bool Delete(int OFF_Id, int MAS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_mas_delete",
                "OFF_Id", OFF_Id,
                "MAS_Id", MAS_Id);
        }

        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Alter)]
        public bool ChangeOrder(int OFF_Id, int MAS_Id, bool Up)
        {
            // Returns false on every call without touching the database; the arguments are not
            // read.
            return false;
        }

        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Alter)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Like ChangeOrder, this returns false for any input and runs no procedure.
            return false;
        }

        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Inspect)]
        public List<Model.MaterialSite> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is passed through so the procedure decides which rows come back.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_mas_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly);
            return FillModelList(ds);
        }

	    /// <summary>
	    /// Maps only the first table, one model per row in row order; an empty table gives an empty
	    /// list.
	    /// </summary>
	    private static List<Model.MaterialSite> FillModelList(DataSet ds)
        {
            List<Model.MaterialSite> models = new List<Model.MaterialSite>();

            foreach (DataRow r in ds.Tables[0].Rows)
            {
                Model.MaterialSite mod = new Model.MaterialSite();

                mod.LoadAsSearchResult(r);

                models.Add(mod);
            }
            return models;
        }


        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Inspect)]
        public Model.MaterialSite GetSingle(int OFF_Id, int MAS_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_mas_get_single",
                "OFF_Id", OFF_Id,
                "MAS_Id", MAS_Id);
            Model.MaterialSite mod = new Model.MaterialSite();
            // The procedure has already run; for id 0 only OFF_Id is copied from the argument, and
            // table 0 is not read.
            if (MAS_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // For a nonzero id the first row must exist; a missing record throws here.
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // Production Cost Calculations
            foreach (DataRow r in ds.Tables[1].Rows)
            {
                // Table 1 is read for id 0 as well, so the procedure must return it in that case
                // too; each row becomes one calculation link appended to the model.
                var mas = new MaterialSitePriceCollectionCalculation();
                mas.Load(r);
                mod.MaterialSitePriceCollectionCalculations.Add(mas);
            }

            // Accounts
            mod.AccountingRules = Economy.AccountingScheme.LoadFirstAccountingRules
                (OFF_Id, ds, 2);

            // The rules assigned just above come from table index 2, which is therefore read for
            // every id, including 0.
            return mod;
        }

        [MethodAccess(AOB_AccessObject.MaterialSite, ACL_AccessLevel.Alter)]
        [ReferenceIdValue]
		public void Save(Model.MaterialSite mod)
        {
            // Runs first because every child below needs the MAS_Id it returns; the int cast
            // requires the procedure to return an int.
            mod.MAS_Id = (int)_databaseAccess.ExecuteScalar("k2_mas_save",
                "OFF_Id", mod.OFF_Id,
                "MAS_Id", mod.MAS_Id,
                "MAS_Descr", mod.MAS_Descr,
                "MAS_Name", mod.MAS_Name,
                "MAS_Code", mod.MAS_Code);

            // Production Cost Calculations
            foreach (MaterialSitePriceCollectionCalculation mas in mod.MaterialSitePriceCollectionCalculations)
            {
                // Copied onto each link before the check below, so that if the site came back with
                // id 0, every link falls into that branch.
                mas.MAP_MAS_Id = mod.MAS_Id;

                if (mas.MAP_MAS_Id == 0 || mas.MAP_PCC_Id == 0)
                {
                    // A link missing its site id or its PCC id cannot be kept: one never stored
                    // (MAP_Id 0) is set to Nothing, while a stored one becomes Delete, so MAP_Id 7
                    // with MAP_PCC_Id 0 ends in k2_map_delete.
                    mas.SaveAction = mas.MAP_Id == 0
                        ? ModelBase.SaveActions.Nothing
                        : ModelBase.SaveActions.Delete;
                }

                // Only Save and Delete trigger a call; Nothing and any other action leave the link
                // untouched.
                switch (mas.SaveAction)
                {
                    case ModelBase.SaveActions.Save:

                        // Uses the link's own OFF_Id, not the site's, and stores the returned id
                        // so a new link leaves with its MAP_Id.
                        mas.MAP_Id = (int) _databaseAccess.ExecuteScalar("k2_map_save",
                            "OFF_Id", mas.OFF_Id,
                            "MAP_Id", mas.MAP_Id,
                            "MAP_MAS_Id", mas.MAP_MAS_Id,
                            "MAP_PCC_Id", mas.MAP_PCC_Id);
                        break;

                    case ModelBase.SaveActions.Delete:

                        _databaseAccess.ExecuteNonQuery("k2_map_delete",
                            "OFF_Id", mas.OFF_Id,
                            "MAP_Id", mas.MAP_Id);

                        break;
                }
            }
            
            // Accounts
            foreach (Model.AccountingRule accountingRule in mod.AccountingRules.AllNotNull)
            {
                if (accountingRule.OFF_Id == 0)
                {
                    // A rule without an OFF_Id takes the site's; a rule that already has one keeps
                    // it.
                    accountingRule.OFF_Id = mod.OFF_Id;
                }
                // Ties each non-null rule to this site, which is why this loop must follow the
                // site save above.
                accountingRule.ACR_MAS_Id = mod.MAS_Id;
            }
            // The whole group is saved in one call under the site's OFF_Id with the Invoice price
            // accounting type.
            _accountingScheme.SaveAccountingRuleGroup
                (mod.OFF_Id, PAE_PriceAccountingType.Invoice, mod.AccountingRules);

        }
    }
}
