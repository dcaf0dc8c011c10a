/*
 * Forwards load carrier lookups and a reset to the injected caller. Two calls select a carrier by
 * reference string and one by numeric id, and all three return the model's LoadCarrier as RestCall
 * yields it.
 */
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model.Orders;
using Cyritia.Main.Server.Interfaces.Orders;
using System;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class LoadCarrier : ILoadCarrier
    {
        private readonly ICallerBase _callerBase;
        public LoadCarrier(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The return type is written as Model.Orders.LoadCarrier even though that namespace is
        /// imported. The simple name LoadCarrier resolves first to this proxy class in the
        /// enclosing namespace.
        /// </summary>
        public Model.Orders.LoadCarrier GetActiveLoadCarrier(int OFF_Id, string LCA_ReferenceId, DateTime FromDate)
        {
            return _callerBase.RestCall<Model.Orders.LoadCarrier>("/OrdersLoadCarrier/GetActiveLoadCarrier/", new LoadCarrierGetActiveLoadCarrierParameter { OFF_Id = OFF_Id, LCA_ReferenceId = LCA_ReferenceId, FromDate = FromDate });
        }
        public Model.Orders.LoadCarrier ResetLoadCarrier(int OFF_Id, string LCA_ReferenceId)
        {
            return _callerBase.RestCall<Model.Orders.LoadCarrier>("/OrdersLoadCarrier/ResetLoadCarrier/", new LoadCarrierResetLoadCarrierParameter { OFF_Id = OFF_Id, LCA_ReferenceId = LCA_ReferenceId });
        }
        public Model.Orders.LoadCarrier GetLoadCarrier(int OFF_Id, int LCA_Id)
        {
            return _callerBase.RestCall<Model.Orders.LoadCarrier>("/OrdersLoadCarrier/GetLoadCarrier/", new LoadCarrierGetLoadCarrierParameter { OFF_Id = OFF_Id, LCA_Id = LCA_Id });
        }
    }
}
