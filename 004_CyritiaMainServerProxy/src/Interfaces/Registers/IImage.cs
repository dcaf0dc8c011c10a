/*
 * Declares Image records scoped by OFF_Id and addressed by IMG_Id. It has a transaction trio,
 * GetNew, SetActive, CheckDelete, Delete, Search, GetSingle and Save. The two ordering calls use
 * itemId and up, and no SetDefault is declared.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IImage
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        Image GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int IMG_Id, bool IMG_Active);

        bool CheckDelete(int OFF_Id, int IMG_Id);

        bool Delete(int OFF_Id, int IMG_Id);

        List<Image> Search(int OFF_Id, bool activeOnly);

        Image GetSingle(int OFF_Id, int IMG_Id);

        void Save(Image mod);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
