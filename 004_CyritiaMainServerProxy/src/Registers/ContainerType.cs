/*
 * Sends container type register operations to endpoints under /RegistersContainerType/. Each
 * method copies its arguments by name into a dedicated parameter object and returns what
 * ICallerBase.RestCall deserializes for the route. The class adds no checks or caching, so
 * argument values reach the request exactly as the caller gave them.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class ContainerType : IEditorDataAccess, IContainerType
    {
        /// <summary>
        /// The single shared dependency, set only by the constructor.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ContainerType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Main.Model.ContainerType GetNew(int OFF_Id) => _callerBase.RestCall<Main.Model.ContainerType>(@"/RegistersContainerType/GetNew/", new ContainerTypeGetNewParameter { OFF_Id = OFF_Id });
        /// <summary>
        /// The reply is read as a list of ContainerType, not as a bool.
        /// </summary>
        public List<Main.Model.ContainerType> SetDefault(int OFF_Id, int COT_Id) => _callerBase.RestCall<List<Main.Model.ContainerType>>(@"/RegistersContainerType/SetDefault/", new ContainerTypeSetDefaultParameter { OFF_Id = OFF_Id, COT_Id = COT_Id });
        public bool SetActive(int OFF_Id, int COT_Id, bool COT_Active) => _callerBase.RestCall<bool>(@"/RegistersContainerType/SetActive/", new ContainerTypeSetActiveParameter { OFF_Id = OFF_Id, COT_Id = COT_Id, COT_Active = COT_Active });
        public bool CheckDelete(int OFF_Id, int COT_Id) => _callerBase.RestCall<bool>(@"/RegistersContainerType/CheckDelete/", new ContainerTypeCheckDeleteParameter { OFF_Id = OFF_Id, COT_Id = COT_Id });
        public bool Delete(int OFF_Id, int COT_Id) => _callerBase.RestCall<bool>(@"/RegistersContainerType/Delete/", new ContainerTypeDeleteParameter { OFF_Id = OFF_Id, COT_Id = COT_Id });
        /// <summary>
        /// Up is sent as given. For example, ChangeOrder(OFF_Id, COT_Id, true) sends Up = true, and
        /// false sends Up = false; no other direction value exists.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int COT_Id, bool Up) => _callerBase.RestCall<bool>(@"/RegistersContainerType/ChangeOrder/", new ContainerTypeChangeOrderParameter { OFF_Id = OFF_Id, COT_Id = COT_Id, Up = Up });
        public bool ChangeOrderAlpha(int OFF_Id, bool falling) => _callerBase.RestCall<bool>(@"/RegistersContainerType/ChangeOrderAlpha/", new ContainerTypeChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        /// <summary>
        /// activeOnly is forwarded unchanged, and the result is a list of ContainerType.
        /// </summary>
        public List<Main.Model.ContainerType> Search(int OFF_Id, bool activeOnly) => _callerBase.RestCall<List<Main.Model.ContainerType>>(@"/RegistersContainerType/Search/", new ContainerTypeSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        public Main.Model.ContainerType GetSingle(int OFF_Id, int COT_Id) => _callerBase.RestCall<Main.Model.ContainerType>(@"/RegistersContainerType/GetSingle/", new ContainerTypeGetSingleParameter { OFF_Id = OFF_Id, COT_Id = COT_Id });
        /// <summary>
        /// Save has no return value, so NoResult is used as the reply type.
        /// </summary>
        public void Save(Main.Model.ContainerType mod) => _callerBase.RestCall<NoResult>(@"/RegistersContainerType/Save/", new ContainerTypeSaveParameter { mod = mod });
    }
}
