/*
 * Holds one ExternalDataTextField row as a selectable id and name. GetAll and GetSingle call
 * GetExternalDataTextFields with id 0 or the requested id. Load copies a DataRow's two columns
 * into the base Id and Name.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataTextField : SelectableItem
    {
        #region Data properties

        public int ETF_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(ETF_Id)); } } }
        public string ETF_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(ETF_Name)); } } }

        #endregion // Data properties

        #region ICache methods

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataTextFields(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataTextFields(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            // Both columns are unboxed with direct casts, so a DBNull id or name throws
            // InvalidCastException.
            ETF_Id = (int)dr["ETF_Id"];
            ETF_Name = (string)dr["ETF_Name"];
        }

        #endregion // ICache methods
    }
}
