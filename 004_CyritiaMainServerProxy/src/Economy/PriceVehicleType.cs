/*
 * Forwards price vehicle type operations to fixed routes under /EconomyPriceVehicleType/. Each
 * method builds one parameter object from its arguments, calls RestCall<T> on the injected caller
 * and returns the result unchanged. The caller stored by the constructor is the only shared state,
 * and no method calls another. As a result, a check before deleting or a reload after a change is
 * left to whoever uses this class.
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
	/// Implements the shared editor interface and IPriceVehicleType, so either interface can be
	/// satisfied by these forwarding calls.
	/// </summary>
	public class PriceVehicleType : Model.IEditorDataAccess, IPriceVehicleType
	{
		/// <summary>
		/// Set once in the constructor and read by every method; all vehicle type calls go through
		/// this one reference.
		/// </summary>
		private readonly ICallerBase _callerBase;

		/// <summary>
		/// Keeps the caller without a null check, so a null value fails only at first use.
		/// </summary>
		public PriceVehicleType(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

        public Model.PriceVehicleType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceVehicleType>("/EconomyPriceVehicleType/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeGetNewParameter() { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the List&lt;Model.PriceVehicleType&gt; RestCall yields, in contrast to the bool
        /// results of SetActive and Delete.
        /// </summary>
        public List<Model.PriceVehicleType> SetDefault(int OFF_Id, int PVT_Id)
        {
            return _callerBase.RestCall<List<Model.PriceVehicleType>>("/EconomyPriceVehicleType/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeSetDefaultParameter() { OFF_Id = OFF_Id, PVT_Id = PVT_Id });
        }

        public bool SetActive(int OFF_Id, int PVT_Id, bool PVT_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceVehicleType/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeSetActiveParameter() { OFF_Id = OFF_Id, PVT_Id = PVT_Id, PVT_Active = PVT_Active });
        }

        /// <summary>
        /// For example ChangeOrder(1, 3, true) sends OFF_Id 1, PVT_Id 3 and Up true; the direction
        /// is not interpreted here.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PVT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceVehicleType/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeChangeOrderParameter() { OFF_Id = OFF_Id, PVT_Id = PVT_Id, Up = Up });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceVehicleType/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        /// <summary>
        /// Uses the same key pair as Delete but its own route; Delete never calls it.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PVT_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceVehicleType/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeCheckDeleteParameter() { OFF_Id = OFF_Id, PVT_Id = PVT_Id });
        }

        public bool Delete(int OFF_Id, int PVT_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceVehicleType/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeDeleteParameter() { OFF_Id = OFF_Id, PVT_Id = PVT_Id });
        }

        /// <summary>
        /// activeOnly is copied as given; any filtering happens beyond RestCall, not in this class.
        /// </summary>
        public List<Model.PriceVehicleType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceVehicleType>>("/EconomyPriceVehicleType/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public Model.PriceVehicleType GetSingle(int OFF_Id, int PVT_Id)
        {
            return _callerBase.RestCall<Model.PriceVehicleType>("/EconomyPriceVehicleType/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeGetSingleParameter() { OFF_Id = OFF_Id, PVT_Id = PVT_Id });
        }

        /// <summary>
        /// The NoResult from RestCall is discarded, so success or failure is not returned to the
        /// caller as a value.
        /// </summary>
        public void Save(Model.PriceVehicleType mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceVehicleType/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceVehicleTypeSaveParameter() { mod = mod });
        }


    }
}
