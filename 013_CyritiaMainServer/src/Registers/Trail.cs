/*
 * Reads and writes trails for an OFF_Id together with their auto trail rules and accounting rules.
 * GetSingle reads one data set: the first table holds the trail, the second its auto trail rules,
 * and the third its accounting rules. The auto trail rules are split by ATR_Sender into sender and
 * receiver lists. Save writes the trail first to obtain its id, then applies each auto trail
 * rule's SaveAction, and finally passes the accounting rules to an AccountingScheme built in the
 * constructor. Each public method carries a MethodAccess attribute on the same access object.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Registers
{
    public class Trail : IEditorDataAccess, ITrail, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built in the constructor from the same logger and database access rather than injected;
        /// Save uses it for the accounting rule group.
        /// </summary>
        protected readonly IAccountingScheme _accountingScheme;

        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Trail(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            // Creating AccountingScheme directly means it always shares this instance's
            // IDatabaseAccess.
            _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Read)]
        public Model.Trail GetNew(int OFF_Id)
        {
            // No database call; TRA_Id stays at its default, the value GetSingle treats as a new
            // trail.
            Model.Trail mod = new Model.Trail
            {
                OFF_Id = OFF_Id
            };
            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Read)]
        public List<Model.Trail> SetDefault(int OFF_Id, int TRA_Id)
        {
            return new List<Model.Trail>();
        }




        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int TRA_Id, bool TRA_Active)
        {
            // Returns ExecuteNonQuery's flag for TRA_Id within OFF_Id.
            return _databaseAccess.ExecuteNonQuery("k2_tra_set_active",
                                                    "OFF_Id", OFF_Id,
                                                    "TRA_Id", TRA_Id,
                                                    "TRA_Active", TRA_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int TRA_Id)
        {
            // True only when the scalar, after CheckForNullInteger, is 0, for example when nothing
            // reported by the procedure blocks the delete.
            return _databaseAccess.ExecuteScalar("k2_tra_check_delete",
                                                  "OFF_Id", OFF_Id,
                                                  "TRA_Id", TRA_Id).CheckForNullInteger() == 0;
        }




        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int TRA_Id)
        {
            // Does not run CheckDelete first, so the check has to happen before this call.
            return _databaseAccess.ExecuteNonQuery("k2_tra_delete",
                                                    "OFF_Id", OFF_Id,
                                                    "TRA_Id", TRA_Id);
        }



        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int TRA_Id, bool Up)
        {
            return false;
        }


        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Read)]
        public List<Model.Trail> Search(int OFF_Id, bool activeOnly)
        {
            // Only OFF_Id and activeOnly are sent; rows come back through FillModelList in
            // procedure order.
            var ds = _databaseAccess.ExecuteDataSet("k2_tra_get_all",
                                                    "OFF_Id", OFF_Id,
                                                    "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        private static List<Model.Trail> FillModelList(DataSet ds)
        {
            var list = new List<Model.Trail>();
            // Reads the first table only; no rows gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.Trail mod = new Model.Trail();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Read)]
        public Model.Trail GetSingle(int OFF_Id, int TRA_Id)
        {
            // The data set is fetched even for TRA_Id 0, because the rule tables below are read
            // from it in either case.
            var ds = _databaseAccess.ExecuteDataSet("k2_tra_get_single",
                "OFF_Id", OFF_Id,
                "TRA_Id", TRA_Id);
            var mod = new Model.Trail();
            // A new trail gets only OFF_Id; an existing one loads from the first row, which throws
            // if the table is empty.
            if (TRA_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);

            // Table index 1 holds auto trail rules; each row becomes one rule.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var autoTrailRule = new AutoTrailRule();
                autoTrailRule.Load(dr);
                // ATR_Sender true puts the rule in FromAddressAutoTrailRules, false in
                // ToAddressAutoTrailRules; Save merges both lists again.
                if (autoTrailRule.ATR_Sender)
                    mod.FromAddressAutoTrailRules.Add(autoTrailRule);
                else
                    mod.ToAddressAutoTrailRules.Add(autoTrailRule);
            }

            // Table index 2 is handed to AccountingScheme as where the accounting rules start.
            mod.AccountingRules = Economy.AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 2);

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject._180_Traillista, Tables.ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Save(Model.Trail mod)
        {
            // A null TRA_Code is sent as an empty string; other text fields go through as they
            // are.
            if (mod.TRA_Code == null) mod.TRA_Code = "";
            // The returned id is written back before the rule loops, so a newly inserted trail's
            // id reaches every child rule.
            mod.TRA_Id = (int)_databaseAccess.ExecuteScalar("k2_tra_save",
                                                            "OFF_Id", mod.OFF_Id,
                                                            "TRA_Id", mod.TRA_Id,
                                                            "TRA_Descr", mod.TRA_Descr,
                                                            "TRA_Name", mod.TRA_Name,
                                                            "TRA_Code", mod.TRA_Code,
                                                            "TRA_ForeColor", mod.TRA_ForeColor,
                                                            "TRA_BackColor", mod.TRA_BackColor
                                                           );
            // Sender rules are processed before receiver rules because of this AddRange order.
            var autoTrailRuleList = new List<AutoTrailRule>();
            autoTrailRuleList.AddRange(mod.FromAddressAutoTrailRules);
            autoTrailRuleList.AddRange(mod.ToAddressAutoTrailRules);
            foreach (var autoTrailRule in autoTrailRuleList)
            {
                // Every rule is re-pointed at this trail, including rules whose SaveAction leads
                // to no database call.
                autoTrailRule.ATR_TRA_Id = mod.TRA_Id;

                // Only Save and Delete trigger database calls; any other SaveAction leaves the
                // rule untouched in the database.
                switch (autoTrailRule.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        autoTrailRule.ATR_Id = (int)_databaseAccess.ExecuteScalar("k2_tra_save_auto_trail_rule",
                                                                    "OFF_Id", autoTrailRule.OFF_Id,
                                                                    "ATR_Id", autoTrailRule.ATR_Id,
                                                                    "ATR_TRA_Id", autoTrailRule.ATR_TRA_Id,
                                                                    "ATR_COU_Id", autoTrailRule.ATR_COU_Id,
                                                                    "ATR_ZipCode", _databaseAccess.NullIfZeroOrEmpty(autoTrailRule.ATR_ZipCode),
                                                                    "ATR_City", _databaseAccess.NullIfZeroOrEmpty(autoTrailRule.ATR_City),
                                                                    "ATR_Street", _databaseAccess.NullIfZeroOrEmpty(autoTrailRule.ATR_Street),
                                                                    "ATR_Sender", autoTrailRule.ATR_Sender
                                                                    );

                        break;

                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_tra_delete_auto_trail_rule",
                                                                    "OFF_Id", autoTrailRule.OFF_Id,
                                                                    "ATR_Id", autoTrailRule.ATR_Id
                                                                    );
                        // The deleted rule stays in the model's list, but its id is cleared so it
                        // no longer refers to the removed row.
                        autoTrailRule.ATR_Id = 0;
                        break;
                }
            }

            // Iterates AllNotNull, so rules absent from the group are not touched here.
            foreach (var accountingRule in mod.AccountingRules.AllNotNull)
            {
                // Rules whose OFF_Id is still 0 inherit the trail's OFF_Id; a nonzero value is
                // kept.
                if (accountingRule.OFF_Id == 0)
                    accountingRule.OFF_Id = mod.OFF_Id;
                accountingRule.ACR_TRA_Id = mod.TRA_Id;
            }

            // The group is saved under price accounting type _22_Trail, after every rule has
            // received the trail id.
            _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, Tables.PAE_PriceAccountingType._22_Trail, mod.AccountingRules);
        }
    }
}
