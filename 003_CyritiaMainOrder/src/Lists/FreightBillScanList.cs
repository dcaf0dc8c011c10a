/*
 * Observable list of freight bill scans for one delivery, with two private lookups: one finds the
 * scan with the latest FBS_ScanTime, the other tells whether a scan with the same FBS_HUB_Id and
 * FBS_PSY_Id pair is already in the list.
 */
using System.Net.NetworkInformation;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class FreightBillScanList : ListBase<FreightBillScan>
{
    protected bool _preventDataChangedEvents;

    private bool PrevedDataChangedEvents
    {
        get => _preventDataChangedEvents;
        set { _preventDataChangedEvents = value; }
    }

    public FreightBillScanList(ICyritiaLogger cyritiaLogger, IObservableCollectionExFactory observableCollectionExFactory, IGlobalData globalData, Delivery parent)
        : base(globalData, observableCollectionExFactory, cyritiaLogger, parent)
    {
    }

    private FreightBillScan GetLatestScan()
    {
        // Starts from the default DateTime, its minimum value, so any later scan replaces it; the
        // strict greater-than keeps the first of equal times, and an empty list gives null.
        System.DateTime latstTime = new();
        FreightBillScan latestFbs = null;
        foreach (FreightBillScan freightBillScan in Items)
        {
            if (freightBillScan.FBS_ScanTime > latstTime)
            {
                latestFbs = freightBillScan;
                latstTime = freightBillScan.FBS_ScanTime;
            }
        }
        return latestFbs;
    }

    /// <summary>
    /// Compares only the FBS_HUB_Id and FBS_PSY_Id pair, so a scan with a different time but the
    /// same pair still counts as existing.
    /// </summary>
    private bool ScanExist(FreightBillScan freightBillScan)
    {
        foreach (FreightBillScan fbs in Items)
        {
            if (fbs.FBS_HUB_Id == freightBillScan.FBS_HUB_Id && fbs.FBS_PSY_Id == freightBillScan.FBS_PSY_Id)
            {
                return true;
            }
        }
        return false;
    }
}
