/*
 * Sends chat group membership edits to endpoints under /RegistersChatGroupMember/ through the
 * injected ICallerBase, with one RestCall and one purpose-built parameter object per method.
 * Unlike the other register proxies here, it has no GetNew, SetDefault, Search or GetSingle, so
 * each call either changes data or checks a delete.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class ChatGroupMember : IEditorDataAccess, IChatGroupMember
    {
        private readonly ICallerBase _callerBase;

        public ChatGroupMember(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The member is addressed by OFF_Id plus CGM_Id, and CGM_Active is forwarded unchanged.
        /// </summary>
        public bool SetActive(int OFF_Id, int CGM_Id, bool CGM_Active) => _callerBase.RestCall<bool>(@"/RegistersChatGroupMember/SetActive/", new ChatGroupMemberSetActiveParameter { OFF_Id = OFF_Id, CGM_Id = CGM_Id, CGM_Active = CGM_Active });
        public bool CheckDelete(int OFF_Id, int CGM_Id) => _callerBase.RestCall<bool>(@"/RegistersChatGroupMember/CheckDelete/", new ChatGroupMemberCheckDeleteParameter { OFF_Id = OFF_Id, CGM_Id = CGM_Id });
        public bool Delete(int OFF_Id, int CGM_Id) => _callerBase.RestCall<bool>(@"/RegistersChatGroupMember/Delete/", new ChatGroupMemberDeleteParameter { OFF_Id = OFF_Id, CGM_Id = CGM_Id });
        /// <summary>
        /// Names the membership by the pair CHG_Id and USR_Id instead of by CGM_Id, so a membership
        /// can be removed without its CGM_Id.
        /// </summary>
        public bool DeleteByGroupAndUser(int OFF_Id, int CHG_Id, int USR_Id) => _callerBase.RestCall<bool>(@"/RegistersChatGroupMember/DeleteByGroupAndUser/", new ChatGroupMemberDeleteByGroupAndUserParameter { OFF_Id = OFF_Id, CHG_Id = CHG_Id, USR_Id = USR_Id });
        public bool ChangeOrder(int OFF_Id, int CGM_Id, bool Up) => _callerBase.RestCall<bool>(@"/RegistersChatGroupMember/ChangeOrder/", new ChatGroupMemberChangeOrderParameter { OFF_Id = OFF_Id, CGM_Id = CGM_Id, Up = Up });
        public bool ChangeOrderAlpha(int OFF_Id, bool falling) => _callerBase.RestCall<bool>(@"/RegistersChatGroupMember/ChangeOrderAlpha/", new ChatGroupMemberChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        /// <summary>
        /// Returns nothing; the reply is typed as NoResult.
        /// </summary>
        public void Save(Main.Model.ChatGroupMember mod) => _callerBase.RestCall<NoResult>(@"/RegistersChatGroupMember/Save/", new ChatGroupMemberSaveParameter { mod = mod });
    }
}
