/*
 * Holds one record joining an RDO_ROU_Id to an RDO_DEO_Id and loads it from a DataRow.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class RouteDeliveryOption : ModelBase
    {
        #region Variables
        public int RDO_Id { get; set; }
        public int RDO_ROU_Id { get; set; }
        public int RDO_DEO_Id { get; set; }
        #endregion

        #region Constructor
        public RouteDeliveryOption()
        {
            
        }
        #endregion
        
        
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        /// <summary>
        /// Every id is a direct cast, so each column must exist and hold a non-null int;
        /// LoadAsSearchResult supplies only OFF_Id.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            RDO_Id = (int)dr["RDO_Id"];
            RDO_ROU_Id = (int)dr["RDO_ROU_Id"];
            RDO_DEO_Id = (int)dr["RDO_DEO_Id"];
        }
    }
}
