/*
 * Declares the operations on FerryDeparture records, addressed by FDE_Id. The members cover new,
 * single, search, save, delete, active flag and ordering; there is no SetDefault.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IFerryDeparture
    {
        FerryDeparture GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int FDE_Id, bool FDE_Active);
        bool CheckDelete(int OFF_Id, int FDE_Id);
        bool Delete(int OFF_Id, int FDE_Id);
        List<FerryDeparture> Search(int OFF_Id, bool activeOnly);
        FerryDeparture GetSingle(int OFF_Id, int FDE_Id);
        void Save(FerryDeparture? mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// ChangeOrder names its record id itemId rather than FDE_Id.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
