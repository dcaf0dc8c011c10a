/*
 * Declares the same members with the same signatures as IEconomicUnit3. These are transaction
 * control, then EconomicUnit creation, lookup, search, ordering, activation, deletion and saving,
 * keyed by OFF_Id and EUx_Id.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.EconomicUnit
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;
    
    public interface IEconomicUnit4
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        EconomicUnit GetNew(int OFF_Id);

        List<EconomicUnit> SetDefault(int OFF_Id, int EUx_Id);

        bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active);

        bool CheckDelete(int OFF_Id, int EUx_Id);

        bool Delete(int OFF_Id, int EUx_Id);

        bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<EconomicUnit> Search(int OFF_Id, bool activeOnly);

        EconomicUnit GetSingle(int OFF_Id, int EUx_Id);

        /// <summary>
        /// Save is the only non-transaction member without an OFF_Id parameter; it receives nothing
        /// but the EconomicUnit model.
        /// </summary>
        void Save(EconomicUnit mod);
    }
}
