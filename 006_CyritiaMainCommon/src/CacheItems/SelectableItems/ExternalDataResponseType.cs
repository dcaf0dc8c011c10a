/*
 * Holds one ExternalDataResponseType row as a selectable id and name. GetAll and GetSingle call
 * GetExternalDataResponseTypes with id 0 or the requested id. Load copies a DataRow's two columns
 * into the base Id and Name.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataResponseType : SelectableItem
    {
        #region Data properties

        public int ERT_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(ERT_Id)); } } }
        public string ERT_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(ERT_Name)); } } }

        #endregion // Data properties

        #region ICache methods

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataResponseTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataResponseTypes(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            ERT_Id = (int)dr["ERT_Id"];
            ERT_Name = (string)dr["ERT_Name"];
            // The row supplies no default or active value, so Load marks every item as non-default
            // and active, whatever the source holds.
            Default = false;
            Active = true;
        }

        #endregion // ICache methods
    }
}
