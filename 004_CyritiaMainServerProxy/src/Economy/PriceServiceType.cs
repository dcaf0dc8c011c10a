/*
 * Forwards price service type operations, and the service times kept under a service type, to
 * fixed routes under /EconomyPriceServiceType/. Every method wraps its arguments in one parameter
 * object, calls RestCall<T> on the injected caller and returns that result unchanged. The caller
 * reference set in the constructor is the only shared state. The two service time methods use the
 * same route prefix as the type operations but carry their own model and an extra STG_Id key.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;


namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Implements the shared editor interface and IPriceServiceType, so code that holds either
    /// interface reaches these forwarding calls.
    /// </summary>
    public class PriceServiceType : Model.IEditorDataAccess, IPriceServiceType
	{
		/// <summary>
		/// Assigned once in the constructor and used by every method; it is the only state the
		/// class holds.
		/// </summary>
		private readonly ICallerBase _callerBase;

		/// <summary>
		/// No null check is made, so a null caller shows up only at the first call.
		/// </summary>
		public PriceServiceType(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

        public Model.PriceServiceType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceServiceType>("/EconomyPriceServiceType/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeGetNewParameter() { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the List&lt;Model.PriceServiceType&gt; that RestCall yields, not a bool, so the
        /// caller receives a set of records from this call.
        /// </summary>
        public List<Model.PriceServiceType> SetDefault(int OFF_Id, int PST_Id)
        {
            return _callerBase.RestCall<List<Model.PriceServiceType>>("/EconomyPriceServiceType/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeSetDefaultParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id });
        }

        public bool SetActive(int OFF_Id, int PST_Id, bool PST_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceServiceType/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeSetActiveParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id, PST_Active = PST_Active });
        }

        /// <summary>
        /// Up goes into the parameter unchanged; for example ChangeOrder(2, 11, false) sends OFF_Id
        /// 2, PST_Id 11 and Up false.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PST_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceServiceType/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeChangeOrderParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id, Up = Up });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceServiceType/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        /// <summary>
        /// Sends the same key pair as Delete to a separate route; Delete does not invoke it, so any
        /// check must come first from the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PST_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceServiceType/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeCheckDeleteParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id });
        }

        public bool Delete(int OFF_Id, int PST_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceServiceType/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeDeleteParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id });
        }

        /// <summary>
        /// activeOnly is forwarded as given, and nothing is filtered in this class.
        /// </summary>
        public List<Model.PriceServiceType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceServiceType>>("/EconomyPriceServiceType/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public Model.PriceServiceType GetSingle(int OFF_Id, int PST_Id)
        {
            return _callerBase.RestCall<Model.PriceServiceType>("/EconomyPriceServiceType/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeGetSingleParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id });
        }

        /// <summary>
        /// The parameter field is named mod, and the NoResult value from RestCall is dropped.
        /// </summary>
        public void Save(Model.PriceServiceType mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceServiceType/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeSaveParameter() { mod = mod });
        }

        /// <summary>
        /// Posts a PriceServiceTime rather than a PriceServiceType. Its parameter field is named
        /// model, not mod, so the two save parameters are not interchangeable.
        /// </summary>
        public void SavePriceServiceTime(Model.PriceServiceTime model)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceServiceType/SavePriceServiceTime/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeSavePriceServiceTimeParameter() { model = model });
        }

        /// <summary>
        /// All three keys are sent as given; for example (1, 2, 5) sends OFF_Id 1, STG_Id 2 and
        /// PST_Id 5, and returns the list RestCall yields.
        /// </summary>
        public List<Model.PriceServiceTime> GetPriceServiceTimes(int OFF_Id, int STG_Id, int PST_Id)
        {
            return _callerBase.RestCall<List<Model.PriceServiceTime>>("/EconomyPriceServiceType/GetPriceServiceTimes/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceServiceTypeGetPriceServiceTimesParameter() { OFF_Id = OFF_Id, STG_Id = STG_Id, PST_Id = PST_Id });
        }


    }
}
