/*
 * Fills a cache entry from a DataRow with Id, Name, a description and the inherited IsDefault and
 * IsActive flags, all read by direct casts that throw on DBNull.
 */
namespace Cyritia.Main.Model.Cache
{
	public class PriceItemSetting : CacheItemModelBase
	{
		public string PIS_Descr { get; set; }

		public PriceItemSetting()
		{
		}

		public PriceItemSetting(System.Data.DataRow dr)
		{
			Load(dr);
		}

		public void LoadAsSearchResult(System.Data.DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			Id = (int)dr["PIS_Id"];
			Name = (string)dr["PIS_Name"];
			PIS_Descr = (string)dr["PIS_Descr"];
			IsDefault = (bool)dr["PIS_Default"];
			IsActive = (bool)dr["PIS_Active"];
		}

		public void Load(System.Data.DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
