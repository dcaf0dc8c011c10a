/*
 * Stores price accounting groups and the account assignment rows that belong to them, calling one
 * stored procedure per operation through the injected database access. SavePriceAccountingGroup
 * drives the work from a model. It saves the group row first so that a new group has an id, then
 * saves or deletes each child row according to its SaveAction, and deletes the group itself last.
 * Ids returned by the procedures are written back onto the models, and a successful delete resets
 * the matching id to 0. The group delete is private, so a group can be removed only through
 * SavePriceAccountingGroup.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy
{
    /// <summary>
    /// Holds no state beyond the database access; every result is written back onto the models
    /// passed in.
    /// </summary>
    public class AccountingGroup : IAccountingGroup, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Every procedure call in this class goes through this instance, and the DatabaseAccess
        /// property exposes it to satisfy IDatabaseAccesssProperty.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public AccountingGroup(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// The same 24 MethodAccess attributes, each at Create level, appear on all four public
        /// methods here, including the delete, so a change to who may edit groups has to be
        /// repeated on each list.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Stuecklisten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Reisekosten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Entrydaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.VerrechnungGruppen, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.BuchungskontoZurordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.FirmenDaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.CyritiaUser, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Angebote, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ArtikelUsersamples, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Kostenartenzurordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Monteurzeiterfassung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.KundenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.MeldestellenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.MeldestellenMonteure, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Lieferanten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.LieferantenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Begabrufe, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.V3_Auswertungstemplates, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Preisgruppen, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.LohnartenZuordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.PreisgruppenErweitert, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Stunden, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Material, ACL_AccessLevel.Create)]
        public int Save(int OFF_Id, int PAG_Id, string PAG_Name, string PAG_Descr, bool PAG_Automatic)
        {
            // The scalar from k2_pag_save is converted by Util.CheckForNullInteger and returned as
            // the group id. SavePriceAccountingGroup stores it on the model, so a group sent with
            // PAG_Id 0 comes back carrying the id the procedure reports.
            return Util.CheckForNullInteger(
                _databaseAccess.ExecuteScalar("k2_pag_save",
                    "OFF_Id", OFF_Id,
                    "PAG_Id", PAG_Id,
                    "PAG_Name", PAG_Name,
                    "PAG_Descr", PAG_Descr,
                    "PAG_Automatic", PAG_Automatic));
        }

        /// <summary>
        /// Only called from SavePriceAccountingGroup, after the child rows have been handled; a
        /// true result is what lets the caller reset PAG_Id to 0.
        /// </summary>
        private bool Delete(int OFF_Id, int PAG_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pag_delete",
                "OFF_Id", OFF_Id,
                "PAG_Id", PAG_Id);
        }

        [MethodAccess(AOB_AccessObject.Stuecklisten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Reisekosten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Entrydaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.VerrechnungGruppen, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.BuchungskontoZurordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.FirmenDaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.CyritiaUser, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Angebote, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ArtikelUsersamples, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Kostenartenzurordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Monteurzeiterfassung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.KundenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.MeldestellenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.MeldestellenMonteure, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Lieferanten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.LieferantenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Begabrufe, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.V3_Auswertungstemplates, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Preisgruppen, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.LohnartenZuordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.PreisgruppenErweitert, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Stunden, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Material, ACL_AccessLevel.Create)]
        public int SavePriceAccountingAccount(
            int OFF_Id, int PAA_Id, int PAA_PAG_Id, int PAA_TAX_Id, int PAA_ACC_Id)
        {
            // PAA_Id and PAA_ACC_Id go through NullIfZeroOrEmpty, so a 0 in either is not sent as
            // a plain 0, while OFF_Id, the group id and the tax id are passed as given. For a new
            // row with PAA_Id 0, the procedure receives the converted value, and its scalar
            // becomes the row id.
            return Util.CheckForNullInteger(
                _databaseAccess.ExecuteScalar("k2_pag_save_price_accounting_account",
                    "OFF_Id", OFF_Id,
                    "PAA_Id", _databaseAccess.NullIfZeroOrEmpty(PAA_Id),
                    "PAA_PAG_Id", PAA_PAG_Id,
                    "PAA_TAX_Id", PAA_TAX_Id,
                    "PAA_ACC_Id", _databaseAccess.NullIfZeroOrEmpty(PAA_ACC_Id)));
        }

        [MethodAccess(AOB_AccessObject.Stuecklisten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Reisekosten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Entrydaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.VerrechnungGruppen, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.BuchungskontoZurordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.FirmenDaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.CyritiaUser, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Angebote, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ArtikelUsersamples, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Kostenartenzurordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Monteurzeiterfassung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.KundenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.MeldestellenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.MeldestellenMonteure, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Lieferanten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.LieferantenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Begabrufe, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.V3_Auswertungstemplates, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Preisgruppen, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.LohnartenZuordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.PreisgruppenErweitert, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Stunden, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Material, ACL_AccessLevel.Create)]
        public bool DeletePriceAccountingAccount(int OFF_Id, int PAA_Id)
        {
            // Returns the ExecuteNonQuery result unchanged; SavePriceAccountingGroup zeroes the
            // child's PAA_Id only when this is true.
            return _databaseAccess.ExecuteNonQuery("k2_pag_delete_price_accounting_account",
                "OFF_Id", OFF_Id,
                "PAA_Id", PAA_Id);
        }

        [MethodAccess(AOB_AccessObject.Stuecklisten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Reisekosten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Entrydaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.VerrechnungGruppen, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.BuchungskontoZurordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.FirmenDaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.CyritiaUser, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Angebote, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ArtikelUsersamples, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Kostenartenzurordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Monteurzeiterfassung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.KundenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.MeldestellenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.MeldestellenMonteure, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Lieferanten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.LieferantenStammdaten, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Begabrufe, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.V3_Auswertungstemplates, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Preisgruppen, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.LohnartenZuordnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.PreisgruppenErweitert, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Stunden, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Material, ACL_AccessLevel.Create)]
        [ReferenceIdValue]
        public int SavePriceAccountingGroup(PriceAccountingGroup pag)
        {
            // Save writes the group row, new or existing; other save actions skip this call. The
            // automatic flag is always sent as true here, whatever the model holds.
            if (pag.SaveAction == ModelBase.SaveActions.Save)
            {
                pag.PAG_Id = Save(pag.OFF_Id, pag.PAG_Id, pag.PAG_Name, pag.PAG_Descr, 
                    true);
            }

            // Save account assignment rules
            foreach (PriceAccountingAccount priceAccountingAccount in pag.PriceAccountingAccounts)
            {
                // Children are processed after the group save above, so pag.PAG_Id already holds
                // the saved id. Children whose SaveAction is neither Save nor Delete are left as
                // they are, and children are handled even when the group itself is marked for
                // delete.
                if (priceAccountingAccount.SaveAction == ModelBase.SaveActions.Save)
                {
                    // The office and group ids are copied from the parent before saving,
                    // overriding whatever the child held; for example, a new group saved as id 12
                    // gives every saved child PAA_PAG_Id 12.
                    priceAccountingAccount.OFF_Id = pag.OFF_Id;
                    priceAccountingAccount.PAA_PAG_Id = pag.PAG_Id;
                    // The id from the procedure is written back, so a newly created row keeps its
                    // id on the model after this call.
                    priceAccountingAccount.PAA_Id = SavePriceAccountingAccount(
                        priceAccountingAccount.OFF_Id, priceAccountingAccount.PAA_Id, priceAccountingAccount.PAA_PAG_Id,
                        priceAccountingAccount.PAA_TAX_Id, priceAccountingAccount.PAA_ACC_Id);
                }
                else if (priceAccountingAccount.SaveAction == ModelBase.SaveActions.Delete
                         && DeletePriceAccountingAccount(priceAccountingAccount.OFF_Id, priceAccountingAccount.PAA_Id))
                {
                    // A deleted child is removed using its own OFF_Id, not the parent's, and keeps
                    // its PAA_Id if the delete reports false.
                    priceAccountingAccount.PAA_Id = 0;
                }
            }

            // Delete price accounting group
            if (pag.SaveAction == ModelBase.SaveActions.Delete && Delete(pag.OFF_Id, pag.PAG_Id))
                pag.PAG_Id = 0;

            // The result is the saved group id, 0 after a successful group delete, or the incoming
            // id unchanged when the group's SaveAction is neither Save nor a Delete that
            // succeeded.
            return pag.PAG_Id;
        }

    }
}
