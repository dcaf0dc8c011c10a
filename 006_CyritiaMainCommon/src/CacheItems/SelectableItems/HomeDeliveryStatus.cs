/*
 * Wraps one cached home delivery status as an id and a name. GetData fetches statuses for an
 * OFF_Id and a list of ids, and Load copies Id and Name from the model through private setters
 * that notify only on change.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>Status hjemmelevering.</summary>
    public class HomeDeliveryStatus : CacheItem<Model.Cache.HomeDeliveryStatus>
    {
        public int HDS_Id
        {
            get => Id;

            #region private set
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("HDS_Id");
                }
            }
            #endregion
        }

        public string HDS_Name
        {
            get => Name;

            #region private set
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("HDS_Name");
                }
            }
            #endregion
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // Statuses come from GetHomeDeliveryStatuss, filtered by OFF_Id and ids.
            return cacheDataSource.GetHomeDeliveryStatuss(OFF_Id, ids);
        }

        /// <inheritdoc />
        public override void Load(Model.Cache.HomeDeliveryStatus model)
        {
            // Id is set before Name, so its notification, if any, is raised first.
            HDS_Id = model.Id;
            HDS_Name = model.Name;
        }
    }
}
