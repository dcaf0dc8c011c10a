/*
 * Contract for reading, saving and maintaining EconomicUnit records per OFF_Id, with activation,
 * ordering, a default marker and deletion addressed by an EUx_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy.EconomicUnit
{
    public interface IEconomicUnit2
    {
        Cyritia.Main.Model.EconomicUnit GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault hands back a list of units rather than a success flag.
        /// </summary>
        List<Cyritia.Main.Model.EconomicUnit> SetDefault(int OFF_Id, int EUx_Id);
        bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active);
        bool CheckDelete(int OFF_Id, int EUx_Id);
        bool Delete(int OFF_Id, int EUx_Id);
        bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Cyritia.Main.Model.EconomicUnit> Search(int OFF_Id, bool activeOnly);
        Cyritia.Main.Model.EconomicUnit GetSingle(int OFF_Id, int EUx_Id);
        void Save(Cyritia.Main.Model.EconomicUnit mod);
    }
}
