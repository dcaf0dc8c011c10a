/*
 * Declares the chat group register with the usual active, delete, ordering, search, fetch and save
 * members. Unlike the bank and container registers, it has no SetDefault.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IChatGroup
    {
        ChatGroup GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int CHG_Id, bool CHG_Active);
        bool CheckDelete(int OFF_Id, int CHG_Id);
        bool Delete(int OFF_Id, int CHG_Id);
        bool ChangeOrder(int OFF_Id, int CHG_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// activeOnly limits the result to active chat groups.
        /// </summary>
        List<ChatGroup> Search(int OFF_Id, bool activeOnly);
        ChatGroup GetSingle(int OFF_Id, int CHG_Id);
        void Save(ChatGroup mod);
    }
}
