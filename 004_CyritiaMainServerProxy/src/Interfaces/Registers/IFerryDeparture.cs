/*
 * Declares FerryDeparture records scoped by OFF_Id and addressed by FDE_Id. It has a transaction
 * trio, GetNew, SetActive, CheckDelete, Delete, Search, GetSingle and Save. ChangeOrder names its
 * id itemId and its direction up, and no SetDefault is declared.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IFerryDeparture
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        FerryDeparture GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int FDE_Id, bool FDE_Active);

        bool CheckDelete(int OFF_Id, int FDE_Id);

        bool Delete(int OFF_Id, int FDE_Id);

        List<FerryDeparture> Search(int OFF_Id, bool activeOnly);

        FerryDeparture GetSingle(int OFF_Id, int FDE_Id);

        void Save(FerryDeparture mod);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
