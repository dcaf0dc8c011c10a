/*
 * Declares how EconomicUnit records are managed for one office. Besides the three transaction
 * calls, every method except Save takes OFF_Id first. Methods that act on one record also take
 * EUx_Id.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.EconomicUnit
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;

    public interface IEconomicUnit3
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        EconomicUnit GetNew(int OFF_Id);

        /// <summary>
        /// SetDefault returns a List of EconomicUnit rather than a bool, so one call hands back a
        /// set of records instead of a success flag.
        /// </summary>
        List<EconomicUnit> SetDefault(int OFF_Id, int EUx_Id);

        bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active);

        bool CheckDelete(int OFF_Id, int EUx_Id);

        bool Delete(int OFF_Id, int EUx_Id);

        bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<EconomicUnit> Search(int OFF_Id, bool activeOnly);

        EconomicUnit GetSingle(int OFF_Id, int EUx_Id);

        void Save(EconomicUnit mod);
    }
}
