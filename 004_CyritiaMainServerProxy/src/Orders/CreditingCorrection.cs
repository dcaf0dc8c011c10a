/*
 * Forwards the saving and deleting of crediting corrections to the injected caller. Each method
 * copies its arguments into a parameter object for its own route and returns RestCall's result
 * unchanged. The only state is the caller, set once in the constructor.
 */
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Server.Interfaces.Orders;
using System;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class CreditingCorrection : ICreditingCorrection
    {
        private readonly ICallerBase _callerBase;
        public CreditingCorrection(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The twelve arguments map one to one onto same-named properties of the parameter. The int
        /// that comes back is returned without a check, and any exception from RestCall reaches the
        /// caller unchanged.
        /// </summary>
        public int Save(int OFF_Id, int CCO_Id, int CCO_CCT_Id, int CCO_DCS_Id, int CCO_USR_Id, int CCO_SHI_Id, int CCO_RCU_Id_Take, int CCO_RCU_Id_Give, DateTime CCO_Date, decimal CCO_Amount_Take, decimal CCO_Amount_Give, string CCO_Descr)
        {
            return _callerBase.RestCall<int>("/OrdersCreditingCorrection/Save/", new CreditingCorrectionSaveParameter { OFF_Id = OFF_Id, CCO_Id = CCO_Id, CCO_CCT_Id = CCO_CCT_Id, CCO_DCS_Id = CCO_DCS_Id, CCO_USR_Id = CCO_USR_Id, CCO_SHI_Id = CCO_SHI_Id, CCO_RCU_Id_Take = CCO_RCU_Id_Take, CCO_RCU_Id_Give = CCO_RCU_Id_Give, CCO_Date = CCO_Date, CCO_Amount_Take = CCO_Amount_Take, CCO_Amount_Give = CCO_Amount_Give, CCO_Descr = CCO_Descr });
        }
        public bool Delete(int OFF_Id, int CCO_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersCreditingCorrection/Delete/", new CreditingCorrectionDeleteParameter { OFF_Id = OFF_Id, CCO_Id = CCO_Id });
        }
    }
}
