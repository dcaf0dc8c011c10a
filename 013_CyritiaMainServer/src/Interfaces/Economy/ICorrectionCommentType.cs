/*
 * Declares correction comment type maintenance: new, default, activation, deletion with a
 * pre-check, ordering, search, fetch and save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface ICorrectionCommentType
    {
        CorrectionCommentType GetNew(int OFF_Id);
        List<CorrectionCommentType> SetDefault(int OFF_Id, int CCT_Id);
        bool SetActive(int OFF_Id, int CCT_Id, bool CCT_Active);
        /// <summary>
        /// CheckDelete is a separate call, so a caller can test before calling Delete.
        /// </summary>
        bool CheckDelete(int OFF_Id, int CCT_Id);
        bool Delete(int OFF_Id, int CCT_Id);
        bool ChangeOrder(int OFF_Id, int CCT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<CorrectionCommentType> Search(int OFF_Id, bool activeOnly);
        CorrectionCommentType GetSingle(int OFF_Id, int CCT_Id);
        void Save(CorrectionCommentType mod);
    }
}
