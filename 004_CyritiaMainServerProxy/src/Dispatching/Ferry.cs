/*
 * Forwards ferry booking operations through one shared ICallerBase. Every public method packs its
 * arguments into a matching parameter object, names a route of the form /DispatchingFerry/<method
 * name>/, and returns whatever RestCall<DataContainer> yields. No state is kept besides the
 * injected caller, so calls may come in any order and nothing is cached between them. Arguments
 * are not checked here, and zero ids, null models and any exception thrown by RestCall reach the
 * caller unchanged.
 */
#region Using Directives
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class Ferry : IFerry
    {
        /// <summary>
        /// The only dependency. It is set once in the constructor and every method goes through it,
        /// so whoever builds this class decides how the calls are actually carried out.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// There is no null check, so a null caller only shows up as a NullReferenceException on
        /// the first method call.
        /// </summary>
        public Ferry(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataContainer GetSingleFerryBooking(int OFF_Id, int FDE_Id)
        {
            // The route text and the parameter type name both repeat the method name. Renaming the
            // method while keeping its route still reaches the same operation, and each property
            // name copies its argument name one to one.
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/GetSingleFerryBooking/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerryGetSingleFerryBookingParameter
                {
                    OFF_Id = OFF_Id, FDE_Id = FDE_Id
                });
        }

        public DataContainer SaveFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/SaveFerryShipment/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerrySaveFerryShipmentParameter
                {
                    OFF_Id = OFF_Id, SHI_Id = SHI_Id, FBO_Id = FBO_Id
                });
        }

        public DataContainer DeleteFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/DeleteFerryShipment/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerryDeleteFerryShipmentParameter
                {
                    OFF_Id = OFF_Id, SHI_Id = SHI_Id, FBO_Id = FBO_Id
                });
        }

        public DataContainer BookBooking(int OFF_Id, int FBO_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/BookBooking/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerryBookBookingParameter
                {
                    OFF_Id = OFF_Id, FBO_Id = FBO_Id
                });
        }

        public DataContainer SetFerryBookingStatus(int OFF_Id, int FBO_Id, int FBT_Id)
        {
            // FBT_Id is forwarded as given, and no range check on it is made here.
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/SetFerryBookingStatus/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerrySetFerryBookingStatusParameter
                {
                    OFF_Id = OFF_Id, FBO_Id = FBO_Id, FBT_Id = FBT_Id
                });
        }

        public DataContainer SetFerryBookingDirty(int OFF_Id, int FBO_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/SetFerryBookingDirty/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerrySetFerryBookingDirtyParameter
                {
                    OFF_Id = OFF_Id, FBO_Id = FBO_Id
                });
        }

        public DataContainer CreateFerryBookingResource(int OFF_Id, int FBR_Id, int FBO_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, bool IncludeOrExclude)
        {
            // Seven values go out unchanged, including the IncludeOrExclude flag. OFF_Id and
            // OFF_Id_Resource are separate fields of the same int type, so swapping them at the
            // call site would not be caught by the compiler.
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/CreateFerryBookingResource/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerryCreateFerryBookingResourceParameter
                {
                    OFF_Id = OFF_Id, FBR_Id = FBR_Id, FBO_Id = FBO_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, IncludeOrExclude = IncludeOrExclude
                });
        }

        public DataContainer SaveFerryBooking(int OFF_Id, FerryBooking mod)
        {
            // The whole FerryBooking model travels in the mod property next to OFF_Id, and a null
            // model is not rejected here.
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/SaveFerryBooking/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerrySaveFerryBookingParameter
                {
                    OFF_Id = OFF_Id, mod = mod
                });
        }

        public DataContainer DeleteFerryBookingResource(int OFF_Id, int FBR_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/DeleteFerryBookingResource/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerryDeleteFerryBookingResourceParameter
                {
                    OFF_Id = OFF_Id, FBR_Id = FBR_Id
                });
        }

        public DataContainer DeleteFerryBooking(int OFF_Id, int FBO_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingFerry/DeleteFerryBooking/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FerryDeleteFerryBookingParameter
                {
                    OFF_Id = OFF_Id, FBO_Id = FBO_Id
                });
        }
    }
}
