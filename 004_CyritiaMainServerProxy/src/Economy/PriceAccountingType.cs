/*
 * Forwards editor operations on price accounting types to routes under
 * /EconomyPriceAccountingType/ through one injected ICallerBase. Each method copies its arguments
 * into a matching parameter object from Parameters.Economy and returns RestCall's result as is.
 * Results are model objects, lists of them, bools or, for Save, nothing. No state is kept between
 * calls, so ordering such as checking before deleting rests with the caller.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// The record type is written as Model.PriceAccountingType because the bare name means this
    /// proxy class inside its body.
    /// </summary>
    public class PriceAccountingType : IEditorDataAccess, IPriceAccountingType
    {
        /// <summary>
        /// This caller is assigned once and used by every method, so all calls from one instance go
        /// through it.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// callerBase is stored without a null check. A null caller fails only at the first method
        /// call.
        /// </summary>
        public PriceAccountingType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only the office id is sent; the new model comes back exactly as RestCall builds it.
        /// </summary>
        public Model.PriceAccountingType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceAccountingType>("/EconomyPriceAccountingType/GetNew/",
                                              new PriceAccountingTypeGetNewParameter
                                                  {
                                                      OFF_Id = OFF_Id
                                                  }, null);
        }

        /// <summary>
        /// Returns a list of records rather than a bool. Callers can use it directly as the updated
        /// list without a separate Search.
        /// </summary>
        public List<Model.PriceAccountingType> SetDefault(int OFF_Id, int PAE_Id)
        {
            return _callerBase.RestCall<List<Model.PriceAccountingType>>("/EconomyPriceAccountingType/SetDefault/",
                                              new PriceAccountingTypeSetDefaultParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAE_Id = PAE_Id
                                                  }, null);
        }

        /// <summary>
        /// The record is addressed by PAE_Id, while the flag argument and its parameter property
        /// are both named CCT_Active. The value is copied straight across.
        /// </summary>
        public bool SetActive(int OFF_Id, int PAE_Id, bool CCT_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAccountingType/SetActive/",
                                              new PriceAccountingTypeSetActiveParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAE_Id = PAE_Id,
                                                      CCT_Active = CCT_Active
                                                  }, null);
        }

        /// <summary>
        /// This only asks for a bool, and Delete below does not call it. A caller that wants the
        /// check must make it first.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PAE_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAccountingType/CheckDelete/",
                                              new PriceAccountingTypeCheckDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAE_Id = PAE_Id
                                                  }, null);
        }

        /// <summary>
        /// Sends the office and PAE id and returns RestCall's bool unchanged.
        /// </summary>
        public bool Delete(int OFF_Id, int PAE_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAccountingType/Delete/",
                                              new PriceAccountingTypeDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAE_Id = PAE_Id
                                                  }, null);
        }

        /// <summary>
        /// Up is forwarded as given to move one record. No position or boundary is worked out here.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PAE_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAccountingType/ChangeOrder/",
                                              new PriceAccountingTypeChangeOrderParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAE_Id = PAE_Id,
                                                      Up = Up
                                                  }, null);
        }

        /// <summary>
        /// Applies to all records of the office, so only the falling flag is sent.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceAccountingType/ChangeOrderAlpha/",
                                              new PriceAccountingTypeChangeOrderAlphaParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      falling = falling
                                                  }, null);
        }

        /// <summary>
        /// activeOnly is passed through, and the list is returned with no further filtering or
        /// sorting here.
        /// </summary>
        public List<Model.PriceAccountingType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceAccountingType>>("/EconomyPriceAccountingType/Search/",
                                              new PriceAccountingTypeSearchParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      activeOnly = activeOnly
                                                  }, null);
        }

        /// <summary>
        /// Fetches one record by office and PAE id, and no cache is consulted.
        /// </summary>
        public Model.PriceAccountingType GetSingle(int OFF_Id, int PAE_Id)
        {
            return _callerBase.RestCall<Model.PriceAccountingType>("/EconomyPriceAccountingType/GetSingle/",
                                              new PriceAccountingTypeGetSingleParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAE_Id = PAE_Id
                                                  }, null);
        }

        /// <summary>
        /// No office id argument is sent beside the model. The NoResult value is dropped, so the
        /// method gives callers no outcome.
        /// </summary>
        public void Save(Model.PriceAccountingType mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceAccountingType/Save/",
                                              new PriceAccountingTypeSaveParameter
                                                  {
                                                      mod = mod
                                                  }, null);
        }
    }
}
