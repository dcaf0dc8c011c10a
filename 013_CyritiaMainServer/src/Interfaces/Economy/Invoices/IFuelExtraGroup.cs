/*
 * Declares the operations on fuel extra groups, keyed by FEG_Id: blank, search, load, save,
 * activate, default, delete and reorder members. Each member except Save takes OFF_Id first.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IFuelExtraGroup
    {
        FuelExtraGroup GetNew(int OFF_Id);
        /// <summary>
        /// Returns the list of groups, not a bool, in the same way as the other extra group
        /// interfaces.
        /// </summary>
        List<FuelExtraGroup> SetDefault(int OFF_Id, int FEG_Id);
        bool SetActive(int OFF_Id, int FEG_Id, bool FEG_Active);
        bool CheckDelete(int OFF_Id, int FEG_Id);
        bool Delete(int OFF_Id, int FEG_Id);
        bool ChangeOrder(int OFF_Id, int FEG_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<FuelExtraGroup> Search(int OFF_Id, bool activeOnly);
        FuelExtraGroup GetSingle(int OFF_Id, int FEG_Id);
        void Save(FuelExtraGroup mod);
    }
}
