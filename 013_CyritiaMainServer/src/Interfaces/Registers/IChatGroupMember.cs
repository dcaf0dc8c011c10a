/*
 * Declares maintenance of chat group members: active flag, guarded deletion, ordering and save,
 * with no search or fetch member.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IChatGroupMember
    {
        bool SetActive(int OFF_Id, int CGM_Id, bool CGM_Active);
        bool CheckDelete(int OFF_Id, int CGM_Id);
        bool Delete(int OFF_Id, int CGM_Id);
        /// <summary>
        /// Removes a membership by the CHG_Id and USR_Id pair rather than by CGM_Id.
        /// </summary>
        bool DeleteByGroupAndUser(int OFF_Id, int CHG_Id, int USR_Id);
        bool ChangeOrder(int OFF_Id, int CGM_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        void Save(ChatGroupMember mod);
    }
}
