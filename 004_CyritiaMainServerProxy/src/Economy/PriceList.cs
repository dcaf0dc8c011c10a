/*
 * Maps the price list editor operations onto fixed routes under /EconomyPriceList/. Each method
 * turns its arguments into the matching parameter object and returns the RestCall<T> result
 * unchanged. The only state is the caller given to the constructor, which every method reads.
 * Besides create, read, search, activate, reorder and delete, two calls name two records at once.
 * One copies a PCC_Id calculation into another list, and one moves a list next to a target.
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
	/// Implements the shared editor interface together with IPriceList, so either interface can be
	/// backed by these forwarding calls.
	/// </summary>
	public class PriceList : Model.IEditorDataAccess, IPriceList
	{
		/// <summary>
		/// Set once in the constructor and shared by every method; it is the single path through
		/// which all price list calls pass.
		/// </summary>
		private readonly ICallerBase _callerBase;

		/// <summary>
		/// Keeps the caller without checking it, so a null caller surfaces only at the first method
		/// call.
		/// </summary>
		public PriceList(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

        public Model.PriceList GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceList>("/EconomyPriceList/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListGetNewParameter() { OFF_Id = OFF_Id });
        }

        public bool SetActive(int OFF_Id, int PLI_Id, bool PLI_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceList/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListSetActiveParameter() { OFF_Id = OFF_Id, PLI_Id = PLI_Id, PLI_Active = PLI_Active });
        }

        public bool CheckDelete(int OFF_Id, int PLI_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceList/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListCheckDeleteParameter() { OFF_Id = OFF_Id, PLI_Id = PLI_Id });
        }

        public bool Delete(int OFF_Id, int PLI_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceList/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListDeleteParameter() { OFF_Id = OFF_Id, PLI_Id = PLI_Id });
        }

        /// <summary>
        /// Up is passed as given; this overload moves one record, while ChangeOrderDragDrop names
        /// both ends of the move.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PLI_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceList/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListChangeOrderParameter() { OFF_Id = OFF_Id, PLI_Id = PLI_Id, Up = Up });
        }

        /// <summary>
        /// falling is copied unchanged into the parameter, and no sorting happens here.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceList/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }

        public List<Model.PriceList> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceList>>("/EconomyPriceList/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public Model.PriceList GetSingle(int OFF_Id, int PLI_Id)
        {
            return _callerBase.RestCall<Model.PriceList>("/EconomyPriceList/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListGetSingleParameter() { OFF_Id = OFF_Id, PLI_Id = PLI_Id });
        }
        /// <summary>
        /// Unlike the other Save methods in these proxies, this one returns the Dictionary&lt;int,
        /// int&gt; RestCall yields instead of dropping a NoResult. The meaning of the keys and
        /// values is set outside this class.
        /// </summary>
        public Dictionary<int, int> Save(Model.PriceList mod)
        {
            return _callerBase.RestCall<Dictionary<int, int>>("/EconomyPriceList/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListSaveParameter() { mod = mod });
        }

        /// <summary>
        /// PCC_Id names the source and PLI_Id_New the target list; for example (1, 40, 9) sends
        /// OFF_Id 1, PCC_Id 40 and PLI_Id_New 9, and returns the bool from RestCall.
        /// </summary>
        public bool CopySinglePriceCollectionCalculation(int OFF_Id, int PCC_Id, int PLI_Id_New)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceList/CopySinglePriceCollectionCalculation/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListCopySinglePriceCollectionCalculationParameter() { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PLI_Id_New = PLI_Id_New });
        }

        /// <summary>
        /// Here SetDefault is void, while the type proxies return a list; the NoResult from
        /// RestCall is discarded.
        /// </summary>
        public void SetDefault(int OFF_Id, int PLI_Id)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceList/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListSetDefaultParameter() { OFF_Id = OFF_Id, PLI_Id = PLI_Id });
        }

        /// <summary>
        /// Both PLI_Id values are sent as given, the moved record first and the target second, with
        /// no check that they differ.
        /// </summary>
        public bool ChangeOrderDragDrop(int OFF_Id, int PLI_Id_Move, int PLI_Id_Target)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceList/ChangeOrderDragDrop/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceListChangeOrderDragDropParameter() { OFF_Id = OFF_Id, PLI_Id_Move = PLI_Id_Move, PLI_Id_Target = PLI_Id_Target });
        }


    }
}
