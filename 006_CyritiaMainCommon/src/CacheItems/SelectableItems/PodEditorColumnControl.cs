/*
 * Holds one pod editor column control of an office as an id and a name. Load reads them from a row
 * that GetAll (id 0, all rows) or GetSingle (the given id) fetches from the server cache, and the
 * setters notify only on change.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached pod editor column control of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class PodEditorColumnControl : SelectableItem
    {

        public int PCT_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PCT_Id"); } } }
        public string PCT_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("PCT_Name"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PCT_Id = (int)dr["PCT_Id"];
            // Only the name is null-checked through the helper; OFF_Id and PCT_Id are direct casts
            // and throw on DBNull.
            PCT_Name = Util.CheckForNullString(dr["PCT_Name"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPodEditorColumnControls(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPodEditorColumnControls(OFF_Id, id);
        }
    }
}
