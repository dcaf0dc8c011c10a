/*
 * Wraps a resource crediting status row that has just an id and a name, both stored in base
 * members. GetAll and GetSingle call the server-side GetResourceCreditingStatuses for an OFF_Id,
 * and Load reads the two columns from a DataRow.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ResourceCreditingStatus : SelectableItem
    {
        #region Holderfrom _model)

        public int RCS_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(RCS_Id));
                }
            }
        }
        public string RCS_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(RCS_Name));
                }
            }
        }

        #endregion // Holderfrom _model)

        #region Implementation

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes null as the id list, whereas GetSingle passes a list built from one id.
            return cacheDataSource.GetResourceCreditingStatuses(OFF_Id, null);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // Util.GetIdListFromId turns the single id into the list form that this call takes.
            return cacheDataSource.GetResourceCreditingStatuses(OFF_Id, Util.GetIdListFromId(id));
        }

        /// <summary>
        /// OFF_Id is not read here; a DBNull in either column throws InvalidCastException on the
        /// cast.
        /// </summary>
        public override void Load(DataRow dr)
        {
            RCS_Id = (int)dr["RCS_Id"];
            RCS_Name = (string)dr["RCS_Name"];
        }

        #endregion //Implementation
    }
}
