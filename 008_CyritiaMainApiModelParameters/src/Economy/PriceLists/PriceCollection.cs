/*
 * Request parameter classes for the PCO_ and PCC_ operations, each made only of public
 * auto-properties with no logic. Every class carries OFF_Id and ParentId_Transport; the remaining
 * fields are the ids, names, flags and amounts one call needs. The two Save classes for PCO_ and
 * PCC_ hold long field lists, while most other classes carry one or two ids and at most a flag or
 * a name. Values left unset follow C# defaults: ints 0, bools false, strings and nullable decimals
 * null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceCollectionCalculationChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int x { get; set; }
        public int ParentId_Transport { get; set; }
        /// <summary>
        /// Boolean is the same type as bool, so falling is false unless the caller sets it.
        /// </summary>
        public Boolean falling { get; set; }

    }

    public class PriceCollectionCalculationChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        /// <summary>
        /// up and Up are two distinct properties because C# names are case-sensitive. Each holds
        /// its own value, and setting one leaves the other at false.
        /// </summary>
        public bool up { get; set; }
        public int ParentId_Transport { get; set; }
        public Boolean Up { get; set; }

    }

    public class PriceCollectionCalculationCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCalculationDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCalculationGetAllParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This GetAll is keyed by PCO_Id, whereas PriceCollectionGetAllParameter further down is
        /// keyed by PLI_Id.
        /// </summary>
        public int PCO_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCalculationGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCalculationSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        /// <summary>
        /// PCC_Active carries the bool value itself, so the same type can hold either true or
        /// false. It is false when left unset.
        /// </summary>
        public bool PCC_Active { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCalculationSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCalculationSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public string PCC_Name { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCalculationCopyParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        /// <summary>
        /// Copy and Copy2 carry the same PCC_Id and differ only in the destination field: PCO_Id_To
        /// here, PLI_Id_To in Copy2.
        /// </summary>
        public int PCO_Id_To { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCalculationCopy2Parameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PLI_Id_To { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public string PCO_Name { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionSaveParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }

        /// <summary>
        /// These id fields are plain ints, so an unset one is sent as 0 rather than null.
        /// PCO_PCO_Id_Parent and the PZO_ From/To pair work the same way.
        /// </summary>
        public int PCO_PLI_Id { get; set; }
        public int PCO_PLT_Id { get; set; }
        public int PCO_PCO_Id_Parent { get; set; }
        public int PCO_PZO_Id_From { get; set; }
        public int PCO_PZO_Id_To { get; set; }

        public string PCO_Name { get; set; }
        public string PCO_Descr { get; set; }
        /// <summary>
        /// PCO_TrashPrice and PCO_MissedPriceFactor are non-nullable, so an unset value is 0m. The
        /// four weight and distance bounds below are decimal? and can be null, which is a different
        /// value from 0.
        /// </summary>
        public decimal PCO_TrashPrice { get; set; }
        public decimal PCO_MissedPriceFactor { get; set; }
        public decimal? PCO_MinimumWeight { get; set; }
        public decimal? PCO_MaximumWeight { get; set; }
        public decimal? PCO_MinimumDistance { get; set; }
        public decimal? PCO_MaximumDistance { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    /// <summary>
    /// Unlike the PCC_ and PAT_ alpha-order parameters, this one has no falling flag and carries
    /// only ItemId.
    /// </summary>
    public class PriceCollectionChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int ItemId { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public bool Up { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public bool PCO_Active { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionGetAllPriceZoneCollectionsParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Like the tax-rate and currency parameters at the end, this class carries no id beyond OFF_Id
    /// and ParentId_Transport.
    /// </summary>
    public class PriceCollectionGetAllPriceZonesParameter
    {
        public int OFF_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    /// <summary>
    /// Carries both a PCO_Id and a PLI_Id, while PriceCollectionGetAllParameter further down
    /// carries only PLI_Id.
    /// </summary>
    public class PriceCollectionGetPriceCollectionsFromParentParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int PLI_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionGetAllCollectionCalculationsParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionSaveCollectionCalculationParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }


        /// <summary>
        /// Every id in this block is a non-nullable int, so any id left unset reads 0, and no null
        /// exists to tell it apart from a real 0.
        /// </summary>
        public int PCC_PCO_Id { get; set; }
        public int PCC_PCC_Id_Override { get; set; }
        public int PCC_PCP_Id { get; set; }
        public int PCC_RPC_Id { get; set; }
        public int PCC_PWD_Id { get; set; }
        public int PCC_WCA_Id { get; set; }
        public int PCC_PZC_Id { get; set; }
        public int PCC_STY_Id { get; set; }
        public int PCC_TAX_Id { get; set; }
        public int PCC_CUR_Id { get; set; }

        public string PCC_Name { get; set; }
        
        /// <summary>
        /// PCC_ForceZipFrom and PCC_ForceZipTo are strings and start as null. The two price bounds
        /// after them are decimal? and also start as null.
        /// </summary>
        public string PCC_ForceZipFrom { get; set; }
        public string PCC_ForceZipTo { get; set; }
        public decimal? PCC_MinimumPrice { get; set; }
        public decimal? PCC_MaximumPrice { get; set; }

        /// <summary>
        /// All sixteen flags in this block are plain bools, so any flag left unset is false.
        /// PCC_UseBestPrice, PCC_UseWorstPrice and PCC_UseStepPrice are independent properties, and
        /// each can be set regardless of the others.
        /// </summary>
        public bool PCC_UseTotalDistance { get; set; }
        public bool PCC_UseTotalTime { get; set; }
        public bool PCC_AcceptFailure { get; set; }
        public bool PCC_NoFuelExtra { get; set; }
        public bool PCC_NoFuelExtraResource { get; set; }
        public bool PCC_NoFuelExtraOnResourceCopy { get; set; }
        public bool PCC_NoCurrencyExtra { get; set; }
        public bool PCC_NoCurrencyExtraOnResourceCopy { get; set; }
        public bool PCC_IndividualPresentation { get; set; }
        public bool PCC_IndividualPresentationOnSupplierBill { get; set; }
        public bool PCC_ExemptFromDiscount { get; set; }
        public bool PCC_ExemptFromDiscountResource { get; set; }
        public bool PCC_ResourceMandatory { get; set; }
        public bool PCC_UseBestPrice { get; set; }
        public bool PCC_UseWorstPrice { get; set; }
        public bool PCC_UseStepPrice { get; set; }

        public int ParentId_Transport { get; set; }

    }

    /// <summary>
    /// Holds only OFF_Id, PCC_Id and ParentId_Transport with no bool, unlike
    /// PriceCollectionCalculationSetActiveParameter, which carries PCC_Active.
    /// </summary>
    public class PriceCollectionInactivateCollectionCalculationParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionGetAllOverridableCalculationsParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }
    public class PriceCollectionGetAllProductsParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int PLI_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }
    public class PriceCollectionSavePriceCollectionProductParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int PRO_Id { get; set; }

        /// <summary>
        /// PCR_UseAsProduct and PCR_UseAsPackageType are bool? and so have three states (null,
        /// true, false). PCR_Mandatory is a plain bool that is false when unset.
        /// </summary>
        public bool? PCR_UseAsProduct { get; set; }
        public bool? PCR_UseAsPackageType { get; set; }
        public bool PCR_Mandatory { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionCheckResourcePriceListParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }

    public class PriceCollectionGetTaxRatesParameter
    {
        public int OFF_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }
    public class PriceCollectionGetCurrenciesParameter
    {
        public int OFF_Id { get; set; }
        public int ParentId_Transport { get; set; }

    }
}
