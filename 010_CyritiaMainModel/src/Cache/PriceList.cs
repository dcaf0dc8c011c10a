/*
 * Loads a price list row into a cache entry. The tax and currency ids are required, and the
 * parent, WCA, REG and PZC ids go through Util.CheckForNullInteger. The start and end dates become
 * NodaTime.LocalDate? values through Util.CheckForNullableLocalDate. Load and the DataRow
 * constructor both end in LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache
{
	public class PriceList : CacheItemModelBase
	{
		public int PLI_TAX_Id { get; set; }
		public int PLI_CUR_Id { get; set; }
		/// <summary>
		/// The parent link is kept in this property; the inherited ParentId is not set by this
		/// loader.
		/// </summary>
		public int PLI_PLI_Id_Parent { get; set; }
		public int PLI_WCA_Id { get; set; }
		public int PLI_REG_Id { get; set; }
		public int PLI_PZC_Id { get; set; }
		public bool PLI_ResourcePriceList { get; set; }
		public bool PLI_Private { get; set; }
		public string PLI_InternetName { get; set; }
		/// <summary>
		/// Either date can be null independently of the other.
		/// </summary>
		public NodaTime.LocalDate? PLI_StartDate { get; set; }
		public NodaTime.LocalDate? PLI_EndDate { get; set; }
		public bool PLI_AvailInternet { get; set; }
		public bool PLI_UseCheapestPriceCollection { get; set; }

		public PriceList()
		{
		}

		public PriceList(System.Data.DataRow dr)
		{
			Load(dr);
		}

		/// <summary>
		/// Every column must exist in the row, and the directly cast ones must be non-null with
		/// exactly matching types.
		/// </summary>
		public void LoadAsSearchResult(System.Data.DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			Id = (int)dr["PLI_Id"];
			PLI_TAX_Id = (int)dr["PLI_TAX_Id"];
			PLI_CUR_Id = (int)dr["PLI_CUR_Id"];
			PLI_PLI_Id_Parent = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PLI_PLI_Id_Parent"]);
			PLI_WCA_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PLI_WCA_Id"]);
			PLI_REG_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PLI_REG_Id"]);
			PLI_PZC_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PLI_PZC_Id"]);
			Order = (int)dr["PLI_Order"];
			PLI_ResourcePriceList = (bool)dr["PLI_ResourcePriceList"];
			PLI_Private = (bool)dr["PLI_Private"];
			Name = (string)dr["PLI_Name"];
			PLI_InternetName = (string)dr["PLI_InternetName"];
			PLI_StartDate = Cyritia.Main.Utility.Util.CheckForNullableLocalDate(dr["PLI_StartDate"]);
			PLI_EndDate = Cyritia.Main.Utility.Util.CheckForNullableLocalDate(dr["PLI_EndDate"]);
			PLI_AvailInternet = (bool)dr["PLI_AvailInternet"];
			PLI_UseCheapestPriceCollection = (bool)dr["PLI_UseCheapestPriceCollection"];
			IsActive = (bool)dr["PLI_Active"];
		}

		public void Load(System.Data.DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
