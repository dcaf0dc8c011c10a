/*
 * Holds one ExternalDataConverterFileType row as a selectable id and name, read from DataSet rows.
 * GetAll and GetSingle call the same data-source method, passing id 0 or the requested id. Load
 * copies one DataRow into the base Id and Name.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataConverterFileType : SelectableItem
    {
        #region Data properties

        public int ECF_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(ECF_Id)); } } }
        public string ECF_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(ECF_Name)); } } }

        #endregion // Data properties

        #region ICache methods

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataConverterFileTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataConverterFileTypes(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            // Both columns are unboxed with direct casts, so a DBNull in either throws
            // InvalidCastException.
            ECF_Id = (int)dr["ECF_Id"];
            ECF_Name = (string)dr["ECF_Name"];
        }

        #endregion // ICache methods
    }
}
