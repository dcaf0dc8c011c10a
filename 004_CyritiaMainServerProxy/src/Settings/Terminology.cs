/*
 * Forwards terminology value changes to an injected caller. Each method packs its arguments into a
 * parameter object for a fixed /SettingsTerminology/ route and returns the bool result.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class Terminology : ITerminology
    {
        private readonly ICallerBase _callerBase;
		
		public Terminology(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public bool DeleteUserValue(string DTU_Tag, string DTU_Format, int DTU_DTT_Id)
        {
            // Takes no office id; the tag, format and DTT id are copied by name into the parameter
            // object.
            var param = new TerminologyDeleteUserValueParameter
                            {
                                DTU_Tag = DTU_Tag, 
                                DTU_Format = DTU_Format, 
                                DTU_DTT_Id = DTU_DTT_Id
                            };
            return _callerBase.RestCall<bool>("/SettingsTerminology/DeleteUserValue/", param);
        }

        /// <summary>
        /// Unlike Save in the other settings classes, which take a model and return nothing, this
        /// one sends five loose values and returns the call's bool.
        /// </summary>
        public bool Save(int OFF_Id, string DTU_Tag, string DTU_Format, int DTU_DTT_Id, string DTU_Value)
        {
            var param = new TerminologySaveParameter
                            {
                                OFF_Id = OFF_Id, 
                                DTU_Tag = DTU_Tag, 
                                DTU_Format = DTU_Format, 
                                DTU_DTT_Id = DTU_DTT_Id, 
                                DTU_Value = DTU_Value
                            };
            return _callerBase.RestCall<bool>("/SettingsTerminology/Save/", param);
        }
    }
}
