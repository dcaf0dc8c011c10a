/*
 * Holds one loose item type in the cache. GetData asks the server cache interface for an OFF_Id's
 * records, limited by ids, and Load copies one model record into the item.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class LooseItemType : CacheItem<Model.Cache.LooseItemType>
    {
        #region Properties

        /// <summary>
        /// Setters change a value only when it differs and then raise a notification under the
        /// wrapper's name. Id, Order, Name and Active sit on the base item; LIT_Changed sits on the
        /// wrapped model.
        /// </summary>
        public int LIT_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(LIT_Id)); } } }
        public int LIT_Order { get => Order; private set { if (Order != value) { Order = value; OnPropertyChanged(nameof(LIT_Order)); } } }
        public string LIT_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(LIT_Name)); } } }

        public bool LIT_Active { get => Active; private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(LIT_Active)); } } }
        public DateTime LIT_Changed { get => _model.LIT_Changed; private set { if (_model.LIT_Changed != value) { _model.LIT_Changed = value; OnPropertyChanged(nameof(LIT_Changed)); } } }

        #endregion

        #region Methods

        #region CRUD

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetLooseItemTypes(OFF_Id, ids);
        }

        public override void Load(Model.Cache.LooseItemType model)
        {
            OFF_Id = model.OFF_Id;
            LIT_Id = model.Id;
            LIT_Order = model.Order;
            LIT_Name = model.Name;
            // The model's IsActive maps onto the base Active flag.
            LIT_Active = model.IsActive;
            LIT_Changed = model.LIT_Changed;
        }

        #endregion

        #endregion
    }
}
