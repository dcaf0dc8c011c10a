/*
 * Forwards product register operations to a remote service: every method fills a Product parameter
 * object and calls RestCall on the injected ICallerBase, with a fixed /RegistersProduct/ route and
 * null as the third argument. Apart from that caller, set in the constructor, the class holds no
 * state. Returned values come straight from RestCall.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class Product : IEditorDataAccess, IProduct
    {
        private readonly ICallerBase _callerBase;

        public Product(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only OFF_Id is sent, so the starting values of the new Product come from the reply.
        /// </summary>
        public Model.Product GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.Product>(
                "/RegistersProduct/GetNew/", new ProductGetNewParameter { OFF_Id = OFF_Id }, null);
        }
        public bool SetActive(int OFF_Id, int PRO_Id, bool PRO_Active)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersProduct/SetActive/", new ProductSetActiveParameter { OFF_Id = OFF_Id, PRO_Id = PRO_Id, PRO_Active = PRO_Active }, null);
        }
        /// <summary>
        /// Returns a bool, whereas SetDefault in the other editor proxies of this folder returns a
        /// list of records, so callers cannot treat the two the same way.
        /// </summary>
        public bool SetDefault(int OFF_Id, int PRO_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersProduct/SetDefault/", new ProductSetDefaultParameter { OFF_Id = OFF_Id, PRO_Id = PRO_Id }, null);
        }
        /// <summary>
        /// Up selects the direction and is forwarded as is.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PRO_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersProduct/ChangeOrder/", new ProductChangeOrderParameter { OFF_Id = OFF_Id, PRO_Id = PRO_Id, Up = Up }, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersProduct/ChangeOrderAlpha/", new ProductChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
        }
        /// <summary>
        /// CheckDelete and Delete send the same OFF_Id and PRO_Id to separate routes, and neither
        /// calls the other.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PRO_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersProduct/CheckDelete/", new ProductCheckDeleteParameter { OFF_Id = OFF_Id, PRO_Id = PRO_Id }, null);
        }
        public bool Delete(int OFF_Id, int PRO_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersProduct/Delete/", new ProductDeleteParameter { OFF_Id = OFF_Id, PRO_Id = PRO_Id }, null);
        }
        /// <summary>
        /// activeOnly is forwarded unchanged, and no filtering happens in this class.
        /// </summary>
        public List<Model.Product> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.Product>>(
                "/RegistersProduct/Search/", new ProductSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);
        }
        public Model.Product GetSingle(int OFF_Id, int PRO_Id)
        {
            return _callerBase.RestCall<Model.Product>(
                "/RegistersProduct/GetSingle/", new ProductGetSingleParameter { OFF_Id = OFF_Id, PRO_Id = PRO_Id }, null);
        }
        /// <summary>
        /// The NoResult reply is discarded, so Save returns nothing to check.
        /// </summary>
        public void Save(Model.Product mod)
        {
            _callerBase.RestCall<NoResult>(
                "/RegistersProduct/Save/", new ProductSaveParameter { mod = mod }, null);
        }
    }
}
