/*
 * Caches one query set row with three optional linked ids, a name, a notify string and an active
 * flag. The DataRow constructor calls Load, which forwards to LoadAsSearchResult.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class QuerySet : CacheItemModelBase
    {
        #region Properties
        public int QUS_NOT_Id { get; set; }
        public int QUS_REP_Id_FreightBill { get; set; }
        public int QUS_REP_Id_PackageLabel { get; set; }
        /// <summary>
        /// Cast directly from the column, so DBNull throws, while an empty string loads and is
        /// stored as is.
        /// </summary>
        public string QUS_NotifyEmailOnComplete { get; set; }
        #endregion

        #region Constructors
        public QuerySet()
        {
        }

        public QuerySet(DataRow dr)
        {
            Load(dr);
        }
        #endregion

        #region Methods
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["QUS_Id"];
            // The three ids use Util.CheckForNullInteger, so a DBNull in them is left to that
            // helper rather than failing a cast. The name, notify string and active flag still
            // need values.
            QUS_NOT_Id = Util.CheckForNullInteger(dr["QUS_NOT_Id"]);
            QUS_REP_Id_FreightBill = Util.CheckForNullInteger(dr["QUS_REP_Id_FreightBill"]);
            QUS_REP_Id_PackageLabel = Util.CheckForNullInteger(dr["QUS_REP_Id_PackageLabel"]);
            Name = (string)dr["QUS_Name"];
            QUS_NotifyEmailOnComplete = (string)dr["QUS_NotifyEmailOnComplete"];
            IsActive = (bool)dr["QUS_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
        #endregion
    }
}
