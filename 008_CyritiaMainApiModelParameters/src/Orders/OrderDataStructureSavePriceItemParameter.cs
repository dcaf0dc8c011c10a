/*
 * Holds OFF_Id, the PIT_ fields of one record and a trailing EDT_Id in one mutable object. The
 * fields include integer keys, eight numbered extra-id strings and other text, nullable decimal
 * quantities, prices and factors, a NodaTime LocalDate and many flags. Every value is set on its
 * own, so nothing here ties a ManualEdit flag to the value it names or checks any range.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSavePriceItemParameter
    {
        public int OFF_Id { get; set; }
        public int PIT_Id { get; set; }
        /// <summary>
        /// PIT_PIT_Id and PIT_PIT_Id_Combination are integer keys separate from PIT_Id; each
        /// defaults to 0 when unset.
        /// </summary>
        public int PIT_PIT_Id { get; set; }
        public int PIT_PIT_Id_Combination { get; set; }
        public int PIT_DEL_Id { get; set; }
        public int PIT_SHI_Id { get; set; }
        public int PIT_PCC_Id { get; set; }
        public int PIT_PCC_Id_MainItem { get; set; }
        public int PIT_PIY_Id { get; set; }
        public int PIT_PRG_Id { get; set; }
        public int PIT_TAX_Id { get; set; }
        public int PIT_RPC_Id { get; set; }
        public int PIT_ACR_Id { get; set; }
        public int PIT_USR_Id { get; set; }
        public int PIT_RPS_Id { get; set; }
        public int PIT_MAS_Id { get; set; }
        public int PIT_PCU_Id_Unit1 { get; set; }
        public int PIT_PCU_Id_Unit2 { get; set; }
        public int PIT_RCU_Id { get; set; }
        public int PIT_DIS_Id { get; set; }
        public int PIT_DEO_Id { get; set; }
        public int PIT_DCO_Id { get; set; }
        public int PIT_TCG_Id { get; set; }
        public int PIT_CUR_Id { get; set; }
        public int PIT_PRO_Id { get; set; }
        public string PIT_Descr { get; set; }
        /// <summary>
        /// Eight numbered free-text slots, PIT_ExtraId1 to PIT_ExtraId8, each null unless set.
        /// </summary>
        public string PIT_ExtraId1 { get; set; }
        public string PIT_ExtraId2 { get; set; }
        public string PIT_ExtraId3 { get; set; }
        public string PIT_ExtraId4 { get; set; }
        public string PIT_ExtraId5 { get; set; }
        public string PIT_ExtraId6 { get; set; }
        public string PIT_ExtraId7 { get; set; }
        public string PIT_ExtraId8 { get; set; }
        public string PIT_ContractorInvoiceNo { get; set; }
        public string PIT_ExternalId { get; set; }
        /// <summary>
        /// A string rather than a Guid, so its format is not checked here.
        /// </summary>
        public string PIT_ExternalGuid { get; set; }
        /// <summary>
        /// Quantities, prices, factors and amounts are nullable decimals, so null can mark a value
        /// as not given, apart from 0.
        /// </summary>
        public decimal? PIT_Quantity { get; set; }
        public decimal? PIT_Unit1Quantity { get; set; }
        public decimal? PIT_Unit2Quantity { get; set; }
        public decimal? PIT_UnitPrice { get; set; }
        public decimal? PIT_UnitPriceResource { get; set; }
        public decimal? PIT_FixedPrice { get; set; }
        public decimal? PIT_FixedPriceResource { get; set; }
        /// <summary>
        /// Each factor and its matching amount are separate fields; nothing here computes one from
        /// the other.
        /// </summary>
        public decimal? PIT_DiscountFactor { get; set; }
        public decimal? PIT_DiscountAmount { get; set; }
        public decimal? PIT_KickBackFactor { get; set; }
        public decimal? PIT_KickBackAmount { get; set; }
        public decimal? PIT_ContractorExpectedCost { get; set; }
        /// <summary>
        /// A NodaTime LocalDate holds a calendar date with no time of day or time zone; it is
        /// nullable, so it can be left out.
        /// </summary>
        public LocalDate? PIT_ContractorInvoiceDate { get; set; }
        /// <summary>
        /// From here on, the flags are plain bools, so each reads false unless set, and none can be
        /// left unspecified.
        /// </summary>
        public bool PIT_NoFuelExtra { get; set; }
        public bool PIT_NoFuelExtraResource { get; set; }
        public bool PIT_NoCurrencyExtra { get; set; }
        public bool PIT_ConstructionService { get; set; }
        public bool PIT_NotResourceConstructionService { get; set; }
        public bool PIT_Invoice { get; set; }
        public bool PIT_Credit { get; set; }
        /// <summary>
        /// Each ManualEdit flag is set on its own; setting one changes neither its paired value nor
        /// any other flag.
        /// </summary>
        public bool PIT_ManualEditUnitPrice { get; set; }
        public bool PIT_ManualEditUnitPriceResource { get; set; }
        public bool PIT_ManualEditFixedPrice { get; set; }
        public bool PIT_ManualEditFixedPriceResource { get; set; }
        public bool PIT_ManualEditQuantity { get; set; }
        public bool PIT_ManualEditUnit1Quantity { get; set; }
        public bool PIT_ManualEditDiscountFactor { get; set; }
        public bool PIT_ManualEditDiscountAmount { get; set; }
        public bool PIT_ManualEditKickBackFactor { get; set; }
        public bool PIT_ManualEditKickBackAmount { get; set; }
        public bool PIT_ManualEditUnit2Quantity { get; set; }
        public bool PIT_ManualEditContractorExpectedCost { get; set; }
        public bool PIT_ManualEditCurrency { get; set; }
        public bool PIT_ManualEdit { get; set; }
        public bool PIT_ContractorInvoiceDone { get; set; }
        public bool PIT_Automatic { get; set; }
        /// <summary>
        /// Sits outside the PIT_ prefix and defaults to 0 when unset.
        /// </summary>
        public int EDT_Id { get; set; }
    }
}
