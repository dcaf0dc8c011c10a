/*
 * Holds just an id, a name and an active flag from a report object row; the constructor and Load
 * both end in LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class ReportObject : CacheItemModelBase
    {
        public ReportObject()
        {

        }
        public ReportObject(DataRow dr)
        {
            this.Load(dr);
        }
        /// <summary>
        /// Sets no OFF_Id, so that inherited value keeps whatever the base class starts with.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.Id = (int)dr["ROB_Id"];
            this.Name = (string)dr["ROB_Name"];
            this.IsActive = (bool)dr["ROB_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
