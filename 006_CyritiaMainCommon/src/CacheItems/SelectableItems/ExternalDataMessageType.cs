/*
 * Holds one ExternalDataMessageType row as a selectable id and name. GetAll and GetSingle call
 * GetExternalDataMessageTypes with id 0 or the requested id. Load copies a DataRow's two columns
 * into the base Id and Name.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataMessageType : SelectableItem
    {
        #region Data properties

        public int EMT_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(EMT_Id)); } } }
        public string EMT_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(EMT_Name)); } } }

        #endregion // Data properties

        #region ICache methods

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataMessageTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataMessageTypes(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            EMT_Id = (int)dr["EMT_Id"];
            EMT_Name = (string)dr["EMT_Name"];
            // The row supplies no default or active value, so Load marks every item as non-default
            // and active, whatever the source holds.
            Default = false;
            Active = true;
        }

        #endregion // ICache methods
    }
}
