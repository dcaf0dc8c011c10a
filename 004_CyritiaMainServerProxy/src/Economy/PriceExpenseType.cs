/*
 * Forwards every price expense type operation to the injected caller. Each method builds one
 * parameter object from its arguments and pairs it with a fixed route under
 * /EconomyPriceExpenseType/. It then returns whatever RestCall<T> yields for the requested result
 * type. The only state is the caller reference, so from this side the methods can run in any
 * order. Delete does not call CheckDelete, so any check before deleting is up to whoever uses this
 * class.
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
	/// Implements the shared editor interface and the price expense type interface, so this proxy
	/// can be handed to code that expects either one.
	/// </summary>
	public class PriceExpenseType : Model.IEditorDataAccess, IPriceExpenseType
	{
		/// <summary>
		/// The only collaborator: set once in the constructor and read by every method, so all
		/// calls on one instance go through the same caller.
		/// </summary>
		private readonly ICallerBase _callerBase;

		/// <summary>
		/// Stores the given caller as is, with no null check, so a null caller fails only when a
		/// method first uses it.
		/// </summary>
		public PriceExpenseType(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

        /// <summary>
        /// Sends just OFF_Id; the new record is whatever Model.PriceExpenseType RestCall returns,
        /// since nothing is filled in here.
        /// </summary>
        public Model.PriceExpenseType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceExpenseType>("/EconomyPriceExpenseType/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeGetNewParameter() { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the List&lt;Model.PriceExpenseType&gt; that RestCall yields rather than a bool,
        /// unlike SetActive and Delete.
        /// </summary>
        public List<Model.PriceExpenseType> SetDefault(int OFF_Id, int PET_Id)
        {
            return _callerBase.RestCall<List<Model.PriceExpenseType>>("/EconomyPriceExpenseType/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeSetDefaultParameter() { OFF_Id = OFF_Id, PET_Id = PET_Id });
        }

        public bool SetActive(int OFF_Id, int PET_Id, bool PET_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceExpenseType/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeSetActiveParameter() { OFF_Id = OFF_Id, PET_Id = PET_Id, PET_Active = PET_Active });
        }

        /// <summary>
        /// The direction travels as the bool Up, passed through unchanged; for example
        /// ChangeOrder(1, 7, true) sends OFF_Id 1, PET_Id 7 and Up true.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PET_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceExpenseType/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeChangeOrderParameter() { OFF_Id = OFF_Id, PET_Id = PET_Id, Up = Up });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceExpenseType/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        /// <summary>
        /// Sends the same OFF_Id and PET_Id pair as Delete, but to its own route; Delete never
        /// calls it.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PET_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceExpenseType/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeCheckDeleteParameter() { OFF_Id = OFF_Id, PET_Id = PET_Id });
        }

        public bool Delete(int OFF_Id, int PET_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceExpenseType/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeDeleteParameter() { OFF_Id = OFF_Id, PET_Id = PET_Id });
        }

        /// <summary>
        /// activeOnly is copied into the parameter as given, and no filtering happens in this
        /// class.
        /// </summary>
        public List<Model.PriceExpenseType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceExpenseType>>("/EconomyPriceExpenseType/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public Model.PriceExpenseType GetSingle(int OFF_Id, int PET_Id)
        {
            return _callerBase.RestCall<Model.PriceExpenseType>("/EconomyPriceExpenseType/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeGetSingleParameter() { OFF_Id = OFF_Id, PET_Id = PET_Id });
        }

        /// <summary>
        /// NoResult gives RestCall a result type to work with; the value it returns is dropped, so
        /// the caller gets nothing back.
        /// </summary>
        public void Save(Model.PriceExpenseType mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceExpenseType/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceExpenseTypeSaveParameter() { mod = mod });
        }


    }
}
