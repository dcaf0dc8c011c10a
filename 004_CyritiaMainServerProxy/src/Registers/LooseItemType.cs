/*
 * Proxies loose item type register calls: every method wraps its arguments in the matching
 * LooseItemType parameter class. It then calls RestCall on the shared ICallerBase with a fixed
 * /RegistersLooseItemType/ route and a null third argument. Nothing is cached or transformed, so
 * each result is exactly what RestCall returns for that route, and exceptions from it pass
 * straight through.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Serves both IEditorDataAccess and ILooseItemType with one set of methods and keeps no
    /// per-record state.
    /// </summary>
    public class LooseItemType : IEditorDataAccess, ILooseItemType
    {
        private readonly ICallerBase _callerBase;

        public LooseItemType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.LooseItemType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.LooseItemType>(
                "/RegistersLooseItemType/GetNew/", new LooseItemTypeGetNewParameter { OFF_Id = OFF_Id }, null);
        }
        /// <summary>
        /// Returns a list of LooseItemType rather than a success flag.
        /// </summary>
        public List<Model.LooseItemType> SetDefault(int OFF_Id, int LIT_Id)
        {
            return _callerBase.RestCall<List<Model.LooseItemType>>(
                "/RegistersLooseItemType/SetDefault/", new LooseItemTypeSetDefaultParameter { OFF_Id = OFF_Id, LIT_Id = LIT_Id }, null);
        }
        public bool SetActive(int OFF_Id, int LIT_Id, bool LIT_Active)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersLooseItemType/SetActive/", new LooseItemTypeSetActiveParameter { OFF_Id = OFF_Id, LIT_Id = LIT_Id, LIT_Active = LIT_Active }, null);
        }
        /// <summary>
        /// Only forwards the question, and the result is not remembered, so a later Delete call
        /// sends its own request regardless.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int LIT_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersLooseItemType/CheckDelete/", new LooseItemTypeCheckDeleteParameter { OFF_Id = OFF_Id, LIT_Id = LIT_Id }, null);
        }
        public bool Delete(int OFF_Id, int LIT_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersLooseItemType/Delete/", new LooseItemTypeDeleteParameter { OFF_Id = OFF_Id, LIT_Id = LIT_Id }, null);
        }
        /// <summary>
        /// Up picks the direction and is sent as is; the bool returned is the reply from RestCall,
        /// not a check made here.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int LIT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersLooseItemType/ChangeOrder/", new LooseItemTypeChangeOrderParameter { OFF_Id = OFF_Id, LIT_Id = LIT_Id, Up = Up }, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersLooseItemType/ChangeOrderAlpha/", new LooseItemTypeChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
        }
        /// <summary>
        /// activeOnly is passed through, and no filtering is done in this class.
        /// </summary>
        public List<Model.LooseItemType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.LooseItemType>>(
                "/RegistersLooseItemType/Search/", new LooseItemTypeSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);
        }
        public Model.LooseItemType GetSingle(int OFF_Id, int LIT_Id)
        {
            return _callerBase.RestCall<Model.LooseItemType>(
                "/RegistersLooseItemType/GetSingle/", new LooseItemTypeGetSingleParameter { OFF_Id = OFF_Id, LIT_Id = LIT_Id }, null);
        }
        /// <summary>
        /// NoResult marks that no value is expected, and the reply is dropped.
        /// </summary>
        public void Save(Model.LooseItemType mod)
        {
            _callerBase.RestCall<NoResult>(
                "/RegistersLooseItemType/Save/", new LooseItemTypeSaveParameter { mod = mod }, null);
        }
    }
}
