/*
 * Reads a price list service type row into a cache entry. PLT_PLI_Id is stored as the inherited
 * ParentId, the trash price and missed price factor as required decimals, and the internet
 * availability as a bool?.
 */
namespace Cyritia.Main.Model.Cache
{
	public class PriceListServiceType : CacheItemModelBase
	{
		public int PLT_PST_Id { get; set; }
		public int PLT_PZC_Id { get; set; }
		public decimal PLT_TrashPrice { get; set; }
		public decimal PLT_MissedPriceFactor { get; set; }
		/// <summary>
		/// This bool? can hold true, false or no value.
		/// </summary>
		public bool? PLT_AvailableOnInternet { get; set; }

		public PriceListServiceType()
		{
		}

		public PriceListServiceType(System.Data.DataRow dr)
		{
			Load(dr);
		}

		public void LoadAsSearchResult(System.Data.DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			Id = (int)dr["PLT_Id"];
			// This is a direct cast, so a row without a PLT_PLI_Id value throws instead of getting
			// a parent.
			ParentId = (int)dr["PLT_PLI_Id"];
			PLT_PST_Id = (int)dr["PLT_PST_Id"];
			PLT_PZC_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PLT_PZC_Id"]);
			PLT_TrashPrice = (decimal)dr["PLT_TrashPrice"];
			PLT_MissedPriceFactor = (decimal)dr["PLT_MissedPriceFactor"];
			PLT_AvailableOnInternet = Cyritia.Main.Utility.Util.CheckForNullableBool(dr["PLT_AvailableOnInternet"]);
			IsActive = (bool)dr["PLT_Active"];
		}

		public void Load(System.Data.DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
