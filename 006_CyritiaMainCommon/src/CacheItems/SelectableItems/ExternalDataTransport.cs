/*
 * Wraps one cached external data transport row. Its office, id, name and active flag go into the
 * base Id, Name and Active through the ETP_ properties, each of which raises a change notice only
 * when the value differs. GetAll and GetSingle fetch the office's rows.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached external data transport of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ExternalDataTransport : SelectableItem
    {

        public int ETP_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("ETP_Id"); } } }
        public string ETP_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("ETP_Name"); } } }
        public bool ETP_Active { get { return Active; } private set { if (Active != value) { Active = value; OnPropertyChanged("ETP_Active"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ETP_Id = (int)dr["ETP_Id"];
            // Name and active flag are cast directly rather than checked for null, so a DBNull in
            // either column makes Load throw.
            ETP_Name = (string)dr["ETP_Name"];
            ETP_Active = (bool)dr["ETP_Active"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataTransports(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataTransports(OFF_Id, id);
        }
    }
}
