/*
 * Holds one cached row's values and fills them from a DataRow; Load reads the search-result
 * columns first, then the detail columns.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class MessageType : CacheItemModelBase 
    {

        #region Application Code

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MessageType()
        {
            // These defaults keep MET_Name non-null and the record active, and neither load method
            // changes MET_Active.
            MET_Name = string.Empty;
            MET_Active = true;
            MES_REP_Id = 0;
            MET_RET_Id = 0;            
        }

        #endregion

        #region Db Mockup Code

        public int MET_Id { get; set; }
        public int MES_Id { get; set; }
        public string MET_Name { get; set; }
        public bool MET_FreightBill { get; set; }
        public bool MET_PackageLabel { get; set; }
        public int MET_RET_Id { get; set; }
        public int MES_REP_Id { get; set; }
        
        #endregion


        public bool MET_Active { get; set; }

        public void LoadAsSearchResult(DataRow dr)
        {
            // Each direct cast throws if its column is missing or holds DBNull, so the row needs
            // non-null OFF_Id, MET_Id and MET_Name.
            OFF_Id = (int)dr["OFF_Id"];
            MET_Id = (int)dr["MET_Id"];
            MET_Name = (string)dr["MET_Name"];
        }

        public void Load(DataRow dr)
        {
            // Because the search loader runs first, a full load needs every search column as well.
            LoadAsSearchResult(dr);
            MET_RET_Id = (int)dr["MET_RET_Id"];
            MET_FreightBill = (bool)dr["MET_FreightBill"];
            MET_PackageLabel = (bool)dr["MET_PackageLabel"];
        }

        public int SortOrder { get; set; }        

    }
}
