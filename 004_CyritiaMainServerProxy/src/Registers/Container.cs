/*
 * Sends container register operations to endpoints under /RegistersContainer/. Each method builds
 * a matching parameter object and hands it, with its fixed route, to ICallerBase.RestCall,
 * returning the typed reply unchanged. The injected caller is the only field, and no method
 * depends on another having run first.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class Container : IEditorDataAccess, IContainer
    {
        /// <summary>
        /// Every request goes through this caller, which is assigned once in the constructor.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public Container(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Main.Model.Container GetNew(int OFF_Id) => _callerBase.RestCall<Main.Model.Container>(@"/RegistersContainer/GetNew/", new ContainerGetNewParameter { OFF_Id = OFF_Id });
        /// <summary>
        /// SetDefault returns a list of Container instead of a bool, as Bank.SetDefault does.
        /// </summary>
        public List<Main.Model.Container> SetDefault(int OFF_Id, int CON_Id) => _callerBase.RestCall<List<Main.Model.Container>>(@"/RegistersContainer/SetDefault/", new ContainerSetDefaultParameter { OFF_Id = OFF_Id, CON_Id = CON_Id });
        public bool SetActive(int OFF_Id, int CON_Id, bool CON_Active) => _callerBase.RestCall<bool>(@"/RegistersContainer/SetActive/", new ContainerSetActiveParameter { OFF_Id = OFF_Id, CON_Id = CON_Id, CON_Active = CON_Active });
        /// <summary>
        /// CheckDelete and Delete are separate requests, and nothing in this class links them, so
        /// the caller decides whether to check before deleting.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int CON_Id) => _callerBase.RestCall<bool>(@"/RegistersContainer/CheckDelete/", new ContainerCheckDeleteParameter { OFF_Id = OFF_Id, CON_Id = CON_Id });
        public bool Delete(int OFF_Id, int CON_Id) => _callerBase.RestCall<bool>(@"/RegistersContainer/Delete/", new ContainerDeleteParameter { OFF_Id = OFF_Id, CON_Id = CON_Id });
        public bool ChangeOrder(int OFF_Id, int CON_Id, bool Up) => _callerBase.RestCall<bool>(@"/RegistersContainer/ChangeOrder/", new ContainerChangeOrderParameter { OFF_Id = OFF_Id, CON_Id = CON_Id, Up = Up });
        /// <summary>
        /// Unlike ChangeOrder, this sends no CON_Id, only OFF_Id and the falling direction.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling) => _callerBase.RestCall<bool>(@"/RegistersContainer/ChangeOrderAlpha/", new ContainerChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        public List<Main.Model.Container> Search(int OFF_Id, bool activeOnly) => _callerBase.RestCall<List<Main.Model.Container>>(@"/RegistersContainer/Search/", new ContainerSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        public Main.Model.Container GetSingle(int OFF_Id, int CON_Id) => _callerBase.RestCall<Main.Model.Container>(@"/RegistersContainer/GetSingle/", new ContainerGetSingleParameter { OFF_Id = OFF_Id, CON_Id = CON_Id });
        /// <summary>
        /// The reply is typed as NoResult because Save returns void.
        /// </summary>
        public void Save(Main.Model.Container mod) => _callerBase.RestCall<NoResult>(@"/RegistersContainer/Save/", new ContainerSaveParameter { mod = mod });
    }
}
