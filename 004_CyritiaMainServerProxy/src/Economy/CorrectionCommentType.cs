/*
 * Thin proxy for correction comment types. Each method forwards its arguments to
 * ICallerBase.RestCall under a route beginning /EconomyCorrectionCommentType/, using one parameter
 * class per operation. It returns the typed result without changing it. The single field is the
 * injected caller, shared by all methods and never replaced. Records are identified by OFF_Id
 * together with CCT_Id, except in GetNew, ChangeOrderAlpha and Search, which take no CCT_Id, and
 * Save, which sends only the model.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Named like the model it serves, so references to the model use the full name
    /// Cyritia.Main.Model.CorrectionCommentType.
    /// </summary>
    public class CorrectionCommentType : IEditorDataAccess, ICorrectionCommentType
    {
        /// <summary>
        /// Readonly, so the caller chosen at construction serves every call for the life of the
        /// instance.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public CorrectionCommentType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }


        public Cyritia.Main.Model.CorrectionCommentType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.CorrectionCommentType>("/EconomyCorrectionCommentType/GetNew/", new CorrectionCommentTypeGetNewParameter() { OFF_Id = OFF_Id });
        }
        public List<Cyritia.Main.Model.CorrectionCommentType> SetDefault(int OFF_Id, int CCT_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.CorrectionCommentType>>("/EconomyCorrectionCommentType/SetDefault/", new CorrectionCommentTypeSetDefaultParameter() { OFF_Id = OFF_Id, CCT_Id = CCT_Id });
        }
        /// <summary>
        /// CCT_Active is sent as given, so this one method both activates and deactivates a record.
        /// </summary>
        public bool SetActive(int OFF_Id, int CCT_Id, bool CCT_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyCorrectionCommentType/SetActive/", new CorrectionCommentTypeSetActiveParameter() { OFF_Id = OFF_Id, CCT_Id = CCT_Id, CCT_Active = CCT_Active });
        }
        /// <summary>
        /// CheckDelete and Delete are separate round trips and nothing here ties them together; a
        /// caller that wants the check must call it first and act on its result.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int CCT_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyCorrectionCommentType/CheckDelete/", new CorrectionCommentTypeCheckDeleteParameter() { OFF_Id = OFF_Id, CCT_Id = CCT_Id });
        }
        public bool Delete(int OFF_Id, int CCT_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyCorrectionCommentType/Delete/", new CorrectionCommentTypeDeleteParameter() { OFF_Id = OFF_Id, CCT_Id = CCT_Id });
        }
        public bool ChangeOrder(int OFF_Id, int CCT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyCorrectionCommentType/ChangeOrder/", new CorrectionCommentTypeChangeOrderParameter() { OFF_Id = OFF_Id, CCT_Id = CCT_Id, Up = Up });
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyCorrectionCommentType/ChangeOrderAlpha/", new CorrectionCommentTypeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        /// <summary>
        /// activeOnly is passed through unchanged; any filtering happens behind RestCall, not in
        /// this class.
        /// </summary>
        public List<Cyritia.Main.Model.CorrectionCommentType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.CorrectionCommentType>>("/EconomyCorrectionCommentType/Search/", new CorrectionCommentTypeSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }
        public Cyritia.Main.Model.CorrectionCommentType GetSingle(int OFF_Id, int CCT_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.CorrectionCommentType>("/EconomyCorrectionCommentType/GetSingle/", new CorrectionCommentTypeGetSingleParameter() { OFF_Id = OFF_Id, CCT_Id = CCT_Id });
        }
        public void Save(Cyritia.Main.Model.CorrectionCommentType mod)
        {
            // The whole model is sent in a single parameter object with no OFF_Id beside it, and
            // the NoResult reply is ignored.
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyCorrectionCommentType/Save/", new CorrectionCommentTypeSaveParameter() { mod = mod });
        }

    }
}
