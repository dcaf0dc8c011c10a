/*
 * Fills a cache entry with only OFF_Id, Id and Name, read from OFF_Id, PRD_Id and PRD_Name by
 * direct casts that throw on DBNull.
 */
namespace Cyritia.Main.Model.Cache
{
	public class PriceDimension : CacheItemModelBase
	{
		public PriceDimension()
		{
		}

		public PriceDimension(System.Data.DataRow dr)
		{
			Load(dr);
		}

		public void LoadAsSearchResult(System.Data.DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			Id = (int)dr["PRD_Id"];
			Name = (string)dr["PRD_Name"];
		}

		public void Load(System.Data.DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
