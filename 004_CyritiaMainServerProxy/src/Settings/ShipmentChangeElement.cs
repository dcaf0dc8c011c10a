/*
 * Forwards shipment change element requests to an injected caller. Each method copies its
 * arguments into a new parameter object and passes it, with a fixed route, to RestCall typed to
 * the result it returns. The caller held from construction is the only state, so nothing is cached
 * between calls.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ShipmentChangeElement : IShipmentChangeElement
    {
        /// <summary>
        /// Set once by the constructor and read by every method; a null caller is accepted here and
        /// only shows up as a NullReferenceException on the first method call.
        /// </summary>
        private readonly ICallerBase _callerBase;
		
		public ShipmentChangeElement(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.ShipmentChangeElement GetNew(int OFF_Id)
        {
            // In the initializer, the left OFF_Id is the parameter object's property and the right
            // one is the method argument, so the value is copied across by name.
            var param = new ShipmentChangeElementGetNewParameter
                            {
                                OFF_Id = OFF_Id
                            };
            return _callerBase.RestCall<Model.ShipmentChangeElement>("/SettingsShipmentChangeElement/GetNew/", param);
        }

        public List<Model.ShipmentChangeElement> Search(int OFF_Id, bool activeOnly)
        {
            var param = new ShipmentChangeElementSearchParameter
                            {
                                OFF_Id = OFF_Id, 
                                activeOnly = activeOnly
                            };
            return _callerBase.RestCall<List<Model.ShipmentChangeElement>>("/SettingsShipmentChangeElement/Search/", param);
        }

        public Model.ShipmentChangeElement GetSingle(int OFF_Id, int SCE_Id)
        {
            var param = new ShipmentChangeElementGetSingleParameter
                            {
                                OFF_Id = OFF_Id, 
                                SCE_Id = SCE_Id
                            };
            return _callerBase.RestCall<Model.ShipmentChangeElement>("/SettingsShipmentChangeElement/GetSingle/", param);
        }

        public void Save(Model.ShipmentChangeElement mod)
        {
            var param = new ShipmentChangeElementSaveParameter
                            {
                                mod = mod
                            };
            // NoResult only fills RestCall's type argument; whatever comes back is dropped, so
            // Save gives its caller no success flag.
            _callerBase.RestCall<NoResult>("/SettingsShipmentChangeElement/Save/", param);
        }
    }
}
