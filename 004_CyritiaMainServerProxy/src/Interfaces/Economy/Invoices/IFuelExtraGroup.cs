/*
 * Declares transaction control and office-scoped FuelExtraGroup management: creation, default
 * selection, activation, deletion, ordering, search, single lookup and saving, with FEG_Id
 * identifying one record.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;

    public interface IFuelExtraGroup
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        FuelExtraGroup GetNew(int OFF_Id);

        List<FuelExtraGroup> SetDefault(int OFF_Id, int FEG_Id);

        bool SetActive(int OFF_Id, int FEG_Id, bool FEG_Active);

        bool CheckDelete(int OFF_Id, int FEG_Id);

        bool Delete(int OFF_Id, int FEG_Id);

        bool ChangeOrder(int OFF_Id, int FEG_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        /// <summary>
        /// activeOnly is a filter flag; false requests the office's FuelExtraGroup records without
        /// the active restriction.
        /// </summary>
        List<FuelExtraGroup> Search(int OFF_Id, bool activeOnly);

        FuelExtraGroup GetSingle(int OFF_Id, int FEG_Id);

        void Save(FuelExtraGroup mod);
    }
}
