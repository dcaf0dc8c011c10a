using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    /// <summary>
    /// IPriceDiscount
    /// </summary>
	public interface IPriceDiscount
	{
        /// <summary>
        /// The implementations shown in this program give ParentId a getter that returns 0 and a
        /// setter that ignores the value.
        /// </summary>
        int ParentId { 
            get; 
            set; 
        }

        /// <summary>
        /// ChangeOrder
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <param name="Up">If order should go up or down</param>
        /// <returns>True if successful</returns>
        bool ChangeOrder(int OFF_Id, int PDI_Id, bool Up);
        
        /// <summary>
        /// ChangeOrderAlpha
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="ItemId">ItemId/PriceDiscount.PDI_Id</param>
        /// <returns>True if successful</returns>
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        
        /// <summary>
        /// CheckDelete
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <returns>True if successful</returns>
        bool CheckDelete(int OFF_Id, int PDI_Id);
        
        /// <summary>
        /// CopyRoot
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="RootId_From">Copy from. PriceList.PLI_Id</param>
        /// <param name="RootId_To">Copy to. PriceList.PLI_Id</param>
        /// <returns>True if successful</returns>
        bool CopyRoot(int OFF_Id, int RootId_From, int RootId_To);
        
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <returns>True if successful</returns>
        bool Delete(int OFF_Id, int PDI_Id);
        
        /// <summary>
        /// GetAll
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="RootId">PriceList.PLI_Id</param>
        /// <returns>DataSet with recordset [0] with columns</returns>
        DataSet GetAll(int OFF_Id, int RootId);
        
        /// <summary>
        /// GetAllSingle
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <returns>DataSet with recordset [0] with columns</returns>
        DataSet GetAllSingle(int OFF_Id, int PDI_Id);
        
        /// <summary>
        /// GetSelectable
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PLI_Id">PriceList.PLI_Id. Currently not used.</param>
        /// <returns>DataSet with recordset [0] with columns</returns>
        DataSet GetSelectable(int OFF_Id, int PLI_Id);

        /// <summary>
        /// GetSelectableCollectionCalculations
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PCO_Id">PriceCollectionCalculation.PCO_Id</param>
        /// <returns>DataSet with recordset [0] with columns</returns>
        DataSet GetSelectableCollectionCalculations(int OFF_Id, int PCO_Id);
        
        /// <summary>
        /// GetSingle
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <returns>DataSet with recordset [0] with columns</returns>
        DataSet GetSingle(int OFF_Id, int PDI_Id);
        
        /// <summary>
        /// Save
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <param name="PLI_Id">PriceDiscount.PLI_Id</param>
        /// <param name="PPT_Id">PriceDiscount.PPT_Id</param>
        /// <param name="CUS_Id">PriceDiscount.CUS_Id</param>
        /// <param name="CUC_Id">PriceDiscount.CUC_Id</param>
        /// <param name="DCT_Id">PriceDiscount.DCT_Id</param>
        /// <param name="PST_Id">PriceDiscount.PST_Id</param>
        /// <param name="PVT_Id">PriceDiscount.PVT_Id</param>
        /// <param name="PAT_Id">PriceDiscount.PAT_Id</param>
        /// <param name="PET_Id">PriceDiscount.PET_Id</param>
        /// <param name="PZO_Id_From">PriceDiscount.PZO_Id_From</param>
        /// <param name="PZO_Id_To">PriceDiscount.PZO_Id_To</param>
        /// <param name="CUS_Id_From">PriceDiscount.CUS_Id_From</param>
        /// <param name="CUS_Id_To">PriceDiscount.CUS_Id_To</param>
        /// <param name="PCO_Id">PriceDiscount.PCO_Id</param>
        /// <param name="PCC_Id">PriceDiscount.PCC_Id</param>
        /// <param name="STY_Id">PriceDiscount.STY_Id</param>
        /// <param name="TAR_Id">PriceDiscount.TAR_Id</param>
        /// <param name="PDI_MinimumWeight">PriceDiscount.PDI_MinimumWeight</param>
        /// <param name="PDI_MaximumWeight">PriceDiscount.PDI_MaximumWeight</param>
        /// <param name="PDI_MinimumDistance">PriceDiscount.PDI_MinimumDistance</param>
        /// <param name="PDI_MaximumDistance">PriceDiscount.PDI_MaximumDistance</param>
        /// <param name="PDI_Name">PriceDiscount.PDI_Name</param>
        /// <param name="PDI_PFactorPrice">PriceDiscount.PDI_PFactorPrice</param>
        /// <param name="PDI_PFactorKickBack">PriceDiscount.PDI_PFactorKickBack</param>
        /// <param name="PDI_PFactorDriverExtra">PriceDiscount.PDI_PFactorDriverExtra</param>
        /// <param name="PDI_FixedPrice">PriceDiscount.PDI_FixedPrice</param>
        /// <param name="PDI_FixedKickBack">PriceDiscount.PDI_FixedKickBack</param>
        /// <param name="PDI_FixedDriverExtra">PriceDiscount.PDI_FixedDriverExtra</param>
        /// <param name="PDI_AdjustPrice">PriceDiscount.PDI_AdjustPrice</param>
        /// <returns>PriceDiscount.PDI_Id</returns>
        int Save(int OFF_Id, int PDI_Id, int PLI_Id, int PPT_Id, int CUS_Id, int CUC_Id, int DCT_Id, int PST_Id, int PVT_Id, int PAT_Id, int PET_Id,
                int PZO_Id_From, int PZO_Id_To, int CUS_Id_From, int CUS_Id_To,
                int PCO_Id, int PCC_Id, int STY_Id, int TAR_Id,
                decimal? PDI_MinimumWeight, decimal? PDI_MaximumWeight, decimal? PDI_MinimumDistance, decimal? PDI_MaximumDistance,
                string PDI_Name,
                decimal? PDI_PFactorPrice, decimal? PDI_PFactorKickBack, decimal? PDI_PFactorDriverExtra,
                decimal? PDI_FixedPrice, decimal? PDI_FixedKickBack, decimal? PDI_FixedDriverExtra, decimal? PDI_AdjustPrice);
    
        /// <summary>
        /// SetActive
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <param name="PDI_Active">Set discount as active or inactive</param>
        /// <returns>True if successful</returns>
        bool SetActive(int OFF_Id, int PDI_Id, bool PDI_Active);
        
        /// <summary>
        /// SetDefault
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <returns>True if successful</returns>
        bool SetDefault(int OFF_Id, int PDI_Id);
        
        /// <summary>
        /// SetName
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PDI_Id">PriceDiscount.PDI_Id</param>
        /// <param name="PDI_Name">PriceDiscount.PDI_Name</param>
        /// <returns>True if successful</returns>
        bool SetName(int OFF_Id, int PDI_Id, string PDI_Name);
	}
}
