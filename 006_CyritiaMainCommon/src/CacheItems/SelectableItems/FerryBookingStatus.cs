/*
 * Wraps a cached ferry booking status, mapping FBT_Id and FBT_Name onto the inherited Id and Name
 * and raising a change notification only when a value differs. FerryBooking.Status resolves its
 * FBO_FBT_Id to an entry of this type.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class FerryBookingStatus : CacheItem<Model.Cache.FerryBookingStatus>
{
    public int FBT_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(FBT_Id));
            }
        }
    }

    public string FBT_Name
    {
        get => Name;
        private set
        {
            // Strings compare by content, so reloading the same name raises nothing.
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(FBT_Name));
            }
        }
    }

    public override System.Collections.Generic.List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, System.Collections.Generic.List<int> parentIds, System.Collections.Generic.List<int> ids)
    {
        // parentIds is ignored; statuses are fetched only by OFF_Id and ids.
        return cacheDataSource.GetFerryBookingStatuses(OFF_Id, ids);
    }

    public override void Load(Model.Cache.FerryBookingStatus model)
    {
        OFF_Id = model.OFF_Id;
        FBT_Id = model.Id;
        FBT_Name = model.Name;
    }
}
