/*
 * Holds the fields of a group discount for its Save call: the PDI_Id key, linked ids, paired
 * From/To bounds, weight and distance limits, factor, fixed and adjust amounts, and
 * ParentId_Transport. No member has logic. A caller that omits a value gets the language default:
 * int ids read 0, while the decimal? amounts stay null.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceDiscountForGroupSaveParameter
	{
		public int OFF_Id { get; set; }
		public int PDI_Id { get; set; }
		public int PLI_Id { get; set; }
		public int PPT_Id { get; set; }
		public int CUS_Id { get; set; }
		public int CUC_Id { get; set; }
		public int DCT_Id { get; set; }
		public int PST_Id { get; set; }
		public int PVT_Id { get; set; }
		public int PAT_Id { get; set; }
		public int PET_Id { get; set; }
		/// <summary>
		/// PZO_Id_From and PZO_Id_To form one pair of bounds, as do CUS_Id_From and CUS_Id_To
		/// below; this class does not check the order of either pair.
		/// </summary>
		public int PZO_Id_From { get; set; }
		public int PZO_Id_To { get; set; }
		public int CUS_Id_From { get; set; }
		public int CUS_Id_To { get; set; }
		public int PCO_Id { get; set; }
		public int PCC_Id { get; set; }
		public int STY_Id { get; set; }
		public int TAR_Id { get; set; }
		/// <summary>
		/// Nullable, so a missing limit stays null rather than 0; nothing here keeps a minimum at
		/// or below its maximum.
		/// </summary>
		public decimal? PDI_MinimumWeight { get; set; }
		public decimal? PDI_MaximumWeight { get; set; }
		public decimal? PDI_MinimumDistance { get; set; }
		public decimal? PDI_MaximumDistance { get; set; }
		/// <summary>
		/// Null when not set; no length or emptiness check is made here.
		/// </summary>
		public string PDI_Name { get; set; }
		public decimal? PDI_PFactorPrice { get; set; }
		public decimal? PDI_PFactorKickBack { get; set; }
		public decimal? PDI_PFactorDriverExtra { get; set; }
		public decimal? PDI_FixedPrice { get; set; }
		public decimal? PDI_FixedKickBack { get; set; }
		public decimal? PDI_FixedDriverExtra { get; set; }
		public decimal? PDI_AdjustPrice { get; set; }
		public int ParentId_Transport { get; set; }
}
}
