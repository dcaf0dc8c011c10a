/*
 * Holds a set of questions read from a DataRow, with a name, a notify-email text, two REP ids, a
 * NOT id, a sort order and a list of QuerySetQuery links. Neither load fills SortOrder or
 * QuerySetQueries, so the list stays as the constructor made it: empty and non-null.
 */
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class QuerySet : ModelBase
    {
        #region Property(s)

        public int QUS_Id { get; set; }
        public int QUS_NOT_Id { get; set; }
        public int QUS_REP_Id_FreightBill { get; set; }
        public int QUS_REP_Id_PackageLabel { get; set; }
        public string QUS_Name { get; set; }
        public string QUS_NotifyEmailOnComplete { get; set; }
        /// <summary>
        /// Backed by the base-class IsActive, with no storage of its own.
        /// </summary>
        public bool QUS_Active { get { return IsActive; } set { IsActive = value; } }
        public int SortOrder { get; set; }
        public List<QuerySetQuery> QuerySetQueries { get; set; }

        #endregion Property(s)

        #region Constructor

        public QuerySet()
        {
            QuerySetQueries = new List<QuerySetQuery>();
            QUS_Name = string.Empty;
            QUS_NotifyEmailOnComplete = string.Empty;
            QUS_Active = true;
        }

        #endregion Constructor

        #region Public Method(s)

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            QUS_Id = (int)dr["QUS_Id"];
            // ToString turns a DBNull name into an empty string, while the id and active casts
            // throw on DBNull.
            QUS_Name = dr["QUS_Name"].ToString();
            QUS_Active = (bool)dr["QUS_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            QUS_NOT_Id = Util.CheckForNullInteger(dr["QUS_NOT_Id"]);
            QUS_REP_Id_FreightBill = Util.CheckForNullInteger(dr["QUS_REP_Id_FreightBill"]);
            QUS_REP_Id_PackageLabel = Util.CheckForNullInteger(dr["QUS_REP_Id_PackageLabel"]);
            QUS_NotifyEmailOnComplete = dr["QUS_NotifyEmailOnComplete"].ToString();
        }

        #endregion Public Method(s)
    }
}
