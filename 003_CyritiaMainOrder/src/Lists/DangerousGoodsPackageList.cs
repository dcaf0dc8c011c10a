using System.Collections.Generic;
using System.Net.NetworkInformation;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

/// <summary>
/// Packages carrying one dangerous goods entry. Every item added to the list is pointed back to
/// that entry.
/// </summary>
public class DangerousGoodsPackageList : ListBase<DangerousGoodsPackage>
{
    protected readonly IDangerousGoodsPackageFactory _dangerousGoodsPackageFactory;
    private readonly DangerousGoods _dgo;

    public DangerousGoodsPackageList(ICyritiaLogger cyritiaLogger, IObservableCollectionExFactory observableCollectionExFactory, IGlobalData globalData,
        IDangerousGoodsPackageFactory dangerousGoodsPackageFactory, Delivery delivery, DangerousGoods dgo)
        : base(globalData, observableCollectionExFactory, cyritiaLogger, delivery)
    {
        _dangerousGoodsPackageFactory = dangerousGoodsPackageFactory;
        _dgo = dgo;
    }

    /// <summary>
    /// Only Add events are handled. Items that are removed or replaced keep the DangerousGoods
    /// reference they had.
    /// </summary>
    protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        base.OnCollectionChanged(e);
        // Assign the DangerousGoods to the new DangerousGroodsPackage (collection cannot change since it is already assigned)
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
        {
            foreach (DangerousGoodsPackage dgp in e.NewItems)
            {
                dgp.DangerousGoods = _dgo;
            }
        }
    }

    /// <summary>
    /// Matches by reference only, and items marked for deletion are included. This is what lets a
    /// deleted entry be revived instead of duplicated.
    /// </summary>
    public DangerousGoodsPackage GetDangerousGoodsPackageFromPackage(Package package)
    {
        foreach (var item in this)
        {
            if (item.Package == package)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Items marked for deletion are ignored. A package with PAC_Id 0 can only match by reference,
    /// so two unsaved packages never match each other.
    /// </summary>
    public bool ContainsPackage(Package pac)
    {
        // Check if the packages exist in the list
        // We test from two angles
        // Exact match through reference equality
        // Y we now also test matching Ids - which will allow
        // us to catch multiple DGO postings during lifespan of this list
        foreach (DangerousGoodsPackage item in this)
        {
            if (!item.Delete)
            {
                if (item.Package == pac)
                {
                    // exact match - before save of the package
                    return true;
                }
                else if (item.Package.PAC_Id > 0 && item.Package.PAC_Id == pac.PAC_Id)
                {
                    // match on Id, will happen after save of posted P23 containing 
                    // the DGO - allows multiple postings
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Packages marked for deletion are skipped. An existing entry is revived by clearing its
    /// Delete flag; abandoned packages only ever get revived, never newly created.
    /// </summary>
    public void CreateDangerousGoodsPackageForPackages(List<Package> packages)
    {
        foreach (Package package in packages)
        {
            if (!package.Delete)
            {
                // Each lookup scans the whole list, so the cost is number of packages times list
                // size.
                DangerousGoodsPackage dgp = GetDangerousGoodsPackageFromPackage(package);
                if (dgp != null)
                {
                    // Set the package to intialized state
                    dgp.Delete = false;
                }
                else
                {
                    // If all packages are checked and the user checks another package it should be expected that packages abandoned
                    // are not selected
                    // Or when the delivery being posted is in customer pickup mode.
                    if (!package.PAC_Abandoned)
                    {
                        // Create if it doesn't exist
                        dgp = _dangerousGoodsPackageFactory.Create(package.Delivery, null);
                        dgp.OFF_Id = package.OFF_Id;
                        dgp.Package = package;
                        dgp.DangerousGoods = _dgo;
                        // Also assigned by OnCollectionChanged. Setting it here makes the item
                        // complete before it is added.
                        Add(dgp, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A copy of the active packages is passed, so the loop does not enumerate the delivery's live
    /// collection.
    /// </summary>
    public void CreateDangerousGoodsPackageForAllPackages()
    {
        List<Package> pacs = [];
        pacs.AddRange(_dgo.Delivery.Packages.ActiveItems);
        // Create the new Dangerous Goods package(s)
        CreateDangerousGoodsPackageForPackages(pacs);
    }

    /// <summary>
    /// True when every active package is covered by an item not marked for deletion. With no active
    /// packages it is also true.
    /// </summary>
    private bool AllPackages
    {
        get
        {
            foreach (Package package in _dgo.Delivery.Packages.ActiveItems)
            {
                if (!ContainsPackage(package))
                    return false;
            }
            return true;
        }
    }

}
