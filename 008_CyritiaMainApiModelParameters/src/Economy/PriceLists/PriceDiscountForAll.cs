/*
 * Request parameter classes for the PDI_ operations, each made only of public auto-properties with
 * no logic, and every class carries OFF_Id and ParentId_Transport. Most hold one id and at most
 * one flag or name. PriceDiscountForAllSaveParameter instead holds a long list of id fields,
 * nullable weight and distance bounds, and nullable PDI_ amounts.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceDiscountForAllGetAllParameter
    {
        public int OFF_Id { get; set; }

        public int PLI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllCopyRootParameter
    {
        public int OFF_Id { get; set; }

        /// <summary>
        /// PLI_Id_From and PLI_Id_To are separate ints and no PDI_Id is carried, so the object
        /// names two PLI_Id values rather than one PDI_ item.
        /// </summary>
        public int PLI_Id_From { get; set; }

        public int PLI_Id_To { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllSetNameParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public string PDI_Name { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllGetAllSingleParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }
    public class PriceDiscountForAllGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }
    public class PriceDiscountForAllSaveParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }


        /// <summary>
        /// Every id field from PLI_Id to TAR_Id is a non-nullable int, so any one left unset reads
        /// 0. CUS_Id sits beside a separate CUS_Id_From/CUS_Id_To pair, and setting one does not
        /// change the others.
        /// </summary>
        public int PLI_Id { get; set; }
        public int PPT_Id { get; set; }
        public int CUS_Id { get; set; }
        public int CUC_Id { get; set; }
        public int DCT_Id { get; set; }
        public int PST_Id { get; set; }
        public int PVT_Id { get; set; }
        public int PAT_Id { get; set; }
        public int PET_Id { get; set; }
        public int PZO_Id_From { get; set; }
        public int PZO_Id_To { get; set; }
        public int CUS_Id_From { get; set; }
        public int CUS_Id_To { get; set; }
        public int PCO_Id { get; set; }
        public int PCC_Id { get; set; }
        public int STY_Id { get; set; }
        public int TAR_Id { get; set; }
        /// <summary>
        /// The four bounds are decimal?, so null is a different value from 0.
        /// </summary>
        public decimal? PDI_MinimumWeight { get; set; }
        public decimal? PDI_MaximumWeight { get; set; }
        public decimal? PDI_MinimumDistance { get; set; }
        public decimal? PDI_MaximumDistance { get; set; }

        public string PDI_Name { get; set; }
        /// <summary>
        /// Each PDI_ amount here is decimal? and starts as null. A caller can set any subset and
        /// leave the rest null, which is not the same as setting them to 0.
        /// </summary>
        public decimal? PDI_PFactorPrice { get; set; }
        public decimal? PDI_PFactorKickBack { get; set; }
        public decimal? PDI_PFactorDriverExtra { get; set; }
        public decimal? PDI_FixedPrice { get; set; }
        public decimal? PDI_FixedKickBack { get; set; }
        public decimal? PDI_FixedDriverExtra { get; set; }
        public decimal? PDI_AdjustPrice { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    /// <summary>
    /// Carries ItemId rather than PDI_Id and has no direction flag.
    /// </summary>
    public class PriceDiscountForAllChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }

        public int ItemId { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllChangeOrderParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public bool Up { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        /// <summary>
        /// PDI_Active holds the value as a plain bool and is false unless set.
        /// </summary>
        public bool PDI_Active { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllSetDefaultParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForAllGetSelectableParameter
    {
        public int OFF_Id { get; set; }

        public int PLI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    /// <summary>
    /// Keyed by PCO_Id, whereas GetSelectable above is keyed by PLI_Id.
    /// </summary>
    public class PriceDiscountForAllGetSelectableCollectionCalculationsParameter
    {
        public int OFF_Id { get; set; }

        public int PCO_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }
}
