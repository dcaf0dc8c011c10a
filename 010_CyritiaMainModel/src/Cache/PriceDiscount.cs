/*
 * Loads a discount rule from a DataRow into a cache entry. Required ids, Order and Name come
 * through direct casts, and the optional ids come through Util.CheckForNullInteger. The weight,
 * distance, factor, fixed and adjust amounts go through Util.CheckForNullableDecimal into decimal?
 * properties. The DataRow constructor and Load both end in LoadAsSearchResult. No active flag is
 * read, so IsActive keeps whatever value the base class starts with.
 */
namespace Cyritia.Main.Model.Cache
{
	public class PriceDiscount : CacheItemModelBase
	{
		public int PDI_PLI_Id { get; set; }
		public int PDI_PPT_Id { get; set; }
		public int PDI_PCO_Id { get; set; }
		public int PDI_PCC_Id { get; set; }
		public int PDI_CUS_Id { get; set; }
		public int PDI_CUC_Id { get; set; }
		public int PDI_DCT_Id { get; set; }
		public int PDI_PST_Id { get; set; }
		public int PDI_PVT_Id { get; set; }
		public int PDI_STY_Id { get; set; }
		public int PDI_PAT_Id { get; set; }
		public int PDI_PET_Id { get; set; }
		public int PDI_PZO_Id_From { get; set; }
		public int PDI_PZO_Id_To { get; set; }
		public int PDI_CUS_Id_From { get; set; }
		public int PDI_CUS_Id_To { get; set; }
		public int PDI_TAR_Id { get; set; }
		/// <summary>
		/// The minimum and maximum weight and distance are separate nullable values, so either
		/// bound of a range can be missing independently of the other.
		/// </summary>
		public decimal? PDI_MinimumWeight { get; set; }
		public decimal? PDI_MaximumWeight { get; set; }
		public decimal? PDI_MinimumDistance { get; set; }
		public decimal? PDI_MaximumDistance { get; set; }
		/// <summary>
		/// Factor and fixed variants are stored for price, kick-back and driver extra; this class
		/// only holds them and computes nothing from them.
		/// </summary>
		public decimal? PDI_PFactorPrice { get; set; }
		public decimal? PDI_PFactorKickBack { get; set; }
		public decimal? PDI_PFactorDriverExtra { get; set; }
		public decimal? PDI_FixedPrice { get; set; }
		public decimal? PDI_FixedKickBack { get; set; }
		public decimal? PDI_FixedDriverExtra { get; set; }
		public decimal? PDI_AdjustPrice { get; set; }

		/// <summary>
		/// Leaves all ids at 0 and all decimal? values null.
		/// </summary>
		public PriceDiscount()
		{
		}

		public PriceDiscount(System.Data.DataRow dr)
		{
			Load(dr);
		}

		/// <summary>
		/// A missing column name throws ArgumentException from the DataRow indexer, and a throw
		/// partway through leaves the earlier properties already set.
		/// </summary>
		public void LoadAsSearchResult(System.Data.DataRow dr)
		{
			// OFF_Id, Id, PDI_PLI_Id and PDI_PPT_Id are unboxed directly, so they must be non-null
			// integers in the row.
			OFF_Id = (int)dr["OFF_Id"];
			Id = (int)dr["PDI_Id"];
			PDI_PLI_Id = (int)dr["PDI_PLI_Id"];
			PDI_PPT_Id = (int)dr["PDI_PPT_Id"];
			// From here on the ids go through the helper, so they do not throw on DBNull; the
			// From/To pairs are read the same way as the single ids.
			PDI_PCO_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_PCO_Id"]);
			PDI_PCC_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_PCC_Id"]);
			PDI_CUS_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_CUS_Id"]);
			PDI_CUC_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_CUC_Id"]);
			PDI_DCT_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_DCT_Id"]);
			PDI_PST_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_PST_Id"]);
			PDI_PVT_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_PVT_Id"]);
			PDI_STY_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_STY_Id"]);
			PDI_PAT_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_PAT_Id"]);
			PDI_PET_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_PET_Id"]);
			PDI_PZO_Id_From = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_PZO_Id_From"]);
			PDI_PZO_Id_To = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_PZO_Id_To"]);
			PDI_CUS_Id_From = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_CUS_Id_From"]);
			PDI_CUS_Id_To = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_CUS_Id_To"]);
			PDI_TAR_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PDI_TAR_Id"]);
			// Order and Name are inherited members, and both casts require non-null values.
			Order = (int)dr["PDI_Order"];
			Name = (string)dr["PDI_Name"];
			PDI_MinimumWeight = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_MinimumWeight"]);
			PDI_MaximumWeight = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_MaximumWeight"]);
			PDI_MinimumDistance = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_MinimumDistance"]);
			PDI_MaximumDistance = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_MaximumDistance"]);
			PDI_PFactorPrice = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_PFactorPrice"]);
			PDI_PFactorKickBack = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_PFactorKickBack"]);
			PDI_PFactorDriverExtra = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_PFactorDriverExtra"]);
			PDI_FixedPrice = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_FixedPrice"]);
			PDI_FixedKickBack = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_FixedKickBack"]);
			PDI_FixedDriverExtra = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_FixedDriverExtra"]);
			PDI_AdjustPrice = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PDI_AdjustPrice"]);
		}

		/// <summary>
		/// Matches LoadAsSearchResult so that both entry points fill the same members.
		/// </summary>
		public void Load(System.Data.DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
