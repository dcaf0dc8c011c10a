namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Data;

    /// <summary>
    /// Common functionality for cached data queries for example during attribute change in UI EF. Data cache is then bound to UI post OEF Grids.
    /// First filtered by OFF_Id (office code) and then by actual ID in the table.
    /// </summary>
    public interface IFrequentOptionsCache
    {
        /// <summary>
        /// Returns whether a transaction was started.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        // Needed to be cached.
        DataSet GetAllTaxRates(int OFF_Id);

        /// <summary>
        /// Like the other getters here, this is filtered by OFF_Id and returns a DataSet that the
        /// UI binds to grids.
        /// </summary>
        DataSet GetAllAccounts(int OFF_Id);

        DataSet GetAllAccouningGroups(int OFF_Id);

        DataSet GetAllCostPools(int OFF_Id);

        /// <summary>
        /// Has the same name and signature as IInvoice.GetAllRegions and
        /// IInvoiceExport.GetAllRegions.
        /// </summary>
        DataSet GetAllRegions(int OFF_Id);
    }
}
