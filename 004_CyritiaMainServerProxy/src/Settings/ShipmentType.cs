/*
 * Forwards shipment type operations to an injected caller, one fixed route under
 * /SettingsShipmentType/ per method. Each method builds a fresh parameter object from its
 * arguments and hands it to RestCall typed to the method's return value. Every method except Save
 * passes that result straight back; Save discards it. Beyond the caller itself no data is kept
 * between calls, so any dependence between calls lies with the routes they reach.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ShipmentType : Model.IEditorDataAccess, IShipmentType
    {
        /// <summary>
        /// The injected caller is the only field, shared by every method and readonly after
        /// construction.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public ShipmentType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The record id travels as REG_Id and the flag as REG_Active, each copied into the
        /// property of the same name; the bool is RestCall's result, passed through unchanged.
        /// </summary>
        public bool SetActive(int OFF_Id, int REG_Id, bool REG_Active)
        {
            ShipmentTypeSetActiveParameter param = new ShipmentTypeSetActiveParameter
                                                       {
                                                           OFF_Id = OFF_Id,
                                                           REG_Id = REG_Id,
                                                           REG_Active = REG_Active
                                                       };
            return _callerBase.RestCall<bool>("/SettingsShipmentType/SetActive/", param);
        }

        /// <summary>
        /// Sends only the office and record ids and returns the call's bool as is; Delete below
        /// does not call this first, so nothing here ties the two together.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int REG_Id)
        {
            ShipmentTypeCheckDeleteParameter param = new ShipmentTypeCheckDeleteParameter
                                                         {
                                                             OFF_Id = OFF_Id,
                                                             REG_Id = REG_Id
                                                         };
            return _callerBase.RestCall<bool>("/SettingsShipmentType/CheckDelete/", param);
        }

        /// <summary>
        /// Same two ids as CheckDelete, sent to its own route; the bool comes back unchanged.
        /// </summary>
        public bool Delete(int OFF_Id, int REG_Id)
        {
            ShipmentTypeDeleteParameter param = new ShipmentTypeDeleteParameter
                                                    {
                                                        OFF_Id = OFF_Id,
                                                        REG_Id = REG_Id
                                                    };
            return _callerBase.RestCall<bool>("/SettingsShipmentType/Delete/", param);
        }

        /// <summary>
        /// Unlike ChangeOrder, no record id is sent, only the office id and the falling flag under
        /// its lower-case name.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            var param = new ShipmentTypeChangeOrderAlphaParameter
                            {
                                OFF_Id = OFF_Id, 
                                falling = falling
                            };
            return _callerBase.RestCall<bool>("/SettingsShipmentType/ChangeOrderAlpha/", param);
        }

        /// <summary>
        /// The up flag is copied as given, with office and REG_Id; which way it moves anything is
        /// decided outside this class.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int REG_Id, bool up)
        {
            ShipmentTypeChangeOrderParameter param = new ShipmentTypeChangeOrderParameter
                                                         {
                                                             OFF_Id = OFF_Id,
                                                             REG_Id = REG_Id,
                                                             up = up
                                                         };
            return _callerBase.RestCall<bool>("/SettingsShipmentType/ChangeOrder/", param);
        }

        public List<Model.ShipmentType> Search(int OFF_Id, bool activeOnly)
        {
            ShipmentTypeSearchParameter param = new ShipmentTypeSearchParameter
                                                    {
                                                        OFF_Id = OFF_Id,
                                                        activeOnly = activeOnly
                                                    };
            return _callerBase.RestCall<List<Model.ShipmentType>>("/SettingsShipmentType/Search/", param);
        }

        public void Save(Model.ShipmentType mod)
        {
            ShipmentTypeSaveParameter param = new ShipmentTypeSaveParameter
                                                  {
                                                      mod = mod
                                                  };
             // The NoResult result is discarded, so Save returns nothing to its caller.
             _callerBase.RestCall<NoResult>("/SettingsShipmentType/Save/", param);
        }


        /// <summary>
        /// Looks up by STY_Id, while SetActive, CheckDelete, Delete and ChangeOrder take their id
        /// as REG_Id; each argument lands in the parameter property that shares its name.
        /// </summary>
        public Model.ShipmentType GetSingle(int OFF_Id, int STY_Id)
        {
            ShipmentTypeGetSingleParameter param = new ShipmentTypeGetSingleParameter
                                                       {
                                                           OFF_Id = OFF_Id,
                                                           STY_Id = STY_Id
                                                       };
            return _callerBase.RestCall<Model.ShipmentType>("/SettingsShipmentType/GetSingle/", param);
        }
    }
}
