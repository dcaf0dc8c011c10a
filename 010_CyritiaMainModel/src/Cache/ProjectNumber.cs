/*
 * Caches one project number row: CPN_CUS_Id becomes the inherited ParentId and CPN_Name becomes
 * the Name. CPN_CPR_Id goes through Util.CheckForNullInteger, and the other columns are cast
 * directly. Load and the DataRow constructor both forward to LoadAsSearchResult.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class ProjectNumber : CacheItemModelBase
    {
        #region Properties
        public int CPN_CPR_Id { get; set; }
        #endregion

        public ProjectNumber()
        {
        }

        public ProjectNumber(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["CPN_Id"];
            ParentId = (int)dr["CPN_CUS_Id"];
            CPN_CPR_Id = Util.CheckForNullInteger(dr["CPN_CPR_Id"]);

            Name = (string)dr["CPN_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
