/*
 * Wraps one cached routing attribute of an office as a V2 cache item. Only the id lives in the
 * base Id; all other columns are stored on the _model instance held by the base class, so the
 * properties act as views over that model. GetData fetches the office's result containers, and
 * Load copies one model's values onto this item's own model through the notifying setters.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Routing attribute entry for one office, backed by the cached routing attribute model, which its column
/// properties read and write through.
/// </summary>
public class RoutingAttribute : CacheItem<Model.Cache.RoutingAttribute>
{
    /// <summary>
    /// The id is the one column kept in the base Id rather than on _model, so code that reads Id
    /// sees the same value.
    /// </summary>
    public int RAT_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("RAT_Id");
            }
        }
    }

    /// <summary>
    /// Reads and writes go straight to _model, so a change made through this property is visible to
    /// anything else holding that model instance, and the reverse.
    /// </summary>
    public Int32 RAT_PST_Id
    {
        get => _model.RAT_PST_Id;
        private set
        {
            if (_model.RAT_PST_Id != value)
            {
                _model.RAT_PST_Id = value;
                OnPropertyChanged("RAT_PST_Id");
            }
        }
    }

    public Int32 RAT_PVT_Id
    {
        get => _model.RAT_PVT_Id;
        private set
        {
            if (_model.RAT_PVT_Id != value)
            {
                _model.RAT_PVT_Id = value;
                OnPropertyChanged("RAT_PVT_Id");
            }
        }
    }

    public Int32 RAT_VHC_Id
    {
        get => _model.RAT_VHC_Id;
        private set
        {
            if (_model.RAT_VHC_Id != value)
            {
                _model.RAT_VHC_Id = value;
                OnPropertyChanged("RAT_VHC_Id");
            }
        }
    }

    public Int32 RAT_EMP_Id
    {
        get => _model.RAT_EMP_Id;
        private set
        {
            if (_model.RAT_EMP_Id != value)
            {
                _model.RAT_EMP_Id = value;
                OnPropertyChanged("RAT_EMP_Id");
            }
        }
    }

    public Int32 RAT_VHT_Id
    {
        get => _model.RAT_VHT_Id;
        private set
        {
            if (_model.RAT_VHT_Id != value)
            {
                _model.RAT_VHT_Id = value;
                OnPropertyChanged("RAT_VHT_Id");
            }
        }
    }

    public Int32 RAT_COU_Id
    {
        get => _model.RAT_COU_Id;
        private set
        {
            if (_model.RAT_COU_Id != value)
            {
                _model.RAT_COU_Id = value;
                OnPropertyChanged("RAT_COU_Id");
            }
        }
    }

    public Int32 RAT_DEO_Id
    {
        get => _model.RAT_DEO_Id;
        private set
        {
            if (_model.RAT_DEO_Id != value)
            {
                _model.RAT_DEO_Id = value;
                OnPropertyChanged("RAT_DEO_Id");
            }
        }
    }

    /// <summary>
    /// Strings compare by value here, so setting an equal string held in a different instance
    /// raises no PropertyChanged.
    /// </summary>
    public string RAT_Key
    {
        get => _model.RAT_Key;
        private set
        {
            if (_model.RAT_Key != value)
            {
                _model.RAT_Key = value;
                OnPropertyChanged("RAT_Key");
            }
        }
    }

    public string RAT_Value
    {
        get => _model.RAT_Value;
        private set
        {
            if (_model.RAT_Value != value)
            {
                _model.RAT_Value = value;
                OnPropertyChanged("RAT_Value");
            }
        }
    }

    /// <summary>
    /// Fetches the cached routing attribute rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // parentIds is not passed on; only the office and the ids reach the cache call.
        return cacheDataSource.GetRoutingAttributes(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.RoutingAttribute model)
    {
        // Assigns in column order; each assignment raises PropertyChanged only for values that
        // differ from what _model already holds, so loading the same model twice notifies nothing
        // the second time.
        OFF_Id = model.OFF_Id;
        RAT_Id = model.Id;
        RAT_PST_Id = model.RAT_PST_Id;
        RAT_PVT_Id = model.RAT_PVT_Id;
        RAT_VHC_Id = model.RAT_VHC_Id;
        RAT_EMP_Id = model.RAT_EMP_Id;
        RAT_VHT_Id = model.RAT_VHT_Id;
        RAT_COU_Id = model.RAT_COU_Id;
        RAT_DEO_Id = model.RAT_DEO_Id;
        RAT_Key = model.RAT_Key;
        RAT_Value = model.RAT_Value;
    }
}
