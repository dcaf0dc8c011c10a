/*
 * Keeps the add-service entries of one delivery as an observable list and asks that delivery to
 * refresh its resource crediting unit lists after every collection change. It also finds a single
 * entry by its OFF_Id and PAS_PAT_Id pair.
 */
using System.Net.NetworkInformation;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Utility;
using Delivery = Cyritia.Main.Order.Data.Delivery;

namespace Cyritia.Main.Order.Lists;

public class AddServiceList : ListBase<AddService>
{
    private readonly Delivery _delivery;
    public AddServiceList(ICyritiaLogger cyritiaLogger, IObservableCollectionExFactory observableCollectionExFactory, IGlobalData globalData, Delivery delivery)
        : base(globalData, observableCollectionExFactory, cyritiaLogger, delivery)
    {
        _delivery = delivery;
    }
    protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        base.OnCollectionChanged(e);
        // No change action is filtered out, so adds, removes, replaces and resets all trigger this
        // refresh.
        _delivery.RefreshResourceCreditingUnitsLists();
    }

    /// <summary>
    /// Scans Items in order and returns the first entry whose OFF_Id and PAS_PAT_Id both match, so
    /// with duplicates the earliest one wins; returns null when nothing matches or the list is
    /// empty.
    /// </summary>
    public AddService GetByPat(int OFF_Id, int PAT_Id)
    {
        for (int i = 0; i < Items.Count; i++)
        {
            if (Items[i].OFF_Id == OFF_Id && Items[i].PAS_PAT_Id == PAT_Id)
                return Items[i];
        }
        return null;
    }
}
