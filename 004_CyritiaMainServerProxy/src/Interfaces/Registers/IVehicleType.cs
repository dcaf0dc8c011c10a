/*
 * Declares VehicleType records scoped by OFF_Id and addressed by VHT_Id. It has begin, commit and
 * rollback, GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete, ChangeOrder with
 * an Up flag, ChangeOrderAlpha with a falling flag, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IVehicleType
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        VehicleType GetNew(int OFF_Id);

        List<VehicleType> SetDefault(int OFF_Id, int VHT_Id);

        bool SetActive(int OFF_Id, int VHT_Id, bool VHT_Active);

        bool CheckDelete(int OFF_Id, int VHT_Id);

        bool Delete(int OFF_Id, int VHT_Id);

        bool ChangeOrder(int OFF_Id, int VHT_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<VehicleType> Search(int OFF_Id, bool activeOnly);

        VehicleType GetSingle(int OFF_Id, int VHT_Id);

        void Save(VehicleType mod);
    }
}
