/*
 * Declares transaction control and calls on rows keyed by PZC_Id or grouped by SEL_Id, plus
 * lookups of related collections. Reads return DataSet; writes return bool, or int for Save and
 * Copy.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IPriceZoneCollection
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int PZC_Id, string PZC_Name);
        DataSet GetAllSingle(int OFF_Id, int PZC_Id);
        DataSet GetSingle(int OFF_Id, int PZC_Id);
        /// <summary>
        /// Save links the row to SEL_Id, GZC_Id and TCO_Id, four adjacent ints after PZC_Id, so
        /// their positions must be matched exactly.
        /// </summary>
        int Save(int OFF_Id, int PZC_Id, int SEL_Id, int GZC_Id, int TCO_Id, string PZC_Name);
        bool CheckDelete(int OFF_Id, int PZC_Id);
        bool Delete(int OFF_Id, int PZC_Id);
        bool ChangeOrderAlpha(int OFF_Id, int x);
        bool ChangeOrder(int OFF_Id, int PZC_Id, bool Up);
        bool SetActive(int OFF_Id, int PZC_Id, bool PZC_Active);
        bool SetDefault(int OFF_Id, int PZC_Id);
        int Copy(int OFF_Id, int PZC_Id, int SEL_Id_To);
        DataSet GetAllGeoZoneCollections(int OFF_Id, int SEL_Id);
        DataSet GetAllTariffCollections(int OFF_Id, int SEL_Id);
        /// <summary>
        /// GetFreeGeoZones is keyed by a single PZC_Id.
        /// </summary>
        DataSet GetFreeGeoZones(int OFF_Id, int PZC_Id);
        DataSet GetAll(int OFF_Id, int SEL_Id);
        bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To);
        /// <summary>
        /// SyncGeoZone takes the PZC_Id together with a PZC_GZC_Id value as a separate argument.
        /// </summary>
        bool SyncGeoZone(int OFF_Id, int PZC_Id, int PZC_GZC_Id);
    }
}
