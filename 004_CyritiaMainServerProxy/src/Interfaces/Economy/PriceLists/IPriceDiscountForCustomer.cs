/*
 * Declares transaction control plus row calls that read into System.Data.DataSet and write through
 * bool or int results. Every call after the three transaction members takes OFF_Id first. Its
 * member list is identical to those of IPriceDiscountForAll and IPriceDiscountForGroup.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IPriceDiscountForCustomer
    {
        bool BeginTransaction();
        bool CommitTransaction();
        /// <summary>
        /// BeginTransaction and CommitTransaction return bool, but RollbackTransaction returns
        /// void, so the signature gives a rollback no result to report.
        /// </summary>
        void RollbackTransaction();

        DataSet GetAll(int OFF_Id, int PLI_Id);
        bool CopyRoot(int OFF_Id, int PLI_Id_From, int PLI_Id_To);
        bool SetName(int OFF_Id, int PDI_Id, string PDI_Name);
        DataSet GetAllSingle(int OFF_Id, int PDI_Id);
        DataSet GetSingle(int OFF_Id, int PDI_Id);
        /// <summary>
        /// Save is fully positional: 19 ints in a row from OFF_Id to TAR_Id, then 11 decimal?
        /// values around PDI_Name, so two swapped arguments of the same type still compile. Named
        /// arguments at the call site guard the order; any of the weight, distance, factor, fixed
        /// or adjust values may be passed as null.
        /// </summary>
        int Save(int OFF_Id, int PDI_Id, int PLI_Id, int PPT_Id, int CUS_Id,
            int CUC_Id, int DCT_Id, int PST_Id, int PVT_Id, int PAT_Id, int PET_Id,
            int PZO_Id_From, int PZO_Id_To, int CUS_Id_From, int CUS_Id_To, int PCO_Id,
            int PCC_Id, int STY_Id, int TAR_Id, decimal? PDI_MinimumWeight,
            decimal? PDI_MaximumWeight, decimal? PDI_MinimumDistance,
            decimal? PDI_MaximumDistance, string PDI_Name, decimal? PDI_PFactorPrice,
            decimal? PDI_PFactorKickBack, decimal? PDI_PFactorDriverExtra, decimal? PDI_FixedPrice,
            decimal? PDI_FixedKickBack, decimal? PDI_FixedDriverExtra, decimal? PDI_AdjustPrice);
        bool CheckDelete(int OFF_Id, int PDI_Id);
        bool Delete(int OFF_Id, int PDI_Id);
        /// <summary>
        /// Unlike the other per-row members, which use PDI_Id, ChangeOrderAlpha names its row
        /// argument ItemId.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int PDI_Id, bool Up);
        bool SetActive(int OFF_Id, int PDI_Id, bool PDI_Active);
        bool SetDefault(int OFF_Id, int PDI_Id);
        DataSet GetSelectable(int OFF_Id, int PLI_Id);
        DataSet GetSelectableCollectionCalculations(int OFF_Id, int PCO_Id);
    }
}
