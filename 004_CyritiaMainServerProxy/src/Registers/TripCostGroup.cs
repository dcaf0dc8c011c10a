/*
 * Forwards trip cost group operations to routes under /RegistersTripCostGroup/ through the
 * injected ICallerBase. Each method wraps its arguments in a matching parameter object and returns
 * the typed result of RestCall. Save discards its NoResult value. The class keeps no state besides
 * the caller, and nothing is validated before sending.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using CyritiaModel = Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Implements IEditorDataAccess alongside ITripCostGroup, so it can serve wherever either
    /// interface is expected.
    /// </summary>
    public class TripCostGroup : IEditorDataAccess, ITripCostGroup
    {
        private readonly ICallerBase _callerBase;

        public TripCostGroup(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public CyritiaModel.TripCostGroup GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<CyritiaModel.TripCostGroup>("/RegistersTripCostGroup/GetNew/", new TripCostGroupGetNewParameter { OFF_Id = OFF_Id });
        }

        public bool SetActive(int OFF_Id, int TCG_Id, bool TCG_Active)
        {
            return _callerBase.RestCall<bool>("/RegistersTripCostGroup/SetActive/", new TripCostGroupSetActiveParameter { OFF_Id = OFF_Id, TCG_Id = TCG_Id, TCG_Active = TCG_Active });
        }

        public bool CheckDelete(int OFF_Id, int TCG_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersTripCostGroup/CheckDelete/", new TripCostGroupCheckDeleteParameter { OFF_Id = OFF_Id, TCG_Id = TCG_Id });
        }

        public bool Delete(int OFF_Id, int TCG_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersTripCostGroup/Delete/", new TripCostGroupDeleteParameter { OFF_Id = OFF_Id, TCG_Id = TCG_Id });
        }

        /// <summary>
        /// activeOnly is passed through unchanged; any filtering happens behind RestCall.
        /// </summary>
        public List<CyritiaModel.TripCostGroup> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<CyritiaModel.TripCostGroup>>("/RegistersTripCostGroup/Search/", new TripCostGroupSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public CyritiaModel.TripCostGroup GetSingle(int OFF_Id, int TCG_Id)
        {
            return _callerBase.RestCall<CyritiaModel.TripCostGroup>("/RegistersTripCostGroup/GetSingle/", new TripCostGroupGetSingleParameter { OFF_Id = OFF_Id, TCG_Id = TCG_Id });
        }

        /// <summary>
        /// Only the model is sent, so any office or id it needs must already be set on mod.
        /// </summary>
        public void Save(CyritiaModel.TripCostGroup mod)
        {
            _callerBase.RestCall<NoResult>("/RegistersTripCostGroup/Save/", new TripCostGroupSaveParameter { mod = mod });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/RegistersTripCostGroup/ChangeOrderAlpha/", new TripCostGroupChangeOrderAlphaParameter 
            { OFF_Id = OFF_Id, falling = falling });
        }

        /// <summary>
        /// This parameter object names its fields itemId and up, not the TCG_Id-style names used in
        /// this class's other calls, so the initializer has to match
        /// TripCostGroupChangeOrderParameter exactly.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int itemId, bool up)
        {
            return _callerBase.RestCall<bool>("/RegistersTripCostGroup/ChangeOrder/", new TripCostGroupChangeOrderParameter 
            { OFF_Id = OFF_Id, itemId = itemId, up = up });
        }
    }
}
