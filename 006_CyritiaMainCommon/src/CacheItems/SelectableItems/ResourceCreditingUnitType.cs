/*
 * Wraps a resource crediting unit type row that has only an id and a name, both stored in base
 * members. GetAll and GetSingle call the server-side GetResourceCreditingUnitTypes for an OFF_Id,
 * and Load reads the two columns from a DataRow.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ResourceCreditingUnitType : SelectableItem
    {
        #region Holderfrom _model)

        public int RCT_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(RCT_Id));
                }
            }
        }
        public string RCT_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(RCT_Name));
                }
            }
        }

        #endregion // Holderfrom _model)

        #region Implementation

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes null as the id list, where GetSingle passes a list built from one id.
            return cacheDataSource.GetResourceCreditingUnitTypes(OFF_Id, null);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // Util.GetIdListFromId wraps the single id in the list form that this call expects.
            return cacheDataSource.GetResourceCreditingUnitTypes(OFF_Id, Util.GetIdListFromId(id));
        }

        /// <summary>
        /// OFF_Id is left unchanged; a DBNull in RCT_Id or RCT_Name throws InvalidCastException on
        /// the cast.
        /// </summary>
        public override void Load(DataRow dr)
        {
            RCT_Id = (int)dr["RCT_Id"];
            RCT_Name = (string)dr["RCT_Name"];
        }

        #endregion //Implementation
    }
}
