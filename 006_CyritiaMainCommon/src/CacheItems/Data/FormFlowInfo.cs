/*
 * Holds the ordered list of form user controls for one OFF_Id/FOS_Id pair, plus a lookup by
 * control name over the same items. Load fills both from the cache. It rebuilds them under one
 * lock, so GetControl and ControlsClone never see one of them updated without the other. The live
 * Controls collection is handed out without that lock.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Cyritia.Main.Common.CacheItems.Data;
public class FormFlowInfo
{
    protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
    protected readonly ICache _cache;

    private readonly ObservableCollectionEx<FormUserControl> _controls;
    private readonly Lock _lock = new();
    /// <summary>
    /// Keyed by FOC_ControlName. If two loaded controls share a name, the later one in sorted order
    /// wins here, while both stay in _controls.
    /// </summary>
    private readonly Dictionary<string, FormUserControl> _lookup = new();

    public FormFlowInfo(IObservableCollectionExFactory observableCollectionExFactory, ICache cache)
    {
        _observableCollectionExFactory = observableCollectionExFactory;
        _cache = cache;
        _controls = _observableCollectionExFactory.Create<FormUserControl>();
    }

    public ObservableCollectionEx<FormUserControl> Controls => _controls;

    /// <summary>
    /// Returns null when no control has this name or before Load has run; reads the lookup under
    /// the lock.
    /// </summary>
    public FormUserControl? GetControl(string key)
    {
        using (_lock.EnterScope())
        {
            if (_lookup.TryGetValue(key, out var control))
                return control;
        }

        return null;
    }

    public void Load(int OFF_Id, int FOS_Id)
    {
        List<FormUserControl> userControls = _cache.FormUserControls.GetAll(OFF_Id, FOS_Id);
        // Fetching and sorting run outside the lock, so readers keep seeing the previous contents
        // until the swap below.
        userControls.Sort();

        using (_lock.EnterScope())
        {
            _controls.Clear();
            _lookup.Clear();

            foreach (var item in userControls)
            {
                _controls.Add(item, false);
                _lookup[item.FOC_ControlName] = item;
            }
        }
    }

    public List<FormUserControl> ControlsClone
    {
        get
        {
            using (_lock.EnterScope())
            {
                // Returns a snapshot copy taken under the lock, so callers can enumerate it while
                // Load replaces the contents.
                return _controls.ToList();
            }
        }
    }
}
