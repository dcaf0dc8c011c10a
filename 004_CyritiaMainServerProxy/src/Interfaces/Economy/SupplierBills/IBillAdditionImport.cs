/*
 * Declares bill addition import definitions handled as BillAdditionImport models: new, single and
 * full-list reads, a name check and saving.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System.Collections.Generic;

    using Cyritia.Main.Model;

    public interface IBillAdditionImport
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        BillAdditionImport GetSingle(int OFF_Id, int BAI_Id);

        List<BillAdditionImport> GetBillAdditionImports(int OFF_Id);

        BillAdditionImport GetNew(int OFF_Id);

        /// <summary>
        /// Takes the BAI_Id as well as the name.
        /// </summary>
        bool NameBusy(int OFF_Id, int BAI_Id, string BAI_Name);

        void Save(BillAdditionImport mod);
    }
}
