/*
 * Declares the operations on currency extra groups: blank, search, load, save, activate, default,
 * delete and reordering. Each member except Save takes OFF_Id first, and CEG_Id selects a group.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface ICurrencyExtraGroup
    {
        CurrencyExtraGroup GetNew(int OFF_Id);
        /// <summary>
        /// Returns the list of groups instead of a bool, so the caller gets the state after the
        /// default has changed.
        /// </summary>
        List<CurrencyExtraGroup> SetDefault(int OFF_Id, int CEG_Id);
        bool SetActive(int OFF_Id, int CEG_Id, bool CEG_Active);
        bool CheckDelete(int OFF_Id, int CEG_Id);
        bool Delete(int OFF_Id, int CEG_Id);
        bool ChangeOrder(int OFF_Id, int CEG_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<CurrencyExtraGroup> Search(int OFF_Id, bool activeOnly);
        CurrencyExtraGroup GetSingle(int OFF_Id, int CEG_Id);
        void Save(CurrencyExtraGroup mod);
    }
}
