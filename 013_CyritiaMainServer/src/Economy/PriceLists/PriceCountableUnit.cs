/*
 * Reads and writes countable price units through named database routines inherited from
 * DatabaseAccess. Every call passes OFF_Id first, followed by name/value pairs. Save returns the
 * scalar from k2_pcu_save converted to an int, and CheckDelete turns a scalar into a yes/no
 * answer. The remaining methods return the DataSet, or the bool from ExecuteNonQuery, unchanged.
 * No state is kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class PriceCountableUnit(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
	{
		#region Member-methods

		public DataSet GetSingle(int OFF_Id, int PCU_Id)
		{
			return ExecuteDataSet("k2_pcu_get_single", "OFF_Id", OFF_Id, "PCU_Id", PCU_Id);
		}

		/// <summary>
		/// PCU_Id and PCU_PRD_Id go through NullIfZeroOrEmpty, while PCU_PRR_Id, the name and the
		/// decimals are sent as given. PCU_DefaultQuantity may be null. The scalar from k2_pcu_save
		/// is converted by Util.CheckForNullInteger and returned.
		/// </summary>
		public int Save(int OFF_Id,
						int PCU_Id, 
						int PCU_PRD_Id,
						int PCU_PRR_Id,
						string PCU_Name, 
						decimal PCU_DimensionFactor,
						decimal PCU_LowestUnit,
                        decimal? PCU_DefaultQuantity
                        )
		{
			return (Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_pcu_save",
                "OFF_Id", OFF_Id, 
                "PCU_Id", NullIfZeroOrEmpty(PCU_Id),
                "PCU_PRD_Id", NullIfZeroOrEmpty(PCU_PRD_Id),
                "PCU_PRR_Id", PCU_PRR_Id,
                "PCU_Name", PCU_Name,
                "PCU_DimensionFactor", PCU_DimensionFactor,
                "PCU_LowestUnit", PCU_LowestUnit,
                "PCU_DefaultQuantity", PCU_DefaultQuantity)));     
        }

        /// <summary>
        /// Returns true only when the converted scalar from k2_pcu_check_delete equals 0. Any other
        /// value gives false.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PCU_Id)
		{
			return (Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_pcu_check_delete", "OFF_Id", OFF_Id, "PCU_Id", PCU_Id)) == 0);
		}

		public bool Delete(int OFF_Id, int PCU_Id)
		{
			return ExecuteNonQuery("k2_pcu_delete", "OFF_Id", OFF_Id, "PCU_Id", PCU_Id);
		}

		public bool SetActive(int OFF_Id, int PCU_Id, bool PCU_Active)
		{
			return ExecuteNonQuery("k2_pcu_set_active", "OFF_Id", OFF_Id, "PCU_Id", PCU_Id, "PCU_Active", PCU_Active);
		}


		/// <summary>
		/// ActiveOnly is forwarded unchanged to k2_pcu_get_all alongside OFF_Id.
		/// </summary>
		public DataSet GetAll(int OFF_Id, bool ActiveOnly)
		{
			return ExecuteDataSet("k2_pcu_get_all", "OFF_Id", OFF_Id, "ActiveOnly", ActiveOnly);
		}

        public DataSet GetAllSingle(int OFF_Id, int PCU_Id)
        {
            return ExecuteDataSet("k2_pcu_get_all_single", "OFF_Id", OFF_Id, "PCU_Id", PCU_Id);
        }


        public DataSet GetPriceDimensions(int OFF_Id)
        {
            return ExecuteDataSet("k2_pcu_get_price_dimensions", "OFF_Id", OFF_Id);
        }

        #endregion
    }
}
