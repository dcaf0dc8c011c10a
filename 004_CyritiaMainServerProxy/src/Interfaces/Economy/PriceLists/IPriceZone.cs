/*
 * Declares transaction control and calls on rows keyed by PZO_Id or grouped by PZC_Id, plus
 * geo-zone assignment, with reads as DataSet and writes as bool or int.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IPriceZone
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int PZO_Id, string PZO_Name);
        DataSet GetAllSingle(int OFF_Id, int PZO_Id);
        DataSet GetSingle(int OFF_Id, int PZO_Id);
        int Save(int OFF_Id, int PZO_Id, int PZO_PZC_Id, string PZO_Code, string PZO_Name);
        bool CheckDelete(int OFF_Id, int PZO_Id);
        bool Delete(int OFF_Id, int PZO_Id);
        /// <summary>
        /// The assignment pair is asymmetric. UnassignGeoZone takes GZO_Id with PZC_Id and returns
        /// bool, while AssignGeoZone takes GZO_Id with PZO_Id and returns int.
        /// </summary>
        bool UnassignGeoZone(int OFF_Id, int GZO_Id,int PZC_Id);
        int AssignGeoZone(int OFF_Id, int GZO_Id, int PZO_Id);
        DataSet GetContainedGeoZones(int OFF_Id, int PZO_Id);
        /// <summary>
        /// Unlike the other reorder calls, which take PZO_Id, ChangeOrderAlpha takes a PZC_Id.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, int PZC_Id);
        bool ChangeOrder(int OFF_Id, int PZO_Id, bool Up);
        bool SetActive(int OFF_Id, int PZO_Id, bool PZO_Active);
        bool SetDefault(int OFF_Id, int PZO_Id);
        int Copy(int OFF_Id, int PZO_Id, int PZC_Id_To);
        DataSet GetAll(int OFF_Id, int PZC_Id);
        bool CopyRoot(int OFF_Id, int PZC_Id_From, int PZC_Id_To);
        bool ChangeOrderDrag(int OFF_Id, int PZO_Id_Move, int PZO_Id_Target);
    }
}
