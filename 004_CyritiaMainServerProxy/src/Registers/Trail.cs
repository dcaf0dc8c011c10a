/*
 * Sends trail register operations to the server through a shared REST caller. Each method creates
 * a new typed parameter, fills it from its arguments, and returns what ICallerBase.RestCall yields
 * for a fixed route. Records are identified by OFF_Id and TRA_Id. The injected caller is the only
 * state.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;


namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Model types are fully qualified as Cyritia.Main.Model.Trail because the bare name Trail
    /// would refer to this proxy class.
    /// </summary>
    public class Trail : IEditorDataAccess, ITrail
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// No null check is done, so a null caller fails on the first method call.
        /// </summary>
        public Trail(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Cyritia.Main.Model.Trail GetNew(int OFF_Id)
        {
            TrailGetNewParameter parameter = new TrailGetNewParameter();
            parameter.OFF_Id = OFF_Id;

            // The route follows "/RegistersTrail/<Method>/", so GetNew calls
            // "/RegistersTrail/GetNew/"; routes are literals and do not change if a method is
            // renamed.
            return _callerBase.RestCall<Cyritia.Main.Model.Trail>("/RegistersTrail/GetNew/", parameter);
        }

        /// <summary>
        /// Returns the list of Trail models that the server sends back, rather than a bool.
        /// </summary>
        public List<Cyritia.Main.Model.Trail> SetDefault(int OFF_Id, int TRA_Id)
        {
            TrailSetDefaultParameter parameter = new TrailSetDefaultParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TRA_Id = TRA_Id;

            return _callerBase.RestCall<List<Cyritia.Main.Model.Trail>>("/RegistersTrail/SetDefault/", parameter);
        }

        public bool SetActive(int OFF_Id, int TRA_Id, bool TRA_Active)
        {
            TrailSetActiveParameter parameter = new TrailSetActiveParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TRA_Id = TRA_Id;
            parameter.TRA_Active = TRA_Active;

            return _callerBase.RestCall<bool>("/RegistersTrail/SetActive/", parameter);
        }

        public bool CheckDelete(int OFF_Id, int TRA_Id)
        {
            TrailCheckDeleteParameter parameter = new TrailCheckDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TRA_Id = TRA_Id;

            return _callerBase.RestCall<bool>("/RegistersTrail/CheckDelete/", parameter);
        }

        public bool Delete(int OFF_Id, int TRA_Id)
        {
            TrailDeleteParameter parameter = new TrailDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TRA_Id = TRA_Id;

            // Does not call CheckDelete first; the two are independent requests.
            return _callerBase.RestCall<bool>("/RegistersTrail/Delete/", parameter);
        }

        /// <summary>
        /// Only TRA_Id and the Up flag are sent; no target position is included.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int TRA_Id, bool Up)
        {
            TrailChangeOrderParameter parameter = new TrailChangeOrderParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TRA_Id = TRA_Id;
            parameter.Up = Up;

            return _callerBase.RestCall<bool>("/RegistersTrail/ChangeOrder/", parameter);
        }

        /// <summary>
        /// Sends only the office and the falling flag, with no trail id.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            TrailChangeOrderAlphaParameter parameter = new TrailChangeOrderAlphaParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.falling = falling;

            return _callerBase.RestCall<bool>("/RegistersTrail/ChangeOrderAlpha/", parameter);
        }

        public List<Cyritia.Main.Model.Trail> Search(int OFF_Id, bool activeOnly)
        {
            TrailSearchParameter parameter = new TrailSearchParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.activeOnly = activeOnly;

            return _callerBase.RestCall<List<Cyritia.Main.Model.Trail>>("/RegistersTrail/Search/", parameter);
        }

        public Cyritia.Main.Model.Trail GetSingle(int OFF_Id, int TRA_Id)
        {
            TrailGetSingleParameter parameter = new TrailGetSingleParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TRA_Id = TRA_Id;

            return _callerBase.RestCall<Cyritia.Main.Model.Trail>("/RegistersTrail/GetSingle/", parameter);
        }

        /// <summary>
        /// Only mod is sent. The NoResult reply is dropped, so Save gives its caller no success
        /// value.
        /// </summary>
        public void Save(Cyritia.Main.Model.Trail mod)
        {
            TrailSaveParameter parameter = new TrailSaveParameter();
            parameter.mod = mod;

            _callerBase.RestCall<NoResult>("/RegistersTrail/Save/", parameter);
        }
    }
}
