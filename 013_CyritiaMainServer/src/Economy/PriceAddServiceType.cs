/*
 * Reads and writes add-service type records for one OFF_Id through named stored procedures on the
 * injected IDatabaseAccess, and turns their result tables into Model.PriceAddServiceType objects.
 * GetSingle builds one record from a multi-table result: the header row, its linked
 * PriceServiceAddService rows and its accounting rules. Save goes the other way and writes the
 * header first, so that the PAT_Id it gets back can be stamped on every child before the children
 * and the accounting rules are written. Most other methods are single procedure calls that set the
 * active flag, the default or the order, or that check and delete a record.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Economy
{
    public class PriceAddServiceType : IEditorDataAccess, IPriceAddServiceType, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built in the constructor from the same logger and database access as this class, so
        /// accounting rules go through the same database access as the record; only Save uses it.
        /// </summary>
        protected readonly Interfaces.Economy.IAccountingScheme _accountingScheme;

        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public PriceAddServiceType(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.Display)]
        public Model.PriceAddServiceType GetNew(int OFF_Id)
        {
            // Nothing is read from the database; the blank model carries only OFF_Id, and PAT_Id
            // keeps its default 0, the value GetSingle also treats as a record not yet saved.
            Model.PriceAddServiceType mod = new Model.PriceAddServiceType();
            mod.OFF_Id = OFF_Id;

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.Display)]
        public List<Model.PriceAddServiceType> SetDefault(int OFF_Id, int PAT_Id)
        {
            // The result set is not read, so the work lies in the procedure alone, and callers
            // always get an empty list.
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_pat_set_default", 
                "OFF_Id", OFF_Id, 
                "PAT_Id", PAT_Id);

            return new List<Model.PriceAddServiceType>();
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.Display)]
        public bool SetActive(int OFF_Id, int PAT_Id, bool PAT_Active)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pat_set_active", 
                "OFF_Id", OFF_Id, 
                "PAT_Id", PAT_Id, 
                "PAT_Active", PAT_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.NormalAccess)]
        public bool ChangeOrder(int OFF_Id, int PAT_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pat_change_order", 
                "OFF_Id", OFF_Id,
                "PAT_Id", PAT_Id,
                "Up", Up);
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.NormalAccess)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pat_change_order_alpha", 
                "OFF_Id", OFF_Id,
                "Falling", falling);
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.Modify)]
        public bool CheckDelete(int OFF_Id, int PAT_Id)
        {
#pragma warning disable S6967 // ModelState should be passed to valid(ated|ation) methods
            // The procedure reports through its UseCount output parameter, which is read as a bool
            // and negated: true here means the record may be deleted, so an output read as true
            // (in use) yields false.
            return !Util.CheckForNullBool(_databaseAccess.ExecuteNonQueryParameterResult(
                            "k2_pat_check_delete",
                            "UseCount",
                            "OFF_Id", OFF_Id, 
                            "PAT_Id", PAT_Id));
#pragma warning restore S6967 // ModelState should be passed to valid(ated|ation) methods
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.Modify)]
        public bool Delete(int OFF_Id, int PAT_Id)
        {
            return _databaseAccess.ExecuteNonQuery(
                "k2_pat_delete",
                "OFF_Id", OFF_Id,
                "PAT_Id", PAT_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.Display)]
        public List<Model.PriceAddServiceType> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_pat_get_all", 
                "OFF_Id", OFF_Id, "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        private static List<Model.PriceAddServiceType> FillModelList(DataSet ds)
        {
            List<Model.PriceAddServiceType> list = new();
            // Only the first result table is read, and each row goes through LoadAsSearchResult
            // rather than the full Load used by GetSingle; an empty table gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.PriceAddServiceType mod = new();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.Display)]
        public Model.PriceAddServiceType GetSingle(int OFF_Id, int PAT_Id)
        {
            // The result is read by table position: 0 holds the record, 1 its
            // PriceServiceAddService rows and 2 the accounting rules, so the procedure's table
            // order must match these indexes.
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_pat_get_single", 
                "OFF_Id", OFF_Id, "PAT_Id", PAT_Id);

            Model.PriceAddServiceType mod = new();
            // A PAT_Id of 0 means a record not yet saved: only OFF_Id is set and table 0 is not
            // read. For any other id, Rows[0] throws if the procedure returned no row. Tables 1
            // and 2 are read in both cases.
            if (PAT_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);

            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                PriceServiceAddService modItem = new();
                modItem.Load(dr);
                mod.PriceServiceAddServices.Add(modItem);
            }

            // Loading uses the static AccountingScheme member with table index 2, while saving
            // goes through the _accountingScheme instance.
            mod.AccountingRules = AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 2);

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.PriceAddServiceType, Tables.ACL_AccessLevel.NormalAccess), ReferenceIdValue()]
        public void Save(Model.PriceAddServiceType mod)
        {
            // The scalar the procedure returns is cast to int and written back, so after saving a
            // new record (PAT_Id 0) the model holds the id the procedure returned; a null or
            // non-int scalar makes the cast throw. This must run before the loops below, which
            // copy PAT_Id into each child.
            mod.PAT_Id = (int)_databaseAccess.ExecuteScalar(
                                "k2_pat_save",
                            "OFF_Id", mod.OFF_Id,
                            "PAT_Id", mod.PAT_Id, 
                            "PAT_SEL_Id", mod.PAT_SEL_Id, 
                            "PAT_Name", mod.PAT_Name, 
                            "PAT_Descr", mod.PAT_Descr,
                            "PAT_DisplayInMenu", mod.PAT_DisplayInMenu,
                            "PAT_AvailInternet", mod.PAT_AvailInternet,
                            "PAT_AvailableInMobileDevice", mod.PAT_AvailableInMobileDevice);

            //Service Types
            foreach (PriceServiceAddService modItem in mod.PriceServiceAddServices)
            {
                // Every child gets the header id, including children being deleted; children whose
                // SaveAction is neither Save nor Delete fall through the switch and are not
                // written.
                modItem.PSA_PAT_Id = mod.PAT_Id;
                switch (modItem.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        modItem.PSA_Id = (int)_databaseAccess.ExecuteScalar(
                                            "k2_pat_save_price_service_add_services", 
                                            "OFF_Id", modItem.OFF_Id,
                                            "PSA_Id", modItem.PSA_Id, 
                                            "PSA_PAT_Id", modItem.PSA_PAT_Id, 
                                            "PSA_PST_Id", modItem.PSA_PST_Id);
                        break;

                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery(
                            "k2_pat_delete_price_service_add_services",
                            "OFF_Id", modItem.OFF_Id,
                            "PSA_Id", modItem.PSA_Id);
                        // Clearing PSA_Id stops the model pointing at the removed row; the item
                        // itself stays in the list.
                        modItem.PSA_Id = 0;
                        break;
                }
            }

            //Accounting
            foreach (Model.AccountingRule modItem in mod.AccountingRules.AllNotNull)
            {
                // Rules without an office id take the record's OFF_Id, and rules that already
                // carry one keep it. Every rule, new or not, is tied to this record through
                // ACR_PAT_Id.
                if (modItem.OFF_Id == 0)
                    modItem.OFF_Id = mod.OFF_Id;
                modItem.ACR_PAT_Id = mod.PAT_Id;
            }
            // The whole group is handed over once, tagged AddServiceType, after every rule carries
            // the ids set above.
            _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, Tables.PAE_PriceAccountingType.AddServiceType, mod.AccountingRules);
        }
    }
}
