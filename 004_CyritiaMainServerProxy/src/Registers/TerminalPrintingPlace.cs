/*
 * Sends terminal printing place register operations to the server through a shared REST caller.
 * Each method creates a new typed parameter, copies its arguments into it, and returns what
 * ICallerBase.RestCall yields for a fixed "/RegistersTerminalPrintingPlace/..." route. HUB_Id is
 * sent only by GetNew, Search and GetSingle; the other methods use OFF_Id and TPP_Id. The injected
 * caller is the only state, and no call order is enforced.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Model types use the full name Cyritia.Main.Model.TerminalPrintingPlace because the bare name
    /// would refer to this proxy class.
    /// </summary>
    public class TerminalPrintingPlace : IEditorDataAccess, ITerminalPrintingPlace
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The caller is stored as given, with no null check, so a null value fails on first use.
        /// </summary>
        public TerminalPrintingPlace(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// HUB_Id is sent along with the office, so a new record is requested for one specific
        /// HUB_Id.
        /// </summary>
        public Cyritia.Main.Model.TerminalPrintingPlace GetNew(int OFF_Id, int HUB_Id)
        {
            TerminalPrintingPlaceGetNewParameter parameter = new TerminalPrintingPlaceGetNewParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.HUB_Id = HUB_Id;

            return _callerBase.RestCall<Cyritia.Main.Model.TerminalPrintingPlace>("/RegistersTerminalPrintingPlace/GetNew/", parameter);
        }

        /// <summary>
        /// Only TPP_Id and the flag are sent, with no HUB_Id; the record is identified by its own
        /// id within the office.
        /// </summary>
        public bool SetActive(int OFF_Id, int TPP_Id, bool TPP_Active)
        {
            TerminalPrintingPlaceSetActiveParameter parameter = new TerminalPrintingPlaceSetActiveParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TPP_Id = TPP_Id;
            parameter.TPP_Active = TPP_Active;

            return _callerBase.RestCall<bool>("/RegistersTerminalPrintingPlace/SetActive/", parameter);
        }

        public bool CheckDelete(int OFF_Id, int TPP_Id)
        {
            TerminalPrintingPlaceCheckDeleteParameter parameter = new TerminalPrintingPlaceCheckDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TPP_Id = TPP_Id;

            return _callerBase.RestCall<bool>("/RegistersTerminalPrintingPlace/CheckDelete/", parameter);
        }

        public bool Delete(int OFF_Id, int TPP_Id)
        {
            TerminalPrintingPlaceDeleteParameter parameter = new TerminalPrintingPlaceDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TPP_Id = TPP_Id;

            // Sends its request directly; it does not call CheckDelete first.
            return _callerBase.RestCall<bool>("/RegistersTerminalPrintingPlace/Delete/", parameter);
        }

        public bool ChangeOrder(int OFF_Id, int TPP_Id, bool Up)
        {
            TerminalPrintingPlaceChangeOrderParameter parameter = new TerminalPrintingPlaceChangeOrderParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TPP_Id = TPP_Id;
            parameter.Up = Up;

            return _callerBase.RestCall<bool>("/RegistersTerminalPrintingPlace/ChangeOrder/", parameter);
        }

        /// <summary>
        /// No record or HUB_Id is sent, only the office and the falling flag.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            TerminalPrintingPlaceChangeOrderAlphaParameter parameter = new TerminalPrintingPlaceChangeOrderAlphaParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.falling = falling;

            return _callerBase.RestCall<bool>("/RegistersTerminalPrintingPlace/ChangeOrderAlpha/", parameter);
        }

        /// <summary>
        /// Filters by HUB_Id as well as the office and the active flag, so results are limited to
        /// that one HUB_Id value.
        /// </summary>
        public List<Cyritia.Main.Model.TerminalPrintingPlace> Search(int OFF_Id, int HUB_Id, bool activeOnly)
        {
            TerminalPrintingPlaceSearchParameter parameter = new TerminalPrintingPlaceSearchParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.HUB_Id = HUB_Id;
            parameter.activeOnly = activeOnly;

            return _callerBase.RestCall<List<Cyritia.Main.Model.TerminalPrintingPlace>>("/RegistersTerminalPrintingPlace/Search/", parameter);
        }

        /// <summary>
        /// Both TPP_Id and HUB_Id go into the parameter, so a caller must supply both ids.
        /// </summary>
        public Cyritia.Main.Model.TerminalPrintingPlace GetSingle(int OFF_Id, int TPP_Id, int HUB_Id)
        {
            TerminalPrintingPlaceGetSingleParameter parameter = new TerminalPrintingPlaceGetSingleParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.TPP_Id = TPP_Id;
            parameter.HUB_Id = HUB_Id;

            return _callerBase.RestCall<Cyritia.Main.Model.TerminalPrintingPlace>("/RegistersTerminalPrintingPlace/GetSingle/", parameter);
        }

        /// <summary>
        /// Only mod is placed in the parameter. The NoResult reply is discarded, so Save returns no
        /// success value.
        /// </summary>
        public void Save(Cyritia.Main.Model.TerminalPrintingPlace mod)
        {
            TerminalPrintingPlaceSaveParameter parameter = new TerminalPrintingPlaceSaveParameter();
            parameter.mod = mod;

            _callerBase.RestCall<NoResult>("/RegistersTerminalPrintingPlace/Save/", parameter);
        }
    }
}
