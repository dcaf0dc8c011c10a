/*
 * Maps one chat group row of an office onto the base Id and Name. It fetches chat group rows from
 * the server cache, either all rows of an office or one row by id, and has no parent-key overload.
 * The logger and cache passed to its constructor are kept in protected read-only fields, which
 * only constructors can assign.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached chat group of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ChatGroup : SelectableItem
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly ICache _cache;

        public int CHG_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CHG_Id"); } } }
        public string CHG_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("CHG_Name"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CHG_Id = (int)dr["CHG_Id"];
            // This is a direct string cast, so a DBNull name throws InvalidCastException.
            // CheckDigitCalculation instead reads its name through Util.CheckForNullString.
            CHG_Name = (string)dr["CHG_Name"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetChatGroups(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetChatGroups(OFF_Id, id);
        }

        public ChatGroup(ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }
    }
}
