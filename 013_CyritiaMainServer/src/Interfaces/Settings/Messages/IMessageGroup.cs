/*
 * Manages an office's message groups and their message rows, and looks up report and message ids.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.Messages
{
    public interface IMessageGroup
    {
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
        /// Combines MEG, MET and PST ids into a single ReportAndMessageId result.
        /// </summary>
        ReportAndMessageId GetREPId(int OFF_Id, int MEG_Id, int MET_Id, int PST_Id);
        /// <summary>
        /// Takes the group id separately from the rows and has no OFF_Id.
        /// </summary>
        void SaveRows(IList<Message> models, int MEG_Id);
    }
}
