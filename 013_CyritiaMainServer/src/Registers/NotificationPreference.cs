/*
 * Reads and writes notification preference records, each owned by a set of CUS, CRE, CPR and HSE
 * ids, together with their child selection rows. GetNew builds an unsaved model from those owner
 * ids, and GetSingle hands id 0 to GetNew instead of querying. Save writes the preference in a
 * single procedure call, then stores or removes each selection according to its SaveAction, using
 * the NOP_Id that call returned. SetActive, ChangeOrder and ChangeOrderAlpha return false without
 * any database call.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class NotificationPreference : IEditorDataAccess, INotificationPreference, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public NotificationPreference(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Inspect)]
        public Model.NotificationPreference GetNew(int OFF_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id)
        {
            // Copies the four owner ids without a database call and derives NOP_NOE_Id from
            // NOP_HSE_Id: any positive value gives 2 (HSE id 14, for example), while 0 or a
            // negative value gives 1.
            var model = new Model.NotificationPreference
            {
                OFF_Id = OFF_Id,
                NOP_CUS_Id = NOP_CUS_Id,
                NOP_CPR_Id = NOP_CPR_Id,
                NOP_CRE_Id = NOP_CRE_Id,
                NOP_HSE_Id = NOP_HSE_Id,
                NOP_NOE_Id = NOP_HSE_Id > 0 ? 2 : 1,
            };
            return model;
        }

	    /// <summary>
	    /// Aktiv/passiv
	    /// </summary>
	    [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Alter)]
        public bool SetActive(int OFF_Id, int NOP_Id, bool NOP_Active)
        {
            // Returns false on every call; no procedure runs and the arguments are not read.
            return false;
        }
        

	    /// <summary>
	    /// Kontrollerar om det går att radera objektet 
		/// Returnerar false om objektet används
	    /// </summary>
        [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Eliminate)]
        public bool CheckDelete(int OFF_Id, int NOP_Id)
        {
            // A scalar of exactly 0 from the check procedure gives true; any other count gives
            // false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_nop_check_delete",
                "OFF_Id", OFF_Id,
                "NOP_Id", NOP_Id)) == 0;
        }
	    

	    /// <summary>
        /// Raderar objektet
	    /// </summary>
        [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Eliminate)]
        public bool Delete(int OFF_Id, int NOP_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_nop_delete",
                "OFF_Id", OFF_Id,
                "NOP_Id", NOP_Id);
        }

        [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Alter)]
        public bool ChangeOrder(int OFF_Id, int NOP_Id, bool Up)
        {
            // Returns false for any input without touching the database.
            return false;
        }

        [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Alter)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Returns false for any input without touching the database.
            return false;
        }

        [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Inspect)]
        public List<Model.NotificationPreference> Search(int OFF_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id)
        {
            // Filters by all four owner ids at once, and the parameter names drop the NOP_ prefix;
            // each name is paired with its value, so the order differing from the signature has no
            // effect.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_nop_get_all",
                "OFF_Id", OFF_Id,
                "CUS_Id", NOP_CUS_Id,
                "CPR_Id", NOP_CPR_Id,
                "CRE_Id", NOP_CRE_Id,
				"HSE_Id", NOP_HSE_Id);

		    return FillModelList(ds);
        }

        /// <summary>
        /// Maps only the first table, one model per row in row order; selections are not loaded for
        /// search results.
        /// </summary>
        private static List<Model.NotificationPreference> FillModelList(DataSet ds)
        {
            var models = new List<Model.NotificationPreference>();

            foreach (DataRow r in ds.Tables[0].Rows)
            {
                var mod = new Model.NotificationPreference();

                mod.LoadAsSearchResult(r);

                models.Add(mod);
            }
            return models;
        }


        [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Inspect)]
        public Model.NotificationPreference GetSingle(int OFF_Id, int NOP_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id)
        {
	        if (NOP_Id == 0)
	        {
		        // Id 0 never reaches the database and returns exactly what GetNew builds, so a new
		        // preference already carries its owner ids and NOE choice.
		        return GetNew(OFF_Id, NOP_CUS_Id, NOP_CRE_Id, NOP_CPR_Id, NOP_HSE_Id);
	        }

            var mod = new Model.NotificationPreference();
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_nop_get_single",
                "OFF_Id", OFF_Id,
                "NOP_Id", NOP_Id);

            // For a nonzero id the first row must exist; a missing record throws here.
            mod.Load(ds.Tables[0].Rows[0]);
            
            // Selections are optional: if the procedure returns only one table, the model keeps
            // whatever selection collection it was created with.
            if (ds.Tables.Count > 1)
            {
                foreach (DataRow r in ds.Tables[1].Rows)
                {
                    var nps = new NotificationPreferenceSelection();

                    nps.Load(r);

                    mod.NotificationPreferenceSelections.Add(nps);
                }
            }
            return mod;
        }

        [MethodAccess(AOB_AccessObject.NotificationPreference, ACL_AccessLevel.Alter)]
        [ReferenceIdValue]
        public void Save(Model.NotificationPreference mod)
        {
	        // REP, MET and both report ids are wrapped in NullIfZeroOrLessOrEmpty, while NOT, NOG,
	        // NOE and the owner ids are sent unwrapped; the returned scalar is cast to int and
	        // becomes NOP_Id.
	        mod.NOP_Id = (int) _databaseAccess.ExecuteScalar("k2_nop_save",
		        "OFF_Id", mod.OFF_Id,
		        "NOP_Id", mod.NOP_Id,
		        "CUS_Id", mod.NOP_CUS_Id,
		        "CPR_Id", mod.NOP_CPR_Id,
		        "CRE_Id", mod.NOP_CRE_Id,
		        "HSE_Id", mod.NOP_HSE_Id,
		        "NOT_Id", mod.NOP_NOT_Id,
		        "REP_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.NOP_REP_Id),
		        "REP_Id_FreightBill", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.NOP_REP_Id_FreightBill),
		        "REP_Id_PackageLabel", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.NOP_REP_Id_PackageLabel),
		        "NOP_NOE_Id", mod.NOP_NOE_Id,
		        "NOP_MET_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.NOP_MET_Id),
                "NOP_NOG_Id", mod.NOP_NOG_Id,
		        "NOP_AvailOrderReception", mod.NOP_AvailOrderReception,
		        "NOP_AvailInternet", mod.NOP_AvailInternet,
		        "NOP_AvailEDI", mod.NOP_AvailEDI,
		        "NOP_TriggeredByPayer", mod.NOP_TriggeredByPayer,
		        "NOP_TriggeredBySender", mod.NOP_TriggeredBySender,
		        "NOP_TriggeredByReceiver", mod.NOP_TriggeredByReceiver,
		        "NOP_AttachFreightBill", mod.NOP_AttachFreightBill,
		        "NOP_AttachPackageLabels", mod.NOP_AttachPackageLabels,
		        "NOP_Address", mod.NOP_Address);

	        // Runs after the preference save so every selection can be tied to the returned
	        // NOP_Id, including selections on a preference saved for the first time.
	        foreach (NotificationPreferenceSelection nps in mod.NotificationPreferenceSelections)
	        {
		        nps.NPS_NOP_Id = mod.NOP_Id;
		        // Each selection's SaveAction is used exactly as the caller set it, with no
		        // rewriting here; any action other than Save or Delete makes no call.
		        switch (nps.SaveAction)
		        {
			        case ModelBase.SaveActions.Save:
				        // Selection reference ids go through NullIfZeroOrEmpty, not the OrLess
				        // variant used for the preference fields; the returned id is kept on the
				        // selection.
				        nps.NPS_Id = (int) _databaseAccess.ExecuteScalar("k2_nop_save_selection",
					        "OFF_Id", nps.OFF_Id,
					        "NPS_Id", nps.NPS_Id,
					        "NPS_NOP_Id", nps.NPS_NOP_Id,
					        "NPS_DAT_Id", _databaseAccess.NullIfZeroOrEmpty(nps.NPS_DAT_Id),
					        "NPS_POT_Id", _databaseAccess.NullIfZeroOrEmpty(nps.NPS_POT_Id),
					        "NPS_STS_Id", _databaseAccess.NullIfZeroOrEmpty(nps.NPS_STS_Id),
					        "NPS_QUS_Id", _databaseAccess.NullIfZeroOrEmpty(nps.NPS_QUS_Id));
				        break;
			        case ModelBase.SaveActions.Delete:
				        // Deleted by NPS_Id under the selection's own OFF_Id.
				        _databaseAccess.ExecuteNonQuery("k2_nop_delete_selection",
					        "OFF_Id", nps.OFF_Id,
					        "NPS_Id", nps.NPS_Id);

				        nps.NPS_Id = 0;     // To be removed from server list model
				        break;
		        }
	        }

        }
    }
}
