/*
 * Maps one chat group member row of an office onto the base Id and ParentId, where the parent is
 * the chat group. It fetches member rows from the server cache through a call that takes a parent
 * filter and an id filter rather than plain ints.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached chat group member of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ChatGroupMember : SelectableItem
    {

        public int CGM_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CGM_Id"); } } }
        public int CGM_CHG_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("CGM_CHG_Id"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CGM_Id = (int)dr["CGM_Id"];
            CGM_CHG_Id = (int)dr["CGM_CHG_Id"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes null for both the parent filter and the id filter, where the integer-based
            // calls in other items pass 0.
            return cacheDataSource.GetChatGroupMembers(OFF_Id, null, null);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The group id from parentKey goes through Util.GetIdListFromId to fit the
            // parent-filter slot, and the id slot stays null. GetSingle mirrors this with the
            // slots swapped.
            return cacheDataSource.GetChatGroupMembers(OFF_Id, Util.GetIdListFromId(Util.GetIdFromKey(parentKey)), null);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetChatGroupMembers(OFF_Id, null, Util.GetIdListFromId(id));
        }
    }
}
