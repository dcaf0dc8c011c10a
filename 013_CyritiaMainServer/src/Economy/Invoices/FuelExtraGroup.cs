/*
 * Stores fuel extra groups, each holding dated rates that in turn hold rate rules, by forwarding
 * calls with OFF_Id to stored procedures on the injected IDatabaseAccess. GetSingle rebuilds this
 * three-level graph from three result tables. Save walks the same graph top-down: it saves the
 * group first so its returned id can be stamped on every rate, then stamps each rate's id on that
 * rate's rules. Rates and rules are written or removed according to their SaveAction, so changes
 * must be marked on the model before Save. Search, ordering, activation and delete act on groups
 * only.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class FuelExtraGroup : IEditorDataAccess, IFuelExtraGroup, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        
        #region DatabaseAccesssProperty
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
        #endregion

        public FuelExtraGroup(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.Read)]
        public Model.FuelExtraGroup GetNew(int OFF_Id)
        {
            return new Model.FuelExtraGroup
            {
                OFF_Id = OFF_Id
            };
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.Read)]
        public List<Model.FuelExtraGroup> SetDefault(int OFF_Id, int FEG_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_feg_set_default",
                new object[] { "OFF_Id", OFF_Id, "FEG_Id", FEG_Id});
            return new List<Model.FuelExtraGroup>();
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.Read)]
        public bool SetActive(int OFF_Id, int FEG_Id, bool FEG_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_feg_set_active",
                new object[] { "OFF_Id", OFF_Id, "FEG_Id", FEG_Id, "FEG_Active", FEG_Active });
        }

        /// <summary>
        /// Returns true only when the integer derived from k2_feg_check_delete is 0. Delete does
        /// not consult it, so callers must check first.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.ReadOnly)]
        public bool CheckDelete(int OFF_Id, int FEG_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                "k2_feg_check_delete",
                new object[] { "OFF_Id", OFF_Id, "FEG_Id", FEG_Id })) == 0;
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.ReadOnly)]
        public bool Delete(int OFF_Id, int FEG_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_feg_delete",
                new object[] { "OFF_Id", OFF_Id, "FEG_Id", FEG_Id });
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.Edit)]
        public bool ChangeOrder(int OFF_Id, int FEG_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_feg_change_order",
                new object[] { "OFF_Id", OFF_Id, "FEG_Id", FEG_Id, "Up", Up });
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.Edit)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _databaseAccess.ExecuteNonQuery("k2_feg_change_order_alpha",
                new object[] { "OFF_Id", OFF_Id, "Falling", falling });
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.Read)]
        public List<Model.FuelExtraGroup> Search(int OFF_Id, bool activeOnly)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_feg_get_all",
                new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
            return FillModelList(ds);
        }

        /// <summary>
        /// Uses only the first table and LoadAsSearchResult, so search results carry no rates or
        /// rules; GetSingle is the way to load those.
        /// </summary>
        private static List<Model.FuelExtraGroup> FillModelList(System.Data.DataSet ds)
        {
            var lst = new List<Model.FuelExtraGroup>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.FuelExtraGroup();
                mod.LoadAsSearchResult(dr); lst.Add(mod);
            }
            return lst;
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.Read)]
        public Model.FuelExtraGroup GetSingle(int OFF_Id, int FEG_Id)
        {
            // For a nonzero id, three tables are expected: the group row, then its rates, then the
            // rules of those rates. The call is also made for id 0, but its result is then unused.
            var ds = _databaseAccess.ExecuteDataSet("k2_feg_get_single",
                new object[] { "OFF_Id", OFF_Id, "FEG_Id", FEG_Id });
            var mod = new Model.FuelExtraGroup();
            // Id 0 yields an unsaved group with only OFF_Id set and nothing loaded from the
            // database.
            if(FEG_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
            {
                // Rows[0] throws IndexOutOfRangeException on an empty first table, so a nonzero
                // FEG_Id must exist for this OFF_Id.
                mod.Load(ds.Tables[0].Rows[0]);
                foreach (System.Data.DataRow dr in ds.Tables[1].Rows)
                {
                    var ferMod = new Model.FuelExtraRate();
                    ferMod.Load(dr);
                    mod.FuelExtraRates.Add(ferMod);
                }
                // Each rule is attached to the first loaded rate whose FER_Id equals its
                // FRR_FER_Id. For example, with rates 5 and 7, a rule pointing to 7 lands in the
                // second rate's list, while a rule pointing to 9 matches nothing and is dropped.
                // Matching costs rules times rates comparisons.
                foreach (System.Data.DataRow dr in ds.Tables[2].Rows)
                {
                    var frrMod = new Model.FuelExtraRateRule();
                    frrMod.Load(dr);
                    foreach(var fer in mod.FuelExtraRates)
                    {
                        if (fer.FER_Id == frrMod.FRR_FER_Id)
                        {
                            fer.FuelExtraRateRules.Add(frrMod);
                            break;
                        }
                    }
                }
            } 
            return mod;
        }

        [MethodAccess(AOB_AccessObject.FuelExtraGroup, ACL_AccessLevel.Edit)]
        [ReferenceIdValue]
        public void Save(Model.FuelExtraGroup mod)
        {
            // The group is saved before its children because the id returned here becomes
            // FER_FEG_Id below. The unboxing cast throws unless the procedure returns a boxed int.
            mod.FEG_Id = (int)_databaseAccess.ExecuteScalar("k2_feg_save",
                new object[] { "OFF_Id", mod.OFF_Id, "FEG_Id", mod.FEG_Id, "FEG_Name", mod.FEG_Name, 
                    "FEG_Descr", mod.FEG_Descr });
            foreach(Model.FuelExtraRate fer in mod.FuelExtraRates)
            {
                // Every rate is stamped with the group id, even one not being saved, so a newly
                // created group passes its fresh id to each child.
                fer.FER_FEG_Id = mod.FEG_Id;
                // A SaveAction other than Save or Delete sends nothing to the database for this
                // rate.
                switch (fer.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        fer.FER_Id = (int)_databaseAccess.ExecuteScalar("k2_feg_save_rate",
                            new object[] {"OFF_Id", mod.OFF_Id, "FER_Id", fer.FER_Id, "FER_FEG_Id", 
                        fer.FER_FEG_Id, "FER_DateFrom", fer.FER_DateFrom, "FER_Rate", fer.FER_Rate });
                        break;

                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_feg_delete_rate",
                            new object[] {"OFF_Id", fer.OFF_Id, "FER_Id", fer.FER_Id });
                        // After a delete, FER_Id is 0 in memory, so the rule loop below stamps
                        // this rate's rules with 0.
                        fer.FER_Id = 0;
                        break;
                }
                // Rules are handled after their rate so they pick up the rate's id from this pass,
                // including an id just returned by k2_feg_save_rate for a new rate.
                foreach(Model.FuelExtraRateRule frr in fer.FuelExtraRateRules)
                {
                    frr.FRR_FER_Id = fer.FER_Id;
                    switch(frr.SaveAction)
                    {
                        case ModelBase.SaveActions.Save:
                            frr.FRR_Id = (int)_databaseAccess.ExecuteScalar("k2_feg_save_rate_rule",
                                new object[] {"OFF_Id", mod.OFF_Id, "FRR_Id", frr.FRR_Id, 
                                    "FRR_FER_Id", frr.FRR_FER_Id, "FRR_PLI_Id", frr.FRR_PLI_Id, 
                                    "FRR_PST_Id", frr.FRR_PST_Id, "FRR_PVT_Id", frr.FRR_PVT_Id, 
                                    "FRR_PCC_Id", frr.FRR_PCC_Id, "FRR_COU_Id_Sender", frr.FRR_COU_Id_Sender, 
                                    "FRR_COU_Id_Receiver", frr.FRR_COU_Id_Receiver, "FRR_CUS_Id", frr.FRR_CUS_Id, 
                                    "FRR_Rate", frr.FRR_Rate });
                            break;

                        case ModelBase.SaveActions.Delete:
                            _databaseAccess.ExecuteNonQuery("k2_feg_delete_rate_rule",
                                new object[] { "OFF_Id", frr.OFF_Id, "FRR_Id", frr.FRR_Id });
                            // As with rates, a deleted rule's id is reset to 0 in the model.
                            frr.FRR_Id = 0;
                            break;
                    }
                }
            }

        }
    }
}
