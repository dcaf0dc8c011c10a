/*
 * Fills a consignment-category model from a data row; LoadAsSearchResult reads id and name, and
 * Load also reads the description.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PodTypeConsignmentCategory : ModelBase
    {
        public int PTC_Id { get; set; }
        public String PTC_Name { get; set; }
        public String PTC_Descr { get; set; }
    
        public PodTypeConsignmentCategory()
        {
            PTC_Name = String.Empty;
            PTC_Descr = String.Empty;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PTC_Id = (int)dr["PTC_Id"];
            PTC_Name = (string)dr["PTC_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // A direct string cast throws InvalidCastException if the column holds DBNull.
            PTC_Descr = (string)dr["PTC_Descr"];
        }
    }
}
