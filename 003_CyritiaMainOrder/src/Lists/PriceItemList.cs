/*
 * Holds the price items of a delivery and keeps the delivery in step with them. An added item is
 * linked to the delivery and marks its service time as changed. On removal, when the delivery's
 * settings apply actions, CreateOrRemoveAutomaticCostPriceItem is called for each removed item's
 * crediting unit; the price, data and service time flags are then set and the crediting unit lists
 * refreshed. Adding an item with a nonzero PIT_PCC_Id, or removing one with PIT_Id 0, also updates
 * the invoice and shipment crediting status.
 */
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;
using System;
using System.Collections.Specialized;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using PriceItem = Cyritia.Main.Order.Data.PriceItem;

namespace Cyritia.Main.Order.Lists
{
  public class PriceItemList
  : ListBase<PriceItem>
  {
    private readonly Delivery _delivery;
    public PriceItemList(
      ICyritiaLogger cyritiaLogger,
      IObservableCollectionExFactory observableCollectionExFactory,
      IGlobalData globalData,
      Delivery del, 
      bool setPriceDataChangedOnCollectionChanged = false)
      : base(globalData, observableCollectionExFactory, cyritiaLogger, del, null, setPriceDataChangedOnCollectionChanged)
    {
      _delivery = del;
    }

    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
      base.OnCollectionChanged(e);

      bool createOrRemoveSCTAutomatedPriceItems = false;

      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          foreach (PriceItem itm in e.NewItems)
          {
            itm.Delivery = _delivery;
            
            if (itm.PIT_PCC_Id != 0)
              createOrRemoveSCTAutomatedPriceItems = true;
          }

          _delivery.ServiceTimeDataChanged = true;
          break;
        case NotifyCollectionChangedAction.Remove:
          if (_delivery != null && _delivery.Settings.ApplyActions)
          {
            foreach (PriceItem itm in e.OldItems)
            {
              itm.Delivery.CreateOrRemoveAutomaticCostPriceItem(itm.ResourceCreditingUnit, 0, true);

              if (itm.PIT_Id == 0)
                createOrRemoveSCTAutomatedPriceItems = true;
            }
          }

          _delivery.PriceDataChanged = true;
          _delivery.DataChanged = true;
          _delivery.ServiceTimeDataChanged = true;
          _delivery.RefreshResourceCreditingUnitsLists();
          break;        
      }

      if (createOrRemoveSCTAutomatedPriceItems && _delivery != null)
      {
        _delivery.UpdateInvoiceStatus();
        _delivery.UpdateShipmentsCreditingStatus();
      }
    }

    /// <summary>
    /// Compares the text form of tmpGuid by exact ordinal string match, so the argument must use
    /// the same format and letter case; returns null when nothing matches.
    /// </summary>
    public PriceItem GetByGuid(string Guid)
    {
      for (int i = 0; i < Items.Count; i++)
      {
        if (Items[i].tmpGuid.ToString() == Guid)
        {
          return Items[i];
        }
      }

      return null;
    }

    public override void ClearEvents()
    {
      base.ClearEvents();
    }

    public void DeletePriceItem(PriceItem item, bool deleteSubItems)
    {
      if (item.ResourceCreditingUnit != null)
      {
        item.Delivery.CreateOrRemoveAutomaticCostPriceItem(item.ResourceCreditingUnit, 0, true);
      }
      // An item with PIT_Id 0 is removed from the list; any other item is only flagged Delete and
      // stays in the list.
      if (item.PIT_Id == 0)
      {
        Delete(item);
        return;
      }

      item.Delete = true;
    }

    public void RemoveSubItems(PriceItem item)
    {
      var list = new System.Collections.Generic.List<PriceItem>();
      // Collects the direct sub-items, linked either by MainPriceItemGuid or by a nonzero
      // PIT_PIT_Id equal to this item's PIT_Id, and skips locked ones; the copy is taken because
      // each deletion changes ActiveItems.
      list.AddRange(ActiveItems.Where(p => (p.MainPriceItemGuid == item.tmpGuid
        || (p.PIT_PIT_Id != 0 && p.PIT_PIT_Id == item.PIT_Id)) && !p.IsLockedForEdit).ToList());      

      foreach (var s in list)
      {
        DeletePriceItem(s, false);
      }
    }

  }
}
