/*
 * Fills a cache entry with just Id and Name from PRR_Id and PRR_Name; OFF_Id is not read.
 */
namespace Cyritia.Main.Model.Cache
{
	public class PriceRoundingType : CacheItemModelBase
	{
		public PriceRoundingType()
		{
		}

		public PriceRoundingType(System.Data.DataRow dr)
		{
			Load(dr);
		}

		public void LoadAsSearchResult(System.Data.DataRow dr)
		{
			Id = (int)dr["PRR_Id"];
			Name = (string)dr["PRR_Name"];
		}

		public void Load(System.Data.DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
