/*
 * Forwards editor operations on price collection calculations to routes under
 * /EconomyPriceCollectionCalculation/ through the injected ICallerBase. Unlike its neighbours,
 * creating and searching are scoped by a PLI id as well as the office, while per-record calls use
 * only the PCC id. Every method returns RestCall's typed result directly, except Save, and nothing
 * is cached or shared beyond the caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// The record type is written as Model.PriceCollectionCalculation because the bare name means
    /// this proxy class inside its body.
    /// </summary>
    public class PriceCollectionCalculation : IEditorDataAccess, IPriceCollectionCalculation
    {
        /// <summary>
        /// This is the sole caller used by all methods, fixed at construction.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The constructor does not check for null, so a null callerBase fails later at the first
        /// call.
        /// </summary>
        public PriceCollectionCalculation(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Besides the office, PLI_Id is sent, so the new record is requested for one PLI. Both ids
        /// are forwarded unchanged.
        /// </summary>
        public Model.PriceCollectionCalculation GetNew(int OFF_Id, int PLI_Id)
        {
            return _callerBase.RestCall<Model.PriceCollectionCalculation>("/EconomyPriceCollectionCalculation/GetNew/",
                                              new PriceCollectionCalculationGetNewParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PLI_Id = PLI_Id
                                                  }, null);
        }

        /// <summary>
        /// The PCC record and the PCC_Active flag are copied as given. The bool returned is
        /// RestCall's.
        /// </summary>
        public bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCollectionCalculation/SetActive/",
                                              new PriceCollectionCalculationSetActiveParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCC_Id = PCC_Id,
                                                      PCC_Active = PCC_Active
                                                  }, null);
        }

        /// <summary>
        /// Moves one PCC record by the Up flag. Neither PLI_Id nor any position is sent, so the
        /// proxy does not limit the move.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PCC_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCollectionCalculation/ChangeOrder/",
                                              new PriceCollectionCalculationChangeOrderParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCC_Id = PCC_Id,
                                                      Up = Up
                                                  }, null);
        }

        /// <summary>
        /// Sends only the office and falling, with no PLI id, so this call cannot name a single
        /// PLI.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCollectionCalculation/ChangeOrderAlpha/",
                                              new PriceCollectionCalculationChangeOrderAlphaParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      falling = falling
                                                  }, null);
        }

        /// <summary>
        /// This check is not called by Delete below. Callers decide whether to ask it first.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PCC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCollectionCalculation/CheckDelete/",
                                              new PriceCollectionCalculationCheckDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCC_Id = PCC_Id
                                                  }, null);
        }

        /// <summary>
        /// Forwards office and PCC id and returns the bool unchanged.
        /// </summary>
        public bool Delete(int OFF_Id, int PCC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceCollectionCalculation/Delete/",
                                              new PriceCollectionCalculationDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCC_Id = PCC_Id
                                                  }, null);
        }

        /// <summary>
        /// The PLI id narrows the search alongside activeOnly. The list comes back exactly as
        /// RestCall returns it.
        /// </summary>
        public List<Model.PriceCollectionCalculation> Search(int OFF_Id, int PLI_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceCollectionCalculation>>("/EconomyPriceCollectionCalculation/Search/",
                                              new PriceCollectionCalculationSearchParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PLI_Id = PLI_Id,
                                                      activeOnly = activeOnly
                                                  }, null);
        }

        /// <summary>
        /// Looks up one record by office and PCC id on every call.
        /// </summary>
        public Model.PriceCollectionCalculation GetSingle(int OFF_Id, int PCC_Id)
        {
            return _callerBase.RestCall<Model.PriceCollectionCalculation>("/EconomyPriceCollectionCalculation/GetSingle/",
                                              new PriceCollectionCalculationGetSingleParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PCC_Id = PCC_Id
                                                  }, null);
        }

        /// <summary>
        /// Sends only the model, with no PLI or office argument. The NoResult value is discarded,
        /// so no outcome reaches the caller.
        /// </summary>
        public void Save(Model.PriceCollectionCalculation mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceCollectionCalculation/Save/",
                                              new PriceCollectionCalculationSaveParameter
                                                  {
                                                      mod = mod
                                                  }, null);
        }
    }
}
