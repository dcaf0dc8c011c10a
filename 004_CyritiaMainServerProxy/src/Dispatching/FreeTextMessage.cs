/*
 * Sends free-text message writes through the injected ICallerBase. Save forwards every message
 * field, while SetNoticed and SetConfirmed send only OFF_Id and FTM_Id to their own
 * /DispatchingFreeTextMessage/ routes. Each call returns the DataContainer that RestCall yields,
 * and nothing is held between calls.
 */
#region Using Directives
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
using System;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class FreeTextMessage : IFreeTextMessage
    {
        private readonly ICallerBase _callerBase;

        public FreeTextMessage(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// All twelve arguments are copied onto same-named properties. FTM_Created is forwarded
        /// with no conversion of its DateTime Kind, and a null FTM_Text is not rejected here.
        /// </summary>
        public DataContainer Save(int OFF_Id, int FTM_Id, int FTM_EMP_OFF_Id, int FTM_EMP_Id, int FTM_EMP_Id_Outgoing, int FTM_VHC_OFF_Id, int FTM_VHC_Id, int FTM_SHI_Id, bool FTM_Outgoing, bool FTM_Confirmed, string FTM_Text, DateTime FTM_Created)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFreeTextMessage/Save/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FreeTextMessageSaveParameter
                {
                    OFF_Id = OFF_Id, FTM_Id = FTM_Id, FTM_EMP_OFF_Id = FTM_EMP_OFF_Id, FTM_EMP_Id = FTM_EMP_Id, FTM_EMP_Id_Outgoing = FTM_EMP_Id_Outgoing, FTM_VHC_OFF_Id = FTM_VHC_OFF_Id, FTM_VHC_Id = FTM_VHC_Id, FTM_SHI_Id = FTM_SHI_Id, FTM_Outgoing = FTM_Outgoing, FTM_Confirmed = FTM_Confirmed, FTM_Text = FTM_Text, FTM_Created = FTM_Created
                });
        }

        public DataContainer SetNoticed(int OFF_Id, int FTM_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFreeTextMessage/SetNoticed/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FreeTextMessageSetNoticedParameter
                {
                    OFF_Id = OFF_Id, FTM_Id = FTM_Id
                });
        }

        /// <summary>
        /// It has the same shape as SetNoticed but uses a separate route, so the two flags are set
        /// by different calls.
        /// </summary>
        public DataContainer SetConfirmed(int OFF_Id, int FTM_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFreeTextMessage/SetConfirmed/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FreeTextMessageSetConfirmedParameter
                {
                    OFF_Id = OFF_Id, FTM_Id = FTM_Id
                });
        }
    }
}
