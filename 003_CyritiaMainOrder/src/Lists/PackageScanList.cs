/*
 * Holds the scans of a delivery, with the delivery as parent, and answers which scan is the most
 * recent and whether a scan with the same hub and PSY ids is already present.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists
{
  public class PackageScanList :
  ListBase<PackageScan>
  {
    protected bool _preventDataChangedEvents;
    public PackageScanList(
      ICyritiaLogger cyritiaLogger,
      IObservableCollectionExFactory observableCollectionExFactory,
      IGlobalData globalData,
      Delivery delivery) : base(globalData, observableCollectionExFactory, cyritiaLogger, delivery)
    {
    }

    public bool PrevedDataChangedEvents
    {
      get { return _preventDataChangedEvents; }
      set { _preventDataChangedEvents = value; }
    }

    public PackageScan GetLatestScan()
    {
      // Starts at DateTime.MinValue and keeps only strictly later times, so on a tie the earlier
      // entry wins, and an empty list yields null.
      DateTime lastScanTime = new DateTime();

      PackageScan latest = null;
      foreach (PackageScan scan in Items)
      {
        if (scan.PSC_ScanTime > lastScanTime)
        {
          latest = scan;
          lastScanTime = scan.PSC_ScanTime;
        }
      }

      return latest;
    }

    public bool ScanExist(PackageScan packageScan)
    {
      // Checks every entry, including ones flagged Delete.
      foreach (PackageScan itm in Items)
      {
        if (itm.PSC_HUB_Id == packageScan.PSC_HUB_Id && itm.PSC_PSY_Id == packageScan.PSC_PSY_Id)
          return true;
      }

      return false;
    }
  }
}
