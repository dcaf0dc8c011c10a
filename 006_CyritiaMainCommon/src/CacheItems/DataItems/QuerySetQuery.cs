/*
 * Cached data item for one row linking a query set to a query; it is filled from a DataRow and
 * fetched through the server cache's GetQuerySetQueries.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class QuerySetQuery : DataItem
    {

        #region Properties

        /// <summary>
        /// Backing value for QSQ_QUE_Id; the row id and the parent id live in the base Id and
        /// ParentId.
        /// </summary>
        private int _QSQ_QUE_Id;

        public int QSQ_Id
        {
            get { return Id; }
            // The setters are private and raise a change notification only when the value actually
            // differs, so reloading an unchanged row raises nothing.
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("QSQ_Id");
                }
            }
        }

        public int QSQ_QUS_Id
        {
            get { return ParentId; }
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged("QSQ_QUS_Id");
                }
            }
        }

        public int QSQ_QUE_Id
        {
            get { return _QSQ_QUE_Id; }
            private set
            {
                if (_QSQ_QUE_Id != value)
                {
                    _QSQ_QUE_Id = value;
                    OnPropertyChanged("QSQ_QUE_Id");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each column must hold an int; a DBNull or any other type makes the cast throw.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            QSQ_Id = (int)dr["QSQ_Id"];
            QSQ_QUS_Id = (int)dr["QSQ_QUS_Id"];
            QSQ_QUE_Id = (int)dr["QSQ_QUE_Id"];
        }

        public override DataSet GetAll(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes 0 for both the parent and the id arguments.
            return cacheDataSource.GetQuerySetQueries(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The query-set id is parsed from the parent key and passed as the parent filter, with
            // 0 for the id.
            int QSQ_QUS_Id = Util.GetIdFromKey(parentKey);
            return cacheDataSource.GetQuerySetQueries(OFF_Id, QSQ_QUS_Id, 0);
        }

        public override DataSet GetSingle(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // Passes 0 for the parent and the requested id as the third argument.
            return cacheDataSource.GetQuerySetQueries(OFF_Id, 0, id);
        }

        #endregion

    }
}
