/*
 * Minimal cached item holding only an id and a name, both on base members. Load fills them from a
 * Model.Cache.FileStorageType, and GetData fetches records through GetFileStorageTypes by OFF_Id
 * and ids.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Container = Microsoft.Extensions.DependencyInjection.ServiceCollection;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class FileStorageType : CacheItem<Model.Cache.FileStorageType>
    {
        public int FTT_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FTT_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged();
                }
            }
        }
        public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetFileStorageTypes(OFF_Id, ids);
        }

        /// <summary>
        /// Copies only the id and name. OFF_Id is not assigned here, so it keeps whatever value the
        /// item already had.
        /// </summary>
        public override void Load(Model.Cache.FileStorageType model)
        {
            FTT_Id = model.Id;
            FTT_Name = model.Name;
        }
    }
}
