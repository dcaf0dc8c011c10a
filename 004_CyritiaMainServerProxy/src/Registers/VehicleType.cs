/*
 * Forwards vehicle type operations to routes under /RegistersVehicleType/ through the injected
 * ICallerBase. Each method wraps its arguments in a matching parameter object and returns
 * RestCall's typed result. SetDefault and the two listing calls return lists, the state changes
 * return bools, and Save discards its NoResult value. The class holds no state besides the caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using CyritiaModel = Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Implements IEditorDataAccess alongside IVehicleType, so the instance fits both contracts.
    /// </summary>
    public class VehicleType : IEditorDataAccess, IVehicleType
    {
        private readonly ICallerBase _callerBase;

        public VehicleType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public CyritiaModel.VehicleType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<CyritiaModel.VehicleType>("/RegistersVehicleType/GetNew/", new VehicleTypeGetNewParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the list of types that RestCall yields for this route rather than a flag, as
        /// CostPool.SetDefault does.
        /// </summary>
        public List<CyritiaModel.VehicleType> SetDefault(int OFF_Id, int VHT_Id)
        {
            return _callerBase.RestCall<List<CyritiaModel.VehicleType>>("/RegistersVehicleType/SetDefault/", new VehicleTypeSetDefaultParameter { OFF_Id = OFF_Id, VHT_Id = VHT_Id});
        }

        public bool SetActive(int OFF_Id, int VHT_Id, bool VHT_Active)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicleType/SetActive/", new VehicleTypeSetActiveParameter { OFF_Id = OFF_Id, VHT_Id = VHT_Id, VHT_Active = VHT_Active});
        }

        public bool CheckDelete(int OFF_Id, int VHT_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicleType/CheckDelete/", new VehicleTypeCheckDeleteParameter { OFF_Id = OFF_Id, VHT_Id = VHT_Id });
        }

        public bool Delete(int OFF_Id, int VHT_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicleType/Delete/", new VehicleTypeDeleteParameter { OFF_Id = OFF_Id, VHT_Id = VHT_Id });
        }

        public bool ChangeOrder(int OFF_Id, int VHT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicleType/ChangeOrder/", new VehicleTypeChangeOrderParameter { OFF_Id = OFF_Id, VHT_Id = VHT_Id, Up = Up});
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicleType/ChangeOrderAlpha/", new VehicleTypeChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling});
        }

        /// <summary>
        /// Sends only OFF_Id and activeOnly, while GetAllVehicleTypes below adds name and code
        /// values and an includeInactive flag.
        /// </summary>
        public List<CyritiaModel.VehicleType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<CyritiaModel.VehicleType>>("/RegistersVehicleType/Search/", new VehicleTypeSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        /// <summary>
        /// Name and code are sent as given, including null, and how they and includeInactive narrow
        /// the list is decided behind RestCall.
        /// </summary>
        public List<CyritiaModel.VehicleType> GetAllVehicleTypes(int OFF_Id, string VHT_Name, string VHT_Code, bool includeInactive)
        {
            return _callerBase.RestCall<List<CyritiaModel.VehicleType>>("/RegistersVehicleType/GetAllVehicleTypes/", new VehicleTypeGetAllVehicleTypesParameter { OFF_Id = OFF_Id, VHT_Name = VHT_Name, VHT_Code = VHT_Code, includeInactive = includeInactive });
        }

        public CyritiaModel.VehicleType GetSingle(int OFF_Id, int VHT_Id)
        {
            return _callerBase.RestCall<CyritiaModel.VehicleType>("/RegistersVehicleType/GetSingle/", new VehicleTypeGetSingleParameter { OFF_Id = OFF_Id, VHT_Id = VHT_Id });
        }

        /// <summary>
        /// Only the model is sent, so its office and id must already be set on mod; the NoResult
        /// value is discarded.
        /// </summary>
        public void Save(CyritiaModel.VehicleType mod)
        {
            _callerBase.RestCall<NoResult>("/RegistersVehicleType/Save/", new VehicleTypeSaveParameter { mod = mod });
        }
    }
}
