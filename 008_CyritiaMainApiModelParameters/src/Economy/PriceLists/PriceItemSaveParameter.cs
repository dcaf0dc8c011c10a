/*
 * Holds the PCC_ fields of a price item for its Save call: the PCC_Id key, linked ids, text
 * fields, price bounds, a default quantity, many on/off flags and two service-time values, plus
 * ParentId_Transport. No member has logic. When a caller omits a value, the language default
 * applies: ints read 0, bools false, and strings and nullable numbers null.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceItemSaveParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		/// <summary>
		/// Linked ids from PCC_PLI_Id through PCC_CUR_Id are plain ints, so an unset link reads as
		/// 0, never null.
		/// </summary>
		public int PCC_PLI_Id { get; set; }
		public int PCC_PCO_Id { get; set; }
		public int PCC_PIY_Id { get; set; }
		public int PCC_PRG_Id { get; set; }
		public int PCC_PCP_Id { get; set; }
		public int PCC_RPC_Id { get; set; }
		public int PCC_STY_Id { get; set; }
		public int PCC_PWD_Id { get; set; }
		public int PCC_WCA_Id { get; set; }
		public int PCC_PZC_Id { get; set; }
		public int PCC_TAX_Id { get; set; }
		public int PCC_PAE_Id { get; set; }
		public int PCC_RPS_Id { get; set; }
		public int PCC_CUR_Id { get; set; }
		public string PCC_Code { get; set; }
		public string PCC_Name { get; set; }
		public string PCC_Descr { get; set; }
		/// <summary>
		/// Both stay null when not given; this class does not check that they form a valid range.
		/// </summary>
		public string PCC_ForceZipFrom { get; set; }
		public string PCC_ForceZipTo { get; set; }
		/// <summary>
		/// Nullable, so an absent bound or quantity is null rather than 0; nothing here keeps the
		/// minimum at or below the maximum.
		/// </summary>
		public decimal? PCC_MinimumPrice { get; set; }
		public decimal? PCC_MaximumPrice { get; set; }
		public decimal? PCC_DefaultQuantity { get; set; }
		/// <summary>
		/// Every flag from here to PCC_AutomaticCost is a plain bool and reads false when omitted.
		/// </summary>
		public bool PCC_UseTotalDistance { get; set; }
		public bool PCC_UseTotalTime { get; set; }
		public bool PCC_AcceptFailure { get; set; }
		public bool PCC_NoFuelExtra { get; set; }
		public bool PCC_NoFuelExtraResource { get; set; }
		public bool PCC_NoFuelExtraOnResourceCopy { get; set; }
		public bool PCC_NoCurrencyExtra { get; set; }
		public bool PCC_NoCurrencyExtraOnResourceCopy { get; set; }
		public bool PCC_ConstructionServiceItem { get; set; }
		public bool PCC_NotResourceConstructionService { get; set; }
		public bool PCC_ExemptFromDiscount { get; set; }
		public bool PCC_ExemptFromDiscountResource { get; set; }
		public bool PCC_ResourceMandatory { get; set; }
		/// <summary>
		/// These price-choice flags are independent bools; nothing in this class stops several of
		/// them being true together.
		/// </summary>
		public bool PCC_UseBestPrice { get; set; }
		public bool PCC_UseWorstPrice { get; set; }
		public bool PCC_UseStepPrice { get; set; }
		public bool PCC_UseMainPrice { get; set; }
		public bool PCC_UseMainPriceQuantity { get; set; }
		public bool PCC_ForceMaterialSite { get; set; }
		public bool PCC_IndividualPresentation { get; set; }
		public bool PCC_IndividualPresentationOnSupplierBill { get; set; }
		public bool PCC_Invoice { get; set; }
		public bool PCC_Credit { get; set; }
		public bool PCC_AvailInternet { get; set; }
		public bool PCC_AvailableInMobileDevice { get; set; }
		public bool PCC_TollFee { get; set; }
		public bool PCC_AutomaticCost { get; set; }
		/// <summary>
		/// Nullable ints, so null means no value was given, which differs from an explicit 0.
		/// </summary>
		public int? PCC_ServiceTimeFirstStopSeconds { get; set; }
		public int? PCC_ServiceTimeAdditionalStopSeconds { get; set; }
		public int ParentId_Transport { get; set; }
}
}
