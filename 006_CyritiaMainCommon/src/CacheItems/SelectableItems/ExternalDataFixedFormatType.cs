/*
 * Holds one ExternalDataFixedFormatType row as a selectable id and name. GetAll and GetSingle
 * query the same data-source method with id 0 or the requested id. Load copies one DataRow into
 * the base Id and Name.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataFixedFormatType : SelectableItem
    {
        #region Data properties

        public int EIT_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(EIT_Id)); } } }
        public string EIT_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(EIT_Name)); } } }

        #endregion // Data properties

        #region ICache methods

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataFixedFormatTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataFixedFormatTypes(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            EIT_Id = (int)dr["EIT_Id"];
            // The name is read with ToString(), so a DBNull name does not throw. A DBNull EIT_Id
            // above would fail its int cast.
            EIT_Name = dr["EIT_Name"].ToString();
        }

        #endregion // ICache methods
    }
}
