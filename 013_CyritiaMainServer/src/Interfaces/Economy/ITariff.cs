/*
 * Contract for Tariff records per OFF_Id, keyed by TAR_Id, where Search lists tariffs within one
 * TCO_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface ITariff
    {
        Tariff GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a list of Tariff models rather than a flag.
        /// </summary>
        List<Tariff> SetDefault(int OFF_Id, int TAR_Id);
        bool SetActive(int OFF_Id, int TAR_Id, bool TAR_Active);
        bool ChangeOrder(int OFF_Id, int TAR_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int TAR_Id);
        bool Delete(int OFF_Id, int TAR_Id);
        List<Tariff> Search(int OFF_Id, int TCO_Id, bool activeOnly);
        Tariff GetSingle(int OFF_Id, int TAR_Id);
        void Save(Tariff mod);
    }
}
