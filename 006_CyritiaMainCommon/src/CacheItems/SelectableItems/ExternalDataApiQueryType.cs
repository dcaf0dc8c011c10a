/*
 * Wraps a cached Model.Cache.ExternalDataApiQueryType as a bindable item that holds only an id and
 * a name. GetData fetches records from the cache data source by office id and ids. Load copies one
 * model's Id and Name into the base class.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataApiQueryType : CacheItem<Model.Cache.ExternalDataApiQueryType>
    {
        #region Data properties

        /// <summary>
        /// Each alias setter raises its notification under its own name, and only when the value
        /// differs.
        /// </summary>
        public int EDA_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(EDA_Id)); } } }
        public string EDA_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(EDA_Name)); } } }

        #endregion // Data properties

        #region ICache methods

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetExternalDataApiQueryTypes(OFF_Id, ids);
        }

        public override void Load(Model.Cache.ExternalDataApiQueryType model)
        {
            EDA_Id = model.Id;
            EDA_Name = model.Name;
        }

        #endregion // ICache methods
    }
}
