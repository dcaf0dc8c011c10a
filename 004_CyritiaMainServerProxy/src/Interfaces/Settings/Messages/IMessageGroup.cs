/*
 * Declares server-proxy calls for MessageGroup records, plus two extra members that work with ids
 * and Message rows belonging to a MEG_Id.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.Messages
{
    public interface IMessageGroup
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        MessageGroup GetNew(int OFF_Id);
        List<MessageGroup> SetDefault(int OFF_Id, int MEG_Id);
        bool SetActive(int OFF_Id, int MEG_Id, bool MEG_Active);
        bool CheckDelete(int OFF_Id, int MEG_Id);
        bool Delete(int OFF_Id, int MEG_Id);
        bool ChangeOrder(int OFF_Id, int MEG_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<MessageGroup> Search(int OFF_Id, bool activeOnly);
        MessageGroup GetSingle(int OFF_Id, int MEG_Id);
        void Save(MessageGroup mod);
        /// <summary>
        /// GetREPId returns a Tuple of two ints, and PST_Id is nullable, so callers may pass null
        /// for it.
        /// </summary>
        Tuple<int, int> GetREPId(int OFF_Id, int MEG_Id, int MET_Id, int? PST_Id);
        /// <summary>
        /// SaveRows takes an IList of Message models and a MEG_Id, separately from Save, which
        /// takes the MessageGroup itself.
        /// </summary>
        void SaveRows(IList<Message> models, int MEG_Id);
    }
}
