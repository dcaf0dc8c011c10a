/*
 * Declares reading, saving and deleting PDI_Id records scoped to one PLI_Id and one CUS_Id.
 * Results are returned as a DataSet.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IPriceDiscountForCustomer
    {
        DataSet GetAll(int OFF_Id, int PLI_Id, int CUS_Id);
        /// <summary>
        /// Has the same argument list as IPriceDiscountForAll.Save and returns an int. The CUS_Id
        /// argument here is separate from the CUS_Id_From and CUS_Id_To pair.
        /// </summary>
        int Save(int OFF_Id, int PDI_Id, int PLI_Id, int PPT_Id, int CUS_Id, int CUC_Id, int DCT_Id, int PST_Id, int PVT_Id, int PAT_Id, int PET_Id, int PZO_Id_From, int PZO_Id_To, int CUS_Id_From, int CUS_Id_To, int PCO_Id, int PCC_Id, int STY_Id, int TAR_Id, decimal? PDI_MinimumWeight, decimal? PDI_MaximumWeight, decimal? PDI_MinimumDistance, decimal? PDI_MaximumDistance, string PDI_Name, decimal? PDI_PFactorPrice, decimal? PDI_PFactorKickBack, decimal? PDI_PFactorDriverExtra, decimal? PDI_FixedPrice, decimal? PDI_FixedKickBack, decimal? PDI_FixedDriverExtra, decimal? PDI_AdjustPrice);
        bool Delete(int OFF_Id, int PDI_Id);
    }
}
