/*
 * Asks the injected caller whether a correction may be deleted: CheckDelete wraps both ids in a
 * parameter object, sends it with a fixed route and returns RestCall's bool as is.
 */
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class Correction : ICorrection
    {
        private readonly ICallerBase _callerBase;
        public Correction(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public bool CheckDelete(int OFF_Id, int DCO_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersCorrection/CheckDelete/", new CorrectionCheckDeleteParameter { OFF_Id = OFF_Id, DCO_Id = DCO_Id });
        }
    }
}
