/*
 * Data-access contract for EconomicUnit records within an OFF_Id. It extends IEditorDataAccess
 * with GetNew, GetSingle, Search with an active-only filter, SetDefault and Save, and it also
 * declares order, delete and active changes keyed by EUx_Id.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Model
{
    public interface IEconomicUnit : IEditorDataAccess
    {
        bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up);
        bool CheckDelete(int OFF_Id, int EUx_Id);
        bool Delete(int OFF_Id, int EUx_Id);
        EconomicUnit GetNew(int OFF_Id);
        EconomicUnit GetSingle(int OFF_Id, int EUx_Id);
        List<EconomicUnit> Search(int OFF_Id, bool activeOnly);
        List<EconomicUnit> SetDefault(int OFF_Id, int EUx_Id);
        bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active);
        void Save(EconomicUnit mod);
    }
}
