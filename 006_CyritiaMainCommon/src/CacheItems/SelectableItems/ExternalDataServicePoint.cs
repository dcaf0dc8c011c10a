/*
 * Holds one ExternalDataServicePoint row as a selectable id and name. GetAll and GetSingle call
 * GetExternalDataServicePoint with id 0 or the requested id. Load copies a DataRow's two columns
 * into the base Id and Name.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataServicePoint : SelectableItem
    {
        #region Data properties

        public int EDS_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(EDS_Id)); } } }
        public string EDS_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(EDS_Name)); } } }

        #endregion // Data properties

        #region ICache methods

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataServicePoint(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataServicePoint(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            // Both columns are unboxed with direct casts, so a DBNull id or name throws
            // InvalidCastException.
            EDS_Id = (int)dr["EDS_Id"];
            EDS_Name = (string)dr["EDS_Name"];
        }

        #endregion // ICache methods
    }
}
