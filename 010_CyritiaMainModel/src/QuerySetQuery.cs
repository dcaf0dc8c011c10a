/*
 * Links a query set to a query by id, read from a DataRow; LoadAsSearchResult fills only the row
 * ids and Load adds both link ids after it.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class QuerySetQuery : ModelBase
    {
        #region Property(s)

        public int QSQ_Id { get; set; }
        public int QSQ_QUS_Id { get; set; }
        public int QSQ_QUE_Id { get; set; }

        #endregion Property(s)

        #region Constructor

        public QuerySetQuery()
        {
        }

        #endregion Constructor

        #region Public Method(s)

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            QSQ_Id = (int)dr["QSQ_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // Direct casts: both link columns must be non-null or the load throws
            // InvalidCastException.
            QSQ_QUS_Id = (int)dr["QSQ_QUS_Id"];
            QSQ_QUE_Id = (int)dr["QSQ_QUE_Id"];
        }

        #endregion Public Method(s)
    }
}
