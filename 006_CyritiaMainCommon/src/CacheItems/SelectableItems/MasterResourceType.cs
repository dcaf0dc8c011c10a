/*
 * Caches one master resource type with just an id and a name, fetched by GetData and copied in by
 * Load through setters that notify only on a change.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class MasterResourceType : CacheItem<Model.Cache.MasterResourceType>
    {
        #region Properties

        public int MRT_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(MRT_Id)); } } }
        public string MRT_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(MRT_Name)); } } }

        #endregion

        #region Methods

        #region CRUD

        /// <summary>
        /// parentIds is not used; only OFF_Id and ids are forwarded.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetMasterResourceTypes(OFF_Id, ids);
        }

        public override void Load(Model.Cache.MasterResourceType model)
        {
            // OFF_Id is copied too, although this class has no wrapper property for it.
            OFF_Id = model.OFF_Id;
            MRT_Id = model.Id;
            MRT_Name = model.Name;
        }

        #endregion

        #endregion
    }
}
