/*
 * Tracks, per property name, session and shipment id, whether a synced change has been confirmed,
 * on top of the usual view-model change notifications. The first HasSyncPendingChanges query for a
 * key stores it as unverified and reports the change as pending. Later queries keep reporting
 * pending while the last sync failed, and mark the key verified once a sync succeeds. Raising a
 * property change drops that property name's entries, so the next query treats it as pending
 * again; ClearSyncChangesForSession drops a session's entries. The read-only queries answer the
 * same way but never add or update entries.
 */
using Cyritia.Main.Common.ViewModel;
using System.Collections.Concurrent;
using System.Linq;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class SyncChangesViewModel : ViewModelBase
{
    /// <summary>
    /// A value of true means verified. Created with concurrency level 2 and initial capacity 31.
    /// </summary>
    private readonly ConcurrentDictionary<(string PropertyName, int SessionId, int SHI_Id), bool> _syncPendingChanges = new(2, 31);

    protected override void OnPropertyChanged(string propertyName, bool noDataChanged)
    {
        base.OnPropertyChanged(propertyName, noDataChanged);

        // Keys returns a snapshot, so entries can be removed inside the loop; every session and
        // shipment id with this property name is dropped.
        foreach (var key in _syncPendingChanges.Keys)
        {
            if (key.PropertyName == propertyName)
            {
                _syncPendingChanges.TryRemove(key, out _);
            }
        }
    }

    public void ClearSyncChangesForSession(int sessionId)
    {
        foreach (var key in _syncPendingChanges.Keys)
        {
            if (key.SessionId == sessionId)
            {
                _syncPendingChanges.TryRemove(key, out _);
            }
        }
    }

    internal bool SyncPendingChangesContainsSessionId(int sessionId)
    {
        return _syncPendingChanges.Keys.Any(x => x.SessionId == sessionId);
    }
    public bool HasSyncPendingChanges(int sessionId, string propertyName, bool lastSyncSuccessful)
    {
        // Without a shipment id, the key uses 0 for SHI_Id.
        return HasSyncPendingChanges(_syncPendingChanges, sessionId, 0, propertyName, lastSyncSuccessful);
    }
    public bool HasSyncPendingChangesReadOnly(int sessionId, string propertyName, bool lastSyncSuccessful)
    {
        return HasSyncPendingChangesReadOnly(_syncPendingChanges, sessionId, 0, propertyName, lastSyncSuccessful);
    }
    public bool HasSyncPendingChanges(int sessionId, int SHI_Id, string propertyName, bool lastSyncSuccessful)
    {
        return HasSyncPendingChanges(_syncPendingChanges, sessionId, SHI_Id, propertyName, lastSyncSuccessful);
    }
    public bool HasSyncPendingChangesReadOnly(int sessionId, int SHI_Id, string propertyName, bool lastSyncSuccessful)
    {
        return HasSyncPendingChangesReadOnly(_syncPendingChanges, sessionId, SHI_Id, propertyName, lastSyncSuccessful);
    }
    public static bool HasSyncPendingChanges(ConcurrentDictionary<(string PropertyName, int SessionId, int SHI_Id), bool> syncIsVerified, int sessionId, int SHI_Id, string propertyName, bool lastSyncSuccessful)
    {
        var key = (propertyName, sessionId, SHI_Id);

        // Example: the first call for ("WSE_Cost", 7, 0) stores false and returns true. A call
        // with lastSyncSuccessful false still returns true. One with true stores true and returns
        // false, as does every later call until the entry is removed.
        if (!syncIsVerified.TryGetValue(key, out var verified))
        {
            syncIsVerified[key] = false;
            return true;
        }

        if (verified)
        {
            return false;
        }

        if (!lastSyncSuccessful)
        {
            return true;
        }

        if (!syncIsVerified[key])
        {
            syncIsVerified[key] = true;
        }

        return false;
    }
    public static bool HasSyncPendingChangesReadOnly(ConcurrentDictionary<(string PropertyName, int SessionId, int SHI_Id), bool> syncIsVerified, int sessionId, int SHI_Id, string propertyName, bool lastSyncSuccessful)
    {
        var key = (propertyName, sessionId, SHI_Id);

        if (!syncIsVerified.TryGetValue(key, out var verified))
        {
            return true;
        }

        if (verified)
        {
            return false;
        }

        if (!lastSyncSuccessful)
        {
            return true;
        }

        return false;
    }

    protected static decimal? NullIfZero(decimal? value)
    {
        // Turns 0 into null; null and any non-zero value, such as 5, come back unchanged.
        if (value != null && value.Value == 0)
        {
            return null;
        }

        return value;
    }


    protected static int? NullIfZero(int? value)
    {
        if (value != null && value.Value == 0)
        {
            return null;
        }

        return value;
    }
}
