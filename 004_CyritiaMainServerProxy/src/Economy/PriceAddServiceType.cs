/*
 * Forwards editor operations on price add-service types to routes under
 * /EconomyPriceAddServiceType/, using parameter types from the Parameters.Economy.PriceLists
 * namespace. Each call builds one parameter object, hands it with its route and a null third
 * argument to the shared ICallerBase, and returns the typed result unchanged. No method keeps
 * state or depends on another, and Save returns nothing to its caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Inside this class the name PriceAddServiceType refers to the proxy, so the record type
    /// carries the Model qualifier throughout.
    /// </summary>
    public class PriceAddServiceType : IEditorDataAccess, IPriceAddServiceType
    {
        /// <summary>
        /// This is the one dependency used by every method. Being readonly, it stays the same for
        /// the life of the instance.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// There is no null guard here, so a missing caller is reported only when a method first
        /// uses it.
        /// </summary>
        public PriceAddServiceType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Sends just the office id and returns the model that RestCall builds for this route.
        /// </summary>
        public Model.PriceAddServiceType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceAddServiceType>("/EconomyPriceAddServiceType/GetNew/",
                                              new PriceAddServiceTypeGetNewParameter
                                                  {
                                                      OFF_Id = OFF_Id
                                                  }, null);
        }

        /// <summary>
        /// Returns the list of add-service types rather than a bool, as RestCall produces it for
        /// SetDefault.
        /// </summary>
        public List<Model.PriceAddServiceType> SetDefault(int OFF_Id, int PAT_Id)
        {
            return _callerBase.RestCall<List<Model.PriceAddServiceType>>("/EconomyPriceAddServiceType/SetDefault/",
                                              new PriceAddServiceTypeSetDefaultParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAT_Id = PAT_Id
                                                  }, null);
        }

        /// <summary>
        /// The flag is sent as PAT_Active. The proxy does not read the current value first, so each
        /// call goes out even if nothing changes.
        /// </summary>
        public bool SetActive(int OFF_Id, int PAT_Id, bool PAT_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAddServiceType/SetActive/",
                                              new PriceAddServiceTypeSetActiveParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAT_Id = PAT_Id,
                                                      PAT_Active = PAT_Active
                                                  }, null);
        }

        /// <summary>
        /// Moves one record, chosen by PAT_Id, in the direction given by Up. Edge positions are not
        /// handled locally.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PAT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAddServiceType/ChangeOrder/",
                                              new PriceAddServiceTypeChangeOrderParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAT_Id = PAT_Id,
                                                      Up = Up
                                                  }, null);
        }

        /// <summary>
        /// Reorders the office's whole set, so the only input besides the office is the falling
        /// flag.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAddServiceType/ChangeOrderAlpha/",
                                              new PriceAddServiceTypeChangeOrderAlphaParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      falling = falling
                                                  }, null);
        }

        /// <summary>
        /// Returns RestCall's bool and does not delete anything itself. Delete does not call it, so
        /// callers must make the check first when they need it.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PAT_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAddServiceType/CheckDelete/",
                                              new PriceAddServiceTypeCheckDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAT_Id = PAT_Id
                                                  }, null);
        }

        /// <summary>
        /// Sends office and PAT id, and the bool result is not inspected here.
        /// </summary>
        public bool Delete(int OFF_Id, int PAT_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAddServiceType/Delete/",
                                              new PriceAddServiceTypeDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAT_Id = PAT_Id
                                                  }, null);
        }

        /// <summary>
        /// activeOnly goes through unchanged, and the list is returned without local filtering.
        /// </summary>
        public List<Model.PriceAddServiceType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceAddServiceType>>("/EconomyPriceAddServiceType/Search/",
                                              new PriceAddServiceTypeSearchParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      activeOnly = activeOnly
                                                  }, null);
        }

        /// <summary>
        /// One record is fetched by office and PAT id on every call, with nothing cached.
        /// </summary>
        public Model.PriceAddServiceType GetSingle(int OFF_Id, int PAT_Id)
        {
            return _callerBase.RestCall<Model.PriceAddServiceType>("/EconomyPriceAddServiceType/GetSingle/",
                                              new PriceAddServiceTypeGetSingleParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAT_Id = PAT_Id
                                                  }, null);
        }

        /// <summary>
        /// Only the model is sent. The NoResult value is thrown away, so this method tells callers
        /// nothing about the outcome.
        /// </summary>
        public void Save(Model.PriceAddServiceType mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceAddServiceType/Save/",
                                              new PriceAddServiceTypeSaveParameter
                                                  {
                                                      mod = mod
                                                  }, null);
        }
    }
}
