/*
 * Declares time price settings for a PCC_Id: GetPrices reads them, Save writes one per call, and a
 * check reports whether the PCC_Id is unconnected.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    using System.Data;

    public interface ITimePrice
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);

        DataSet GetPrices(int OFF_Id, int PCC_Id);

        /// <summary>
        /// Both unit price parameters are typed object, so the compiler accepts any value or null
        /// for them here.
        /// </summary>
        int Save(
            int OFF_Id,
            int PCC_Id,
            int PVT_Id,
            bool PTP_Scale,
            bool PTP_StartedUnits,
            decimal PTP_UnitMinutes,
            object PTP_UnitPrice,
            object PTP_UnitPriceResource);
    }
}
