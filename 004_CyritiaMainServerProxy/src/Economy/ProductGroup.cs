/*
 * Forwards product group operations to fixed routes under /EconomyProductGroup/. Each method wraps
 * its arguments in one parameter object and returns what RestCall<T> on the injected caller
 * yields. Its parameter types come from the Economy parameter namespace rather than the PriceLists
 * one used by the price proxies. The caller stored by the constructor is the only state, and
 * Delete does not call CheckDelete.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;


namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Implements the shared editor interface and IProductGroup, so code holding either interface
    /// reaches these forwarding calls.
    /// </summary>
    public class ProductGroup : Model.IEditorDataAccess, IProductGroup
	{
		/// <summary>
		/// Assigned once in the constructor and read by every method; it is the class's only state.
		/// </summary>
		private readonly ICallerBase _callerBase;

		/// <summary>
		/// No null check is made, so a null caller fails only at first use.
		/// </summary>
		public ProductGroup(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

        public Model.ProductGroup GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.ProductGroup>("/EconomyProductGroup/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupGetNewParameter() { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the List&lt;Model.ProductGroup&gt; that RestCall yields, not a bool.
        /// </summary>
        public List<Model.ProductGroup> SetDefault(int OFF_Id, int PRG_Id)
        {
            return _callerBase.RestCall<List<Model.ProductGroup>>("/EconomyProductGroup/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupSetDefaultParameter() { OFF_Id = OFF_Id, PRG_Id = PRG_Id });
        }

        public bool SetActive(int OFF_Id, int PRG_Id, bool PRG_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyProductGroup/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupSetActiveParameter() { OFF_Id = OFF_Id, PRG_Id = PRG_Id, PRG_Active = PRG_Active });
        }
        /// <summary>
        /// Sends the same key pair as Delete to a separate route; calling it does not delete
        /// anything through this class.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PRG_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyProductGroup/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupCheckDeleteParameter() { OFF_Id = OFF_Id, PRG_Id = PRG_Id });
        }

        public bool Delete(int OFF_Id, int PRG_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyProductGroup/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupDeleteParameter() { OFF_Id = OFF_Id, PRG_Id = PRG_Id });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyProductGroup/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }

        /// <summary>
        /// Up is passed through unchanged; for example ChangeOrder(1, 8, true) sends OFF_Id 1,
        /// PRG_Id 8 and Up true.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PRG_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyProductGroup/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupChangeOrderParameter() { OFF_Id = OFF_Id, PRG_Id = PRG_Id, Up = Up });
        }

        /// <summary>
        /// activeOnly is forwarded as given, and no filtering happens here.
        /// </summary>
        public List<Model.ProductGroup> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.ProductGroup>>("/EconomyProductGroup/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public Model.ProductGroup GetSingle(int OFF_Id, int PRG_Id)
        {
            return _callerBase.RestCall<Model.ProductGroup>("/EconomyProductGroup/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupGetSingleParameter() { OFF_Id = OFF_Id, PRG_Id = PRG_Id });
        }

        /// <summary>
        /// The NoResult value from RestCall is dropped, so nothing comes back to the caller.
        /// </summary>
        public void Save(Model.ProductGroup mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyProductGroup/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.ProductGroupSaveParameter() { mod = mod });
        }


    }
}
