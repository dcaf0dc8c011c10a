/*
 * Caches one message group with a name, an order, and active and default flags. GetData fetches
 * the records through the server cache interface, and Load copies one model into the item.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class MessageGroup : CacheItem<Model.Cache.MessageGroup>
    {
        #region Properties

        /// <summary>
        /// Each wrapper maps onto a base field and raises its notification only when the value
        /// changes.
        /// </summary>
        public int MEG_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(MEG_Id)); } } }
        public string MEG_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(MEG_Name)); } } }
        public int MEG_Order { get => Order; private set { if (Order != value) { Order = value; OnPropertyChanged(nameof(MEG_Order)); } } }

        public bool MEG_Active { get => Active; private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(MEG_Active)); } } }

        #endregion

        #region Methods

        #region CRUD

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetMessageGroups(OFF_Id, ids);
        }

        public override void Load(Model.Cache.MessageGroup model)
        {
            OFF_Id = model.OFF_Id;
            MEG_Id = model.Id;
            MEG_Name = model.Name;
            MEG_Order = model.Order;
            MEG_Active = model.IsActive;
            // Default is assigned on the base item directly rather than through a wrapper in this
            // class.
            Default = model.IsDefault;
        }

        #endregion

        #endregion
    }
}
