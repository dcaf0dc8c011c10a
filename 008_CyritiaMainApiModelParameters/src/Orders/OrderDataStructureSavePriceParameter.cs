/*
 * Carries one full price record: link ids, four typed code fields, currency ids, rates, and three
 * parallel blocks of amounts suffixed _Pricelist, _Standard and _Customer. No logic runs here, so
 * values arrive exactly as assigned and totals are not checked against their parts.
 */
using NodaTime;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSavePriceParameter
    {
        public int OFF_Id { get; set; }
        public int PRI_Id { get; set; }
        /// <summary>
        /// Typed with PTY_PriceType rather than int, as are PRI_PMO_Id, PRI_PPT_Id and PRI_RPC_Id
        /// below.
        /// </summary>
        public PTY_PriceType PRI_PTY_Id { get; set; }
        /// <summary>
        /// From PRI_PLI_Id through PRI_PCC_Id each link is a non-nullable int, so an unused link
        /// reads 0 rather than null.
        /// </summary>
        public int PRI_PLI_Id { get; set; }
        public int PRI_DEL_Id { get; set; }
        public int PRI_ADR_Id { get; set; }
        public int PRI_HUB_Id { get; set; }
        public int PRI_SHI_Id { get; set; }
        public int PRI_PAS_Id { get; set; }
        public int PRI_PEX_Id { get; set; }
        public int PRI_DEX_Id { get; set; }
        public int PRI_PIT_Id { get; set; }
        public int PRI_DPR_Id { get; set; }
        public int PRI_DCO_Id { get; set; }
        public int PRI_RPU_Id { get; set; }
        public int PRI_RCU_Id { get; set; }
        public int PRI_PCC_Id { get; set; }
        public PMO_PriceMode PRI_PMO_Id { get; set; }
        public PPT_PricePriceType PRI_PPT_Id { get; set; }
        public int PRI_USR_Id { get; set; }
        /// <summary>
        /// Three currency ids whose suffixes match the three amount blocks further down.
        /// </summary>
        public int PRI_CUR_Id_Pricelist { get; set; }
        public int PRI_CUR_Id_Standard { get; set; }
        public int PRI_CUR_Id_Customer { get; set; }
        public int PRI_TAX_Id { get; set; }
        public RPC_ResourcePriceCopyMode PRI_RPC_Id { get; set; }
        public string PRI_UnitName { get; set; }
        /// <summary>
        /// Nullable, so an absent quantity stays null rather than 0m.
        /// </summary>
        public decimal? PRI_UnitQuantity { get; set; }
        public decimal PRI_PFactorOffTime { get; set; }
        /// <summary>
        /// PRI_NoFuelExtra and PRI_NoCurrencyExtra at the end are separate bools; setting them does
        /// not change these rates.
        /// </summary>
        public decimal PRI_FuelExtraRate { get; set; }
        public decimal PRI_CurrencyExtraRate { get; set; }
        public decimal PRI_TaxRate { get; set; }
        /// <summary>
        /// First of three same-shaped blocks of eight amounts; in each block only UnitPrice and
        /// UnitPriceResource are nullable.
        /// </summary>
        public decimal? PRI_UnitPrice_Pricelist { get; set; }
        public decimal PRI_Price_Pricelist { get; set; }
        public decimal PRI_Tax_Pricelist { get; set; }
        public decimal PRI_Charity_Pricelist { get; set; }
        public decimal PRI_KickBack_Pricelist { get; set; }
        public decimal PRI_Discount_Pricelist { get; set; }
        public decimal? PRI_UnitPriceResource_Pricelist { get; set; }
        public decimal PRI_ResourceValue_Pricelist { get; set; }
        /// <summary>
        /// Same eight members and nullability as the pricelist block.
        /// </summary>
        public decimal? PRI_UnitPrice_Standard { get; set; }
        public decimal PRI_Price_Standard { get; set; }
        public decimal PRI_Tax_Standard { get; set; }
        public decimal PRI_Charity_Standard { get; set; }
        public decimal PRI_KickBack_Standard { get; set; }
        public decimal PRI_Discount_Standard { get; set; }
        public decimal? PRI_UnitPriceResource_Standard { get; set; }
        public decimal PRI_ResourceValue_Standard { get; set; }
        /// <summary>
        /// Again the same eight members as the other two blocks.
        /// </summary>
        public decimal? PRI_UnitPrice_Customer { get; set; }
        public decimal PRI_Price_Customer { get; set; }
        public decimal PRI_Tax_Customer { get; set; }
        public decimal PRI_Charity_Customer { get; set; }
        public decimal PRI_KickBack_Customer { get; set; }
        public decimal PRI_Discount_Customer { get; set; }
        public decimal? PRI_UnitPriceResource_Customer { get; set; }
        public decimal PRI_ResourceValue_Customer { get; set; }
        /// <summary>
        /// A NodaTime LocalDate, a calendar date with no time of day or time zone.
        /// </summary>
        public LocalDate PRI_CurrencyDate { get; set; }
        public bool PRI_NoFuelExtra { get; set; }
        public bool PRI_NoCurrencyExtra { get; set; }
    }
}
