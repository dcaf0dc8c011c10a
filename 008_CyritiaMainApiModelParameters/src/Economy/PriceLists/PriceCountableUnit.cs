/*
 * Request parameter classes for the PCU_ operations, made only of get/set auto-properties with no
 * logic. Every class carries OFF_Id, and none carries ParentId_Transport, unlike the PAT_, PCO_
 * and PDI_ parameter classes.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceCountableUnitGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PCU_Id { get; set; }
    }

    public class PriceCountableUnitSaveParameter
    {
        public int OFF_Id { get; set; }
        public int PCU_Id { get; set; }
        public int PCU_PRD_Id { get; set; }
        public int PCU_PRR_Id { get; set; }

        public string PCU_Name { get; set; }
        /// <summary>
        /// PCU_DimensionFactor and PCU_LowestUnit are non-nullable and read 0m if unset; only
        /// PCU_DefaultQuantity can be null. mod is separate from the flat PCU_ fields and is never
        /// filled from them.
        /// </summary>
        public decimal PCU_DimensionFactor { get; set; }
        public decimal PCU_LowestUnit { get; set; }
        public decimal? PCU_DefaultQuantity { get; set; }
        public Cyritia.Main.Model.PriceCountableUnit mod { get; set; }
    }

    public class PriceCountableUnitCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PCU_Id { get; set; }
    }

    public class PriceCountableUnitDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PCU_Id { get; set; }
    }

    public class PriceCountableUnitSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int PCU_Id { get; set; }
        public bool PCU_Active { get; set; }
    }

    public class PriceCountableUnitGetAllParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// ActiveOnly is a plain bool, so it is false when the caller leaves it unset.
        /// </summary>
        public bool ActiveOnly { get; set; }
    }

    public class PriceCountableUnitGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PCU_Id { get; set; }
    }

    public class PriceCountableUnitGetPriceDimensionsParameter
    {
        public int OFF_Id { get; set; }
    }
}
