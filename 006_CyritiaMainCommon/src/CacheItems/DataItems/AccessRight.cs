/*
 * Holds one user's access level for one access object, filled from a DataRow. The access object is
 * stored as an int in the base Id and the user id in the base ParentId, while the access level has
 * its own field. Rows are fetched only per parent, through the cache source's user access objects
 * for that parent.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class AccessRight : DataItem
    {
        private ACL_AccessLevel _ACL_Id;

        public new AOB_AccessObject AOB_Id { get { return (AOB_AccessObject)Id; } private set { if (Id != (int)value) { Id = (int)value; OnPropertyChanged("AOB_Id"); } } }

        public new int USR_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("USR_Id"); } } }

        public ACL_AccessLevel ACL_Id { get { return _ACL_Id; } private set { if (_ACL_Id != value) { _ACL_Id = value; OnPropertyChanged("ACL_Id"); } } }

        public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return null;
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return null;
        }

        /// <summary>
        /// Turns the parent key into an integer with Util.IntegerOrZero and asks the cache source
        /// for that parent's user access objects in the given office.
        /// </summary>
        public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetUserAccessObjectsForParent(OFF_Id, Util.IntegerOrZero(parentKey));
        }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            USR_Id = (int)dr["USR_Id"];
            AOB_Id = (AOB_AccessObject)(int)dr["AOB_Id"];
            ACL_Id = (ACL_AccessLevel)(int)dr["ACL_Id"];
        }

        /// <summary>
        /// Built from USR_Id and the numeric access object, which are read back from ParentId and
        /// Id after Load.
        /// </summary>
        public override string Key { get { return Util.GetKeyFromId(USR_Id, (int)AOB_Id); } }
    }
}
