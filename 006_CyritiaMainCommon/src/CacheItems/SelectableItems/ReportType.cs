/*
 * Wraps a report type row and exposes its id, name, default flag and order through base members.
 * GetAll and GetSingle both call the server-side GetReportTypes for an OFF_Id, passing 0 to get
 * all types or a specific id to get one. Load then reads one DataRow into the properties.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Inherits from SelectableItem, which works on DataSet and DataRow rather than on a typed
    /// model like the CacheItem classes.
    /// </summary>
    public class ReportType : SelectableItem
    {
        #region Properties (from _model)

        public int RET_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(RET_Id));
                }
            }
        }
        public string RET_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(RET_Name));
                }
            }
        }
        /// <summary>
        /// Backed by the base Default member and set from the RET_Default column.
        /// </summary>
        public bool RET_Default
        {
            get { return Default; }
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(RET_Default));
                }
            }
        }
        public int RET_Order
        {
            get { return Order; }
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged(nameof(RET_Order));
                }
            }
        }

        #endregion // Properties (from _model)

        #region Implementation

        /// <summary>
        /// Passes 0 as the id, where GetSingle passes the requested one.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetReportTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetReportTypes(OFF_Id, id);
        }

        /// <summary>
        /// Direct casts mean a DBNull or wrongly typed value in any of the four columns throws
        /// InvalidCastException, and a missing column makes the row indexer throw. OFF_Id is not
        /// read from the row.
        /// </summary>
        public override void Load(DataRow dr)
        {
            RET_Id = (int)dr["RET_Id"];
            RET_Name = (string)dr["RET_Name"];
            RET_Default = (bool)dr["RET_Default"];
            RET_Order = (int)dr["RET_Order"];
        }

        #endregion //Implementation
    }
}
