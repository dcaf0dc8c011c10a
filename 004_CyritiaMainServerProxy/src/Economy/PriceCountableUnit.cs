/*
 * Forwards editor operations on price countable units to routes under /EconomyPriceCountableUnit/
 * through the injected ICallerBase. Each method copies its arguments into a PriceLists parameter
 * object and returns RestCall's typed result as is, except Save, which returns nothing. The
 * methods share only the caller, and any order such as checking before deleting is left to whoever
 * calls them.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Inside this class PriceCountableUnit names the proxy, so the record type is always qualified
    /// with Model.
    /// </summary>
    public class PriceCountableUnit : IEditorDataAccess, IPriceCountableUnit
    {
        /// <summary>
        /// This caller is set once and used by every method.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// No null check is made, so a null callerBase is only noticed at the first method call.
        /// </summary>
        public PriceCountableUnit(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only the office id is sent; the model returned is RestCall's.
        /// </summary>
        public Model.PriceCountableUnit GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceCountableUnit>("/EconomyPriceCountableUnit/GetNew/",
                                              new PriceCountableUnitGetNewParameter
                                                  {
                                                      OFF_Id = OFF_Id
                                                  }, null);
        }

        /// <summary>
        /// The unit is addressed by PCU_Id, and PCU_Active is copied as given.
        /// </summary>
        public bool SetActive(int OFF_Id, int PCU_Id, bool PCU_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCountableUnit/SetActive/",
                                              new PriceCountableUnitSetActiveParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCU_Id = PCU_Id,
                                                      PCU_Active = PCU_Active
                                                  }, null);
        }

        /// <summary>
        /// Returns RestCall's bool, and Delete does not depend on or call it.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PCU_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCountableUnit/CheckDelete/",
                                              new PriceCountableUnitCheckDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCU_Id = PCU_Id
                                                  }, null);
        }

        /// <summary>
        /// Sends office and PCU id and returns the bool untouched.
        /// </summary>
        public bool Delete(int OFF_Id, int PCU_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCountableUnit/Delete/",
                                              new PriceCountableUnitDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCU_Id = PCU_Id
                                                  }, null);
        }

        /// <summary>
        /// activeOnly is forwarded, and the list is not filtered or sorted here.
        /// </summary>
        public List<Model.PriceCountableUnit> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceCountableUnit>>("/EconomyPriceCountableUnit/Search/",
                                              new PriceCountableUnitSearchParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      activeOnly = activeOnly
                                                  }, null);
        }

        /// <summary>
        /// Fetches one unit by office and PCU id, with no caching.
        /// </summary>
        public Model.PriceCountableUnit GetSingle(int OFF_Id, int PCU_Id)
        {
            return _callerBase.RestCall<Model.PriceCountableUnit>("/EconomyPriceCountableUnit/GetSingle/",
                                              new PriceCountableUnitGetSingleParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCU_Id = PCU_Id
                                                  }, null);
        }

        /// <summary>
        /// Only the model travels. The NoResult value is discarded, so the caller gets nothing
        /// back.
        /// </summary>
        public void Save(Model.PriceCountableUnit mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceCountableUnit/Save/",
                                              new PriceCountableUnitSaveParameter
                                                  {
                                                      mod = mod
                                                  }, null);
        }

        /// <summary>
        /// Reorders every unit of the office in the falling direction, so no unit id is sent.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCountableUnit/ChangeOrderAlpha/",
                                              new PriceCountableUnitChangeOrderAlphaParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      falling = falling
                                                  }, null);
        }

        /// <summary>
        /// Unlike the other methods here, the unit id is named itemId and the direction up,
        /// matching the properties of PriceCountableUnitChangeOrderParameter.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int itemId, bool up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCountableUnit/ChangeOrder/",
                                              new PriceCountableUnitChangeOrderParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      itemId = itemId,
                                                      up = up
                                                  }, null);
        }
    }
}
