/*
 * Wraps a cached ferry booking resource entry, exposing its id, its parent id and its FBR_EMP_Id,
 * FBR_VHC_Id and FBR_IncludeOrExclude values as change-notifying properties. Each private setter
 * writes into the inherited Id, ParentId or _model and raises OnPropertyChanged only on a real
 * change. Load copies a fetched model through those setters. GetData, unlike the one in
 * FerryBooking, forwards parentIds, so entries can be fetched by their parent ids as well as their
 * own ids.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class FerryBookingResource : CacheItem<Model.Cache.FerryBookingResource>
{
    public int FBR_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(FBR_Id));
            }
        }
    }

    public int FBR_FBO_Id
    {
        // Backed by the inherited ParentId rather than a _model field, and Load fills it from
        // model.ParentId.
        get => ParentId;
        private set
        {
            if (ParentId != value)
            {
                ParentId = value;
                OnPropertyChanged(nameof(FBR_FBO_Id));
            }
        }
    }

    public int FBR_EMP_Id
    {
        get => _model.FBR_EMP_Id;
        private set
        {
            if (_model.FBR_EMP_Id != value)
            {
                _model.FBR_EMP_Id = value;
                OnPropertyChanged(nameof(FBR_EMP_Id));
            }
        }
    }

    public int FBR_VHC_Id
    {
        get => _model.FBR_VHC_Id;
        private set
        {
            if (_model.FBR_VHC_Id != value)
            {
                _model.FBR_VHC_Id = value;
                OnPropertyChanged(nameof(FBR_VHC_Id));
            }
        }
    }

    public bool FBR_IncludeOrExclude
    {
        get => _model.FBR_IncludeOrExclude;
        private set
        {
            // Only a true-to-false or false-to-true flip raises the notification.
            if (_model.FBR_IncludeOrExclude != value)
            {
                _model.FBR_IncludeOrExclude = value;
                OnPropertyChanged(nameof(FBR_IncludeOrExclude));
            }
        }
    }

    public override System.Collections.Generic.List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, System.Collections.Generic.List<int> parentIds, System.Collections.Generic.List<int> ids)
    {
        // OFF_Id, parentIds and ids are all passed to the data source.
        return cacheDataSource.GetFerryBookingResources(OFF_Id, parentIds, ids);
    }

    public override void Load(Model.Cache.FerryBookingResource model)
    {
        OFF_Id = model.OFF_Id;
        FBR_Id = model.Id;
        FBR_FBO_Id = model.ParentId;
        FBR_EMP_Id = model.FBR_EMP_Id;
        FBR_VHC_Id = model.FBR_VHC_Id;
        FBR_IncludeOrExclude = model.FBR_IncludeOrExclude;
    }
}
