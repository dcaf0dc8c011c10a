/*
 * Declares CorrectionCommentType maintenance for one OFF_Id: a new model, default selection
 * returning the list, activation, delete check and delete, and step or alphabetic reordering. It
 * also offers search, single load and save, behind the transaction trio.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface ICorrectionCommentType
    {

        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        CorrectionCommentType GetNew(int OFF_Id);

        List<CorrectionCommentType> SetDefault(int OFF_Id, int CCT_Id);

        bool SetActive(int OFF_Id, int CCT_Id, bool CCT_Active);

        bool CheckDelete(int OFF_Id, int CCT_Id);

        bool Delete(int OFF_Id, int CCT_Id);

        bool ChangeOrder(int OFF_Id, int CCT_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<CorrectionCommentType> Search(int OFF_Id, bool activeOnly);

        CorrectionCommentType GetSingle(int OFF_Id, int CCT_Id);

        void Save(CorrectionCommentType mod);
    }

}
