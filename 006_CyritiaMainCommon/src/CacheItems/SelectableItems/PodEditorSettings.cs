/*
 * Holds one pod editor setting of an office as an id and a name, loaded by Load from a row that
 * GetAll or GetSingle fetches through GetPodEditorSettings. Property setters raise
 * OnPropertyChanged only when the value changes. Building an instance needs an ICache, which the
 * constructor keeps in a readonly field.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached pod editor settings of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class PodEditorSettings : SelectableItem
    {
        protected readonly ICache _cache;

        public int PSE_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PSE_Id"); } } }
        public string PSE_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("PSE_Name"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PSE_Id = (int)dr["PSE_Id"];
            PSE_Name = Util.CheckForNullString(dr["PSE_Name"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Id 0 fetches every setting of the office, so GetSingle called with 0 gets the same
            // result set.
            return cacheDataSource.GetPodEditorSettings(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPodEditorSettings(OFF_Id, id);
        }

        public PodEditorSettings(ICache cache)
        {
            _cache = cache;
        }
    }
}
