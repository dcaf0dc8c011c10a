/*
 * Represents a notification type on the DataSet-based item model rather than the typed-model one.
 * GetAll and GetSingle query the server cache for the whole list or for one id. Load then reads
 * id, name, internet availability and default flag from a DataRow into properties that raise
 * change notifications only on real changes.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class NotificationType : SelectableItem
    {
        #region Id Properties
        public int NOT_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("NOT_Id"); } } }
        #endregion

        #region General Properties
        public string NOT_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("NOT_Name"); } } }
        public bool NOT_Default { get { return Default; } private set { if (Default != value) { Default = value; OnPropertyChanged("NOT_Default"); } } }
        /// <summary>
        /// Stored in this class's own field, unlike the other properties, which wrap base members.
        /// </summary>
        private bool _NOT_AvailInternet;
        public bool NOT_AvailInternet { get { return _NOT_AvailInternet; } private set { if (_NOT_AvailInternet != value) { _NOT_AvailInternet = value; OnPropertyChanged("NOT_AvailInternet"); } } }
        #endregion

        /// <summary>
        /// Passes 0 as the id for the full list, and GetSingle passes a real id to the same cache
        /// call.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
            { return cacheDataSource.GetNotificationTypes(OFF_Id, 0); }
        /// <summary>
        /// Types are not looked up by parent key, so this overload returns null and callers must
        /// expect that.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
            { return null; }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
            { return cacheDataSource.GetNotificationTypes(OFF_Id, id); }

        /// <summary>
        /// The direct casts throw if a column is missing or holds DBNull, so the row must carry all
        /// four columns with values of these types.
        /// </summary>
        public override void Load(DataRow dr)
        {
            NOT_Id = (int)dr["NOT_Id"];
            NOT_Name = (string)dr["NOT_Name"];
            NOT_AvailInternet = (bool)dr["NOT_AvailInternet"];
            NOT_Default = (bool)dr["NOT_Default"];
        }
    }
}
