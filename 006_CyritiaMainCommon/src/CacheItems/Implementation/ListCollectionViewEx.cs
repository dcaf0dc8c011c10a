using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    /// <summary>
    /// For given dataset for given officeId, 
    /// Containts all items from cache which are active and belongs to office
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ListCollectionViewEx<T> : ListCollectionViewSafe<T>
    {
        /// <summary>
        /// Set from outside after construction; the constructor leaves it null.
        /// </summary>
        public ISelectedId FilteredList { get; set; }
        public int? OFF_Id { get; }
        public Model.RefreshDataMessage.DataTypes CacheType { get; }

        /// <summary>
        /// OFF_Id may be null, and it is kept as given together with the cache type. This view only
        /// records both values, and the filtering is left to the base view.
        /// </summary>
        public ListCollectionViewEx(IObservableCollectionExFactory observableCollectionExFactory, ObservableCollectionEx<T> list, int? OFF_Id, Model.RefreshDataMessage.DataTypes cacheType)
            : base(observableCollectionExFactory, list)
        {
            this.OFF_Id = OFF_Id;
            this.CacheType = cacheType;
        }
    }
}
