/*
 * Declares the operations on records identified by a PDI_Id and grouped under a PLI_Id. These
 * cover listing, copying a whole PLI_Id set, saving, renaming, ordering, activation, default
 * selection and deletion. It also declares two lookups of selectable choices. Reads return
 * DataSets, and implementations expose their database access and a settable ParentId.
 */
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IPriceDiscountForAll
    {
        IDatabaseAccess DatabaseAccess { get; }
        int ParentId { get; set; }
        DataSet GetAll(int OFF_Id, int PLI_Id);
        /// <summary>
        /// CopyRoot works at the PLI_Id level, from PLI_Id_From to PLI_Id_To, rather than on one
        /// PDI_Id.
        /// </summary>
        bool CopyRoot(int OFF_Id, int PLI_Id_From, int PLI_Id_To);
        bool SetName(int OFF_Id, int PDI_Id, string PDI_Name);
        DataSet GetAllSingle(int OFF_Id, int PDI_Id);
        DataSet GetSingle(int OFF_Id, int PDI_Id);
        /// <summary>
        /// Save returns an int and takes every column of the record as a separate argument, so the
        /// argument order must match exactly. The decimal? arguments may be passed as null.
        /// </summary>
        int Save(int OFF_Id, int PDI_Id, int PLI_Id, int PPT_Id, int CUS_Id, int CUC_Id, int DCT_Id, int PST_Id, int PVT_Id, int PAT_Id, int PET_Id, int PZO_Id_From, int PZO_Id_To, int CUS_Id_From, int CUS_Id_To, int PCO_Id, int PCC_Id, int STY_Id, int TAR_Id, decimal? PDI_MinimumWeight, decimal? PDI_MaximumWeight, decimal? PDI_MinimumDistance, decimal? PDI_MaximumDistance, string PDI_Name, decimal? PDI_PFactorPrice, decimal? PDI_PFactorKickBack, decimal? PDI_PFactorDriverExtra, decimal? PDI_FixedPrice, decimal? PDI_FixedKickBack, decimal? PDI_FixedDriverExtra, decimal? PDI_AdjustPrice);
        /// <summary>
        /// CheckDelete returns a bool separately from Delete, so a caller can test whether deletion
        /// is allowed before attempting it.
        /// </summary>
        bool CheckDelete(int OFF_Id, int PDI_Id);
        bool Delete(int OFF_Id, int PDI_Id);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int PDI_Id, bool Up);
        bool SetActive(int OFF_Id, int PDI_Id, bool PDI_Active);
        bool SetDefault(int OFF_Id, int PDI_Id);
        DataSet GetSelectable(int OFF_Id, int PLI_Id);
        /// <summary>
        /// Unlike GetSelectable, which is keyed by PLI_Id, this lookup is keyed by PCO_Id.
        /// </summary>
        DataSet GetSelectableCollectionCalculations(int OFF_Id, int PCO_Id);
    }
}
