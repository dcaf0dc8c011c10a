/*
 * Sends chat group register operations to endpoints under /RegistersChatGroup/. Each method wraps
 * its arguments in its own parameter type and returns whatever ICallerBase.RestCall deserializes
 * for it. Unlike Bank, it has no SetDefault, and the class keeps no state apart from the injected
 * caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class ChatGroup : IEditorDataAccess, IChatGroup
    {
        /// <summary>
        /// Shared by every call and assigned only in the constructor.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ChatGroup(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Main.Model.ChatGroup GetNew(int OFF_Id) => _callerBase.RestCall<Main.Model.ChatGroup>(@"/RegistersChatGroup/GetNew/", new ChatGroupGetNewParameter { OFF_Id = OFF_Id });
        /// <summary>
        /// Record-level calls send OFF_Id together with CHG_Id, and CHG_Active is passed through
        /// unchanged in either direction.
        /// </summary>
        public bool SetActive(int OFF_Id, int CHG_Id, bool CHG_Active) => _callerBase.RestCall<bool>(@"/RegistersChatGroup/SetActive/", new ChatGroupSetActiveParameter { OFF_Id = OFF_Id, CHG_Id = CHG_Id, CHG_Active = CHG_Active });
        public bool CheckDelete(int OFF_Id, int CHG_Id) => _callerBase.RestCall<bool>(@"/RegistersChatGroup/CheckDelete/", new ChatGroupCheckDeleteParameter { OFF_Id = OFF_Id, CHG_Id = CHG_Id });
        public bool Delete(int OFF_Id, int CHG_Id) => _callerBase.RestCall<bool>(@"/RegistersChatGroup/Delete/", new ChatGroupDeleteParameter { OFF_Id = OFF_Id, CHG_Id = CHG_Id });
        public bool ChangeOrder(int OFF_Id, int CHG_Id, bool Up) => _callerBase.RestCall<bool>(@"/RegistersChatGroup/ChangeOrder/", new ChatGroupChangeOrderParameter { OFF_Id = OFF_Id, CHG_Id = CHG_Id, Up = Up });
        /// <summary>
        /// Only OFF_Id and falling are sent, so no single group is named in this request.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling) => _callerBase.RestCall<bool>(@"/RegistersChatGroup/ChangeOrderAlpha/", new ChatGroupChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        /// <summary>
        /// The activeOnly flag is forwarded as given, and the reply is typed as a list of
        /// ChatGroup.
        /// </summary>
        public List<Main.Model.ChatGroup> Search(int OFF_Id, bool activeOnly) => _callerBase.RestCall<List<Main.Model.ChatGroup>>(@"/RegistersChatGroup/Search/", new ChatGroupSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        public Main.Model.ChatGroup GetSingle(int OFF_Id, int CHG_Id) => _callerBase.RestCall<Main.Model.ChatGroup>(@"/RegistersChatGroup/GetSingle/", new ChatGroupGetSingleParameter { OFF_Id = OFF_Id, CHG_Id = CHG_Id });
        /// <summary>
        /// The reply body is discarded by typing it as NoResult.
        /// </summary>
        public void Save(Main.Model.ChatGroup mod) => _callerBase.RestCall<NoResult>(@"/RegistersChatGroup/Save/", new ChatGroupSaveParameter { mod = mod });
    }
}
