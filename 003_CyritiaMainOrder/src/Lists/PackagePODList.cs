/*
 * Holds the per-package entries of one POD; the delivery is the ListBase parent, and every added
 * entry is pointed at the POD. CreatePackagePODForPackages and CreatePackagePODForAllPackages give
 * each live package an entry, reviving a soft-deleted entry instead of adding a duplicate, and
 * AllPackages checks that coverage.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using Package = Cyritia.Main.Order.Data.Package;

namespace Cyritia.Main.Order.Lists
{
  public class PackagePODList :
  ListBase<PackagePOD>
  {
    protected readonly IPackagePODFactory _packagePODFactory;

    private readonly POD _pod;

    public PackagePODList(
      ICyritiaLogger cyritiaLogger,
      IObservableCollectionExFactory observableCollectionExFactory,
      IGlobalData globalData,
      IPackagePODFactory packagePODFactory,
      Delivery delivery,
      POD pod) : base(globalData, observableCollectionExFactory, cyritiaLogger, delivery)
    {
      _packagePODFactory = packagePODFactory;
      _pod = pod;
    }

    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
      base.OnCollectionChanged(e);

      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          foreach (PackagePOD itm in e.NewItems)
          {
            // Runs after the base handling, which has already attached the entry to the delivery.
            itm.POD = _pod;
          }
          break;
      }
    }

    /// <summary>
    /// Returns the first entry for this package instance, whether deleted or not, or null.
    /// </summary>
    public PackagePOD GetPackagePODFromPackage(Package package)
    {
      foreach (PackagePOD packagePOD in this)
      {
        if (packagePOD.Package == package)
          return packagePOD;
      }

      return null;
    }

    public bool ContainsPackage(Package pac)
    {
      foreach (PackagePOD packagePOD in this)
      {
        if (packagePOD.Package == pac && !packagePOD.Delete)
          return true;
      }

      return false;
    }

    public bool ContainsMatchingPackage(Package pac)
    {
      foreach (PackagePOD packagePOD in this)
      {
        // Compares through Package.Matches with the given package's OFF_Id and PAC_Id, not by
        // instance; deleted entries do not count.
        if (packagePOD.Package.Matches(pac.OFF_Id, pac.PAC_Id) && !packagePOD.Delete)
          return true;
      }

      return false;
    }

    public void CreatePackagePODForPackages(List<Package> packages)
    {
      foreach (Package package in packages)
      {
        // A deleted package gets nothing; an existing entry is undeleted, and a new one is created
        // only when none exists and the package is not abandoned.
        if (package.Delete)
          continue;

        PackagePOD packagePOD = GetPackagePODFromPackage(package);
        if (packagePOD != null)
        {
          packagePOD.Delete = false;
        }
        else if (!package.PAC_Abandoned)
        {
            packagePOD = _packagePODFactory.Create(package.Delivery, (PackageProofOfDelivery)null);
          packagePOD.OFF_Id = package.OFF_Id;
          packagePOD.Package = package;
          packagePOD.POD = _pod;
          Add(packagePOD, false);
        }
      }
    }

    public void CreatePackagePODForAllPackages()
    {
      List<Package> all = new List<Package>();
      all.AddRange(_pod.Delivery.Packages.ActiveItems);
      CreatePackagePODForPackages(all);
    }

    /// <summary>
    /// True when every active package of the POD's delivery has a non-deleted entry, and also true
    /// when there are no active packages.
    /// </summary>
    public bool AllPackages
    {
      get
      {
        foreach (Package package in _pod.Delivery.Packages.ActiveItems)
        {
          if (!ContainsPackage(package))
            return false;
        }

        return true;
      }
    }
  }
}
