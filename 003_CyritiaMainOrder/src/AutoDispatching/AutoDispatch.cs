/*
 * Turns a delivery's start and end addresses into candidate route plans and rebuilds the
 * delivery's shipments along the chosen one. GetRoutePlans fetches pickup, linehaul, delivery and
 * direct routes and filters them by route group and delivery options. It chains them breadth-first
 * up to the office's depth, times each plan against route capacities and sorts the result. The
 * multi-argument PerformAutoDispatch decides whether to dispatch, then either collapses the
 * delivery to one shipment or passes the first plan with a valid start to CreateShipments, which
 * replaces shipments and hub addresses, splits credit by sharing points and applies times.
 * CreateLocalCopyOfAddressTimes must run before shipments are replaced, because ApplyTimes and
 * RestoreShipmentDistance later read the start and end times and distance it keeps in instance
 * fields, so interleaving two deliveries on one instance would mix their snapshots.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model.Cache;
using Route = Cyritia.Main.Common.CacheItems.SelectableItems.Route;

namespace Cyritia.Main.Order.AutoDispatching
{
  /// <summary>
  /// Autodispatching - not filtered by driver or vehicle
  /// </summary>
  public class AutoDispatch
  {

    /// <summary>
    /// Keeps the injected collaborators in protected read-only fields for this class and
    /// subclasses; nothing is validated here, so a null dependency only fails when a method first
    /// reaches for it.
    /// </summary>
    public AutoDispatch(IRoutePlanFactory routePlanFactory,
                        IRouteCapacitiesFactory routeCapacitiesFactory,
                        IRoutePlanRouteFactory routePlanRouteFactory,
                        IShipmentFactory dataShipmentFactory,
                        IAddressFactory dataAddressFactory,
                        IRoutes routes,
                        ICyritiaLogger cyritiaLogger,
                        Common.ICache cache)
    {
      _routePlanFactory = routePlanFactory;
      _routeCapacitiesFactory = routeCapacitiesFactory;
      _routePlanRouteFactory = routePlanRouteFactory;
      _dataShipmentFactory = dataShipmentFactory;
      _dataAddressFactory = dataAddressFactory;
      _routes = routes;
      _cyritiaLogger = cyritiaLogger;
      _cache = cache;
    }

    /// <summary>
    /// The factories build route plans, capacity tables, plan legs, shipments and addresses;
    /// _routes supplies candidate routes, and _cache supplies hubs, offices, service types, route
    /// groups and consolidation types.
    /// </summary>
    protected readonly IRoutePlanFactory _routePlanFactory;
    protected readonly IRouteCapacitiesFactory _routeCapacitiesFactory;
    protected readonly IRoutePlanRouteFactory _routePlanRouteFactory;
    protected readonly IShipmentFactory _dataShipmentFactory;
    protected readonly IAddressFactory _dataAddressFactory;
    protected readonly IRoutes _routes;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly Common.ICache _cache;

    /// <summary>
    /// Set by CreateShipments to the plan it was handed, before direct pickup or delivery legs are
    /// merged away, so the property shows the chosen plan rather than the trimmed clone that is
    /// actually turned into shipments.
    /// </summary>
    RoutePlan _routePlan;
    public RoutePlan RoutePlan
    {
      get
      {
        return _routePlan;
      }
      set
      {
        _routePlan = value;
      }
    }

    /// <summary>
    /// Snapshot of the pickup window of the shipment leaving the delivery's start address and the
    /// delivery window of the shipment reaching its end address, taken by
    /// CreateLocalCopyOfAddressTimes and written back by ApplyTimes once new shipments exist; each
    /// side is null when no such shipment existed.
    /// </summary>
    private LocalTime? _earliestPickupTime;
    private LocalTime? _latestPickupTime;
    private LocalDate? _earliestPickupDate;
    private LocalDate? _latestPickupDate;
    private LocalTime? _earliestDeliveryTime;
    private LocalTime? _latestDeliveryTime;
    private LocalDate? _earliestDeliveryDate;
    private LocalDate? _latestDeliveryDate;
    /// <summary>
    /// Time types paired with the snapshot values. ApplyTimes copies a value back only when its
    /// type is not Start; a null type also differs from Start, so it is written back as the enum's
    /// default value.
    /// </summary>
    private TTY_TimeType? _TTY_Id_EarliestPickupDate;
    private TTY_TimeType? _TTY_Id_LatestPickupDate;
    private TTY_TimeType? _TTY_Id_EarliestDeliveryDate;
    private TTY_TimeType? _TTY_Id_LatestDeliveryDate;
    private TTY_TimeType? _TTY_Id_EarliestPickupTime;
    private TTY_TimeType? _TTY_Id_LatestPickupTime;
    private TTY_TimeType? _TTY_Id_EarliestDeliveryTime;
    private TTY_TimeType? _TTY_Id_LatestDeliveryTime;
    /// <summary>
    /// Kept only when the delivery had exactly one active shipment, and RestoreShipmentDistance
    /// writes them back only when exactly one remains, so a one-to-one replacement keeps its
    /// kilometres.
    /// </summary>
    private decimal? _customerDistanceKm;
    private decimal? _distanceKm;

    /// <summary>
    /// Builds a route address positioned at a hub, copying address, contact and zone fields from
    /// the cached hub looked up by OFF_Id and HUB_Id. The address takes the delivery's office, not
    /// OFF_Id, which serves only the lookup. The result is not added to the delivery; callers
    /// insert it into del.Addresses themselves.
    /// </summary>
    public Data.Address CreateAddress(Data.Delivery del, Data.Shipment shi, int OFF_Id, int HUB_Id)
    {
      var addr = _dataAddressFactory.Create(del, shi, shi, null);
      var hubCache = _cache.Hubs.GetSingle(OFF_Id, HUB_Id);
      addr.OFF_Id = del.OFF_Id;
      addr.ADR_ADT_Id = ADT_AddressType.RouteAddress;
      addr.Delivery = del;
      // When the hub is not in the cache this method sets no hub id, zone or country and only
      // gives the address a placeholder first line, so it still has something to display.
      if (hubCache == null)
      {
        addr.ADR_AddrLine1 = "-";
      }
      else
      {
        addr.ADR_COU_Id = hubCache.HUB_COU_Id;
        addr.ADR_HUB_Id = hubCache.HUB_Id;
        addr.ADR_AddrLine1 = hubCache.HUB_AddrLine1;
        addr.ADR_AddrLine2 = hubCache.HUB_AddrLine2;
        addr.ADR_AddrLine3 = hubCache.HUB_AddrLine3;
        addr.ADR_Info = hubCache.HUB_Info;
        addr.ADR_Company = hubCache.HUB_Company;
        addr.ADR_Street = hubCache.HUB_Street;
        addr.ADR_StreetNo = hubCache.HUB_StreetNo;
        addr.ADR_ZipCode = hubCache.HUB_ZipCode;
        addr.ADR_City = hubCache.HUB_City;
        addr.ADR_State = hubCache.HUB_State;
        addr.ADR_Phone = hubCache.HUB_Phone;
        addr.ADR_Fax = hubCache.HUB_Fax;
        addr.ADR_EmailAddress = hubCache.HUB_EmailAddress;
        // Zone is derived only after every address field above is copied, since it is computed
        // from that address data.
        addr.SetZoneFromAddressData();
        addr.ADR_ManualEdit = false;
      }
      return addr;
    }

    /// <summary>
    /// Used to check if we currently have auto dispatched shipments for all routes
    /// that match a given route plan. 
    /// </summary>
    static bool MatchesExistingShipments(Data.Delivery del, RoutePlan rp)
    {
      // Pairs active shipments with plan legs by index and returns true only when they already
      // agree, letting CreateShipments skip a rebuild that would change nothing. Counts must
      // match; a dated shipment must share the leg's date; a leg wrapping that very shipment then
      // passes; other routed legs must match both hubs and the route id, and their latest pickup
      // and delivery times unless fixed. Legs with neither route nor shipment pass after the date
      // check, and two empty lists match.
      List<Data.Shipment> existingShipments = del.GetActiveShipments();

      if (existingShipments.Count != rp.Routes.Count)
        return false;

      for (int i = 0; i < existingShipments.Count; i++)
      {
        var shipment = existingShipments[i];
        var route = rp.Routes[i];

        // An undated shipment skips the date comparison entirely.
        if (shipment.SHI_ShipmentDate.HasValue)
        {
          if (shipment.SHI_ShipmentDate.Value != route.ROU_Date)
            return false;
        }

        // A leg built from this same shipment object needs no further comparison; it only had to
        // pass the date check above.
        if (route.Shipment == shipment)
        {
          continue;
        }

        if (route.Route2 != null)
        {
          if (route.Route2.HUB_Id_From != shipment.AddressFrom.ADR_HUB_Id)
            return false;
          if (route.Route2.HUB_Id_To != shipment.AddressTo.ADR_HUB_Id)
            return false;
          if (route.Route2.ROU_Id != shipment.SHI_ROU_Id)
            return false;
          // A differing latest pickup time only counts as a mismatch when neither the time nor the
          // date is fixed, the same as the delivery check below.
          if (route.LatestPickupTime.HasValue)
          {
            if (route.LatestPickupTime != shipment.SHI_LatestPickupDateTime)
            {
              if (shipment.SHI_TTY_Id_LatestPickupTime != TTY_TimeType.Fixed)
              {
                if (shipment.SHI_TTY_Id_LatestPickupDate != TTY_TimeType.Fixed)
                  return false;
              }
            }
          }
          // Example: a leg whose latest delivery differs from the shipment's still matches when
          // either the shipment's latest delivery time type or date type is Fixed; it mismatches
          // only when both are something else.
          if (route.LatestDeliveryTime.HasValue)
          {
            if (route.LatestDeliveryTime != shipment.SHI_LatestDeliveryDateTime)
            {
              if (shipment.SHI_TTY_Id_LatestDeliveryTime != TTY_TimeType.Fixed)
              {
                if (shipment.SHI_TTY_Id_LatestDeliveryDate != TTY_TimeType.Fixed)
                  return false;
              }
            }
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Used to make shipments that is going directly to final destination, and shipments
    /// that are picked up directly at start and you need to add hub in route query
    /// </summary>
    /// <returns></returns>
    static RoutePlan CreateDirectPickupAndDeliveriesByRemovingHubs(Data.Delivery del, RoutePlan rp, bool disableDirectPickup, bool disableDirectDelivery)
    {
      // Returns a clone of the plan with its leg list rebuilt, optionally merging an
      // address-to-hub first leg into the following hub-to-hub leg and a hub-to-address last leg
      // into the preceding one, moving sharing points so none are lost. The disable flags come
      // from CreateShipments when kept shipments sit at either end, and the delivery's own direct
      // pickup and delivery flags must also be set.
      var routes = new List<RoutePlanRoute>();
      rp = rp.Clone();
      routes.AddRange(rp.Routes);
      // The pickup merge needs at least three legs, a routed first leg from an address
      // (HUB_Id_From 0) to a hub, and a hub-to-hub second leg. The first leg is dropped and its
      // points added to the second, whose HUB_Id_From is left unchanged. Because the delivery
      // check below recounts legs, a three-leg plan merges at most the pickup end.
      if (routes[0].Route2 != null && !disableDirectPickup && del.DEL_AutoDispatchDirectPickup && routes.Count > 2 && routes[0].Route2.HUB_Id_From == 0 &&
          routes[0].Route2.HUB_Id_To != 0 && routes[1].Route2.HUB_Id_From != 0 && routes[1].Route2.HUB_Id_To != 0)
      { //First is a direct pickup, and we have more than two legs
        routes[1].Route2.ROU_SharingPoints += routes[0].Route2.ROU_SharingPoints;
        routes.RemoveAt(0);
      }
      // Example with both flags and four legs pickup 2, A to B 5, B to C 4, delivery 3: the pickup
      // merge gives A to B 7, B to C 4, delivery 3; three legs remain, so the delivery merge turns
      // B to C into B to address (HUB_Id_To 0) with 7 points, leaving two legs.
      if (routes[routes.Count - 1].Route2 != null && !disableDirectDelivery  && del.DEL_AutoDispatchDirectDelivery && routes.Count > 2 && routes[routes.Count - 1].Route2.HUB_Id_From != 0 &&
          routes[routes.Count - 1].Route2.HUB_Id_To == 0 && routes[routes.Count - 2].Route2.HUB_Id_From != 0 &&
          routes[routes.Count - 2].Route2.HUB_Id_To != 0)
      {//Last is a direct delivery, and we have more than two legs
        routes[routes.Count - 2].Route2.HUB_Id_To = routes[routes.Count - 1].Route2.HUB_Id_To;
        routes[routes.Count - 2].Route2.ROU_SharingPoints += routes[routes.Count - 1].Route2.ROU_SharingPoints;
        routes.RemoveAt(routes.Count-1);
      }
      // Only the clone's list is replaced; the Route2 objects reached through it were changed in
      // place above.
      rp.Routes = routes;

      return rp;
    }

    /// <summary>
    /// Sets a shipment's pickup and delivery windows in two layers. For a shipment leaving the
    /// delivery's start address the snapshot pickup values are restored first, and likewise the
    /// delivery values for one reaching the end address. Then, when a leg is given and
    /// Delivery.CanReplaceDateAndTime allows it for the current types, the leg's computed times
    /// overwrite each window. With r null, as in the single-shipment paths, only the snapshot
    /// restore happens. IsAdjustingTimeFromAutoDispatch stays true for the whole method.
    /// </summary>
    public void ApplyTimes(Data.Shipment shi, RoutePlanRoute r)
    {
      // The data-changed flag is saved here and put back after all writes, so adjusting times does
      // not by itself make the delivery eligible for another unforced auto dispatch.
      bool autoDispatchDataChanged = shi.Delivery.AutoDispatchDataChanged;
      shi.Delivery.IsAdjustingTimeFromAutoDispatch = true;
      if (shi.AddressFrom == shi.Delivery.StartAddress) //Keeps OrderTime as previous
      {
        // Each write group is bracketed by an ApplyTimeTypeMode (KeepPrevious here,
        // AutoDispatchTimes below) and ends by switching back to SetManualChange, so the shipment
        // is left in that mode after every group.
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.KeepPrevious;
        // Values whose snapshot type is Start are not restored; every other type, including a null
        // snapshot type, overwrites the shipment's value.
        if (_TTY_Id_EarliestPickupDate != TTY_TimeType.Start)
        {
          shi.SHI_TTY_Id_EarliestPickupDate = _TTY_Id_EarliestPickupDate.GetValueOrDefault();
          shi.EarliestPickupDate = _earliestPickupDate;
        }
        if (_TTY_Id_EarliestPickupTime != TTY_TimeType.Start)
        {
          shi.SHI_TTY_Id_EarliestPickupTime = _TTY_Id_EarliestPickupTime.GetValueOrDefault();
          shi.EarliestPickupTime = _earliestPickupTime;
        }
        if (_TTY_Id_LatestPickupDate != TTY_TimeType.Start)
        {
          shi.SHI_TTY_Id_LatestPickupDate = _TTY_Id_LatestPickupDate.GetValueOrDefault();
          shi.LatestPickupDate = _latestPickupDate;
        }
        if (_TTY_Id_LatestPickupTime != TTY_TimeType.Start)
        {
          shi.SHI_TTY_Id_LatestPickupTime = _TTY_Id_LatestPickupTime.GetValueOrDefault();
          shi.LatestPickupTime = _latestPickupTime;
        }
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.SetManualChange;
      }
      // The replacement check reads the types just restored above, so the snapshot decides whether
      // leg times may overwrite them. Only the date's type is set, to Start when the leg has a
      // time and None when it does not; the time's type is left as it was. A null leg time clears
      // both date and time.
      if (r != null && Data.Delivery.CanReplaceDateAndTime(shi.SHI_TTY_Id_EarliestPickupDate, shi.SHI_TTY_Id_EarliestPickupTime, TTY_TimeType.Start))
      {
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.AutoDispatchTimes;
        shi.EarliestPickupTime = r.EarliestPickupTime?.ToNodaLocalTime();
        shi.EarliestPickupDate = r.EarliestPickupTime?.ToNodaLocalDate();
        shi.SHI_TTY_Id_EarliestPickupDate = r.EarliestPickupTime.HasValue ? TTY_TimeType.Start : TTY_TimeType.None;
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.SetManualChange;
      }
      if (r != null && Data.Delivery.CanReplaceDateAndTime(shi.SHI_TTY_Id_LatestPickupDate, shi.SHI_TTY_Id_LatestPickupTime, TTY_TimeType.Start))
      {
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.AutoDispatchTimes;
        shi.LatestPickupTime = r.LatestPickupTime?.ToNodaLocalTime();
        shi.LatestPickupDate = r.LatestPickupTime?.ToNodaLocalDate();
        shi.SHI_TTY_Id_LatestPickupDate = r.LatestPickupTime.HasValue ? TTY_TimeType.Start : TTY_TimeType.None;
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.SetManualChange;
      }
      // Mirrors the pickup restore for the delivery window when this shipment ends at the
      // delivery's end address; a single shipment that both starts and ends there gets both
      // restores.
      if (shi.AddressTo == shi.Delivery.EndAddress)
      {
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.KeepPrevious;
        if (_TTY_Id_EarliestDeliveryDate != TTY_TimeType.Start)
        {
          shi.SHI_TTY_Id_EarliestDeliveryDate = _TTY_Id_EarliestDeliveryDate.GetValueOrDefault();
          shi.EarliestDeliveryDate = _earliestDeliveryDate;
        }
        if (_TTY_Id_EarliestDeliveryTime != TTY_TimeType.Start)
        {
          shi.SHI_TTY_Id_EarliestDeliveryTime = _TTY_Id_EarliestDeliveryTime.GetValueOrDefault();
          shi.EarliestDeliveryTime = _earliestDeliveryTime;
        }
        if (_TTY_Id_LatestDeliveryDate != TTY_TimeType.Start)
        {
          shi.SHI_TTY_Id_LatestDeliveryDate = _TTY_Id_LatestDeliveryDate.GetValueOrDefault();
          shi.LatestDeliveryDate = _latestDeliveryDate;
        }
        if (_TTY_Id_LatestDeliveryTime != TTY_TimeType.Start)
        {
          shi.SHI_TTY_Id_LatestDeliveryTime = _TTY_Id_LatestDeliveryTime.GetValueOrDefault();
          shi.LatestDeliveryTime = _latestDeliveryTime;
        }
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.SetManualChange;
      }
      if (r != null && Data.Delivery.CanReplaceDateAndTime(shi.SHI_TTY_Id_EarliestDeliveryDate, shi.SHI_TTY_Id_EarliestDeliveryTime, TTY_TimeType.Start))
      {
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.AutoDispatchTimes;
        shi.EarliestDeliveryTime = r.EarliestDeliveryTime?.ToNodaLocalTime();
        shi.EarliestDeliveryDate = r.EarliestDeliveryTime?.ToNodaLocalDate();
        shi.SHI_TTY_Id_EarliestDeliveryDate = r.EarliestDeliveryTime.HasValue ? TTY_TimeType.Start : TTY_TimeType.None;
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.SetManualChange;
      }
      if (r != null && Data.Delivery.CanReplaceDateAndTime(shi.SHI_TTY_Id_LatestDeliveryDate, shi.SHI_TTY_Id_LatestDeliveryTime, TTY_TimeType.Start))
      {
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.AutoDispatchTimes;
        shi.LatestDeliveryTime = r.LatestDeliveryTime?.ToNodaLocalTime();
        shi.LatestDeliveryDate = r.LatestDeliveryTime?.ToNodaLocalDate();
        shi.SHI_TTY_Id_LatestDeliveryDate = r.LatestDeliveryTime.HasValue ? TTY_TimeType.Start : TTY_TimeType.None;
        shi.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.SetManualChange;
      }
      shi.Delivery.AutoDispatchDataChanged = autoDispatchDataChanged;
      // Change notifications are sent only after every value is final, and only for the sides tied
      // to the start or end address; intermediate shipments get no notifications from this method.
      if (shi.AddressFrom == shi.Delivery.StartAddress)
      {
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.EarliestPickupDate);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.EarliestPickupTime);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.TTY_Id_EarliestPickupDate);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.TTY_Id_EarliestPickupTime);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.LatestPickupDate);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.LatestPickupTime);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.TTY_Id_LatestPickupDate);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.TTY_Id_LatestPickupTime);
      }
      if (shi.AddressTo == shi.Delivery.EndAddress)
      {
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.EarliestDeliveryDate);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.EarliestDeliveryTime);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.TTY_Id_EarliestDeliveryDate);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.TTY_Id_EarliestDeliveryTime);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.LatestDeliveryDate);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.LatestDeliveryTime);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.TTY_Id_LatestDeliveryDate);
        shi.NotifyTimeFields(Data.Shipment.TimeChangeSource.TTY_Id_LatestDeliveryTime);
      }
      shi.Delivery.IsAdjustingTimeFromAutoDispatch = false;
    }

    /// <summary>
    /// Turns a route plan into the delivery's shipments, returning false with the delivery
    /// untouched when the trimmed plan already matches the existing shipments. Otherwise it assigns
    /// resources, clears old shipments and addresses through DeleteShipmentsAndAddresses with the
    /// leg-bound shipments passed in, splits the remaining credit over the legs by sharing points,
    /// creates hub addresses and one shipment per routed leg chained end to start, and finally
    /// relinks start and end addresses and add-services.
    /// </summary>
    bool CreateShipments(Data.Delivery del, RoutePlan rp)
    {
      _routePlan = rp;
      var shipmentsSavedAsRP = new List<Data.Shipment>();
      // Legs that carry a Shipment are reused as they are rather than recreated; they are
      // collected for the end-merge, delete and credit steps below.
      foreach (var r in rp.Routes)
      {
        if (r.Shipment != null)
        {
          shipmentsSavedAsRP.Add(r.Shipment);
        }
      }
      var first = false;
      var last = false;
      var counter = 0;

      // Sets first when a kept shipment is at index 0 or 1 and last when one is among the final
      // two, disabling the matching end merge. Example: four active shipments with a kept one at
      // index 2 set last, since 2 is at least 4 - 2; the loop stops once both are set.
      foreach (var shipment in del.Shipments.ActiveItems)
      {
        if (shipmentsSavedAsRP.Contains(shipment))
        {
          if (counter <= 1)
          {
            first = true;
          }
          if (counter >= del.Shipments.ActiveItems.Count - 2)
          {
            last = true;
          }
          if (first && last)
          {
            break;
          }
        }
        counter++;
      }

      // The trimmed clone replaces rp from here on, for the comparison below and every later step.
      // A set AutoDispatchNoPickupOrDeliveryChanged flag forces a rebuild even when nothing
      // differs.
      rp = CreateDirectPickupAndDeliveriesByRemovingHubs(del, rp, first, last);

      // Prevents infinite looping
      if (!del.AutoDispatchNoPickupOrDeliveryChanged && MatchesExistingShipments(del, rp))
        return false;

      // Runs on the trimmed plan and only after the no-change exit, so an unchanged delivery gets
      // no resource assignment.
      rp.AssignResources(false);

      del.DeleteShipmentsAndAddresses(shipmentsSavedAsRP);
      decimal usedCreditParts = del.GetUsedCreditParts(shipmentsSavedAsRP);
      // Remaining credit is one minus the used part, capped at one. Example: used 0.4 leaves 0.6;
      // used 1.3 leaves 0; a plan with no legs leaves 0.
      decimal remainingCreditParts = rp.Routes.Count != 0 ? decimal.One - Math.Min(usedCreditParts, decimal.One) : 0;

      // Working sharing points start from each leg's route definition, with 1 for a leg without
      // one, and can be shifted between legs below without touching the route definitions.
      for (int l = 0; l < rp.Routes.Count; l++)
      {
        var route = rp.Routes[l];
        if (route.Route2 != null)
        {
          route.ROU_TempSharingPoints = route.Route2.ROU_SharingPoints;
        }
        else
        {
          route.ROU_TempSharingPoints = 1;
        }
      }

      List<int> hubs = new List<int>();

      // sum of sharingpoints used when
      //    starting at an Office instead of a Hub or 
      //    ending at an Office instead of a Hub or
      //    partly in the middle of route
      int totalSharingPoints = 0;

      for (int l = 0; l < rp.Routes.Count; l++)
      {
        var route = rp.Routes[l];
        if (l == 0)
        {
          // The first leg counts unless NoAutoDispatchPickup is set and it is a routed leg from an
          // address. Then its points move to the second leg when the office allows and there are
          // more than two legs, and are counted when that leg is reached; otherwise they are
          // dropped. Example: pickup 2, linehaul 5, delivery 3 with the office option gives 7 + 3
          // = 10; without it, 5 + 3 = 8.
          if (!del.DEL_NoAutoDispatchPickup || route.Route2 == null || route.Route2.HUB_Id_From != 0)
          {
            totalSharingPoints += route.ROU_TempSharingPoints;
            // A route without a route definition adds no hub here or at the HUB_Id_To check below.
            if (route.Route2 != null && route.Route2.HUB_Id_From != 0)
            {
              hubs.Add(route.Route2.HUB_Id_From);
            }
          }
          else if (_cache.Offices.GetSingle(del.OFF_Id).OFF_GiveAutoDispatchPickupPointsToLineHaul && rp.Routes.Count > 2)
          {
            rp.Routes[1].ROU_TempSharingPoints += rp.Routes[0].ROU_TempSharingPoints;
          }
        }
        else if (l == rp.Routes.Count - 1)
        {
          // A single-leg plan only takes the first-leg branch. The last leg counts unless
          // NoAutoDispatchDelivery is set and it is a routed leg ending at an address; then, if
          // the office allows and there are more than two legs, its points move onto the previous
          // leg, which was already summed, so they are added to the total here; otherwise they are
          // dropped.
          if (!del.DEL_NoAutoDispatchDelivery || route.Route2 == null || route.Route2.HUB_Id_To != 0)
          {
            totalSharingPoints += route.ROU_TempSharingPoints;
          }
          else if (_cache.Offices.GetSingle(del.OFF_Id).OFF_GiveAutoDispatchDeliveryPointsToLineHaul && rp.Routes.Count > 2)
          {
            rp.Routes[l - 1].ROU_TempSharingPoints += rp.Routes[l].ROU_TempSharingPoints;
            totalSharingPoints += route.ROU_TempSharingPoints;
          }
        }
        else
        {
          totalSharingPoints += route.ROU_TempSharingPoints;
        }

        // Every routed leg's destination hub is collected, plus the first leg's origin hub when
        // that leg counts; a hub reached twice is collected twice.
        if (route.Route2 != null && route.Route2.HUB_Id_To != 0)
        {
          hubs.Add(route.Route2.HUB_Id_To);
        }
      }

      // Each collected hub with resource pricing takes its share either as a fixed factor
      // subtracted from the remaining credit or as sharing points added to the total. Example:
      // remaining 0.6 with a hub at manual factor 0.1 leaves 0.5 for the legs; a hub with 2 points
      // instead raises a total of 10 to 12.
      foreach (var hub_Id in hubs)
      {
        var hubCache = _cache.Hubs.GetSingle(del.OFF_Id, hub_Id);
        if (hubCache.HUB_ResourcePricing)
        {
          if (hubCache.HUB_UseManualSplitSharingFactor)
          {
            remainingCreditParts -= hubCache.HUB_ManualSplitSharingFactor;
          }
          else
          {
            totalSharingPoints += hubCache.HUB_SharingPoints;
          }
        }
      }

      // The start address is the first leg's kept shipment origin, a new hub address when pickup
      // is not auto dispatched or the delivery is collection freight, or else the delivery's own
      // start address. lastRouteIndex is the first leg turned into a shipment.
      var firstRP = rp.Routes[0];
      int lastRouteIndex = 0;
      Data.Address startAdress = null;

      // if one should start at office instead of first hub
      if (del.DEL_NoAutoDispatchPickup)
      {
        if (firstRP.Shipment != null)
        {
          startAdress = firstRP.Shipment.AddressFrom;
          lastRouteIndex = 0;
        }
        else if (firstRP.Route2 != null)
        {
          // With NoAutoDispatchPickup, a routed first leg that already starts at a hub yields that
          // hub's address; one that starts at an address is skipped, and the second leg's origin
          // hub becomes the start, with lastRouteIndex 1 so the loop begins there.
          if (firstRP.Route2.HUB_Id_From != 0)
          {
            firstRP = rp.Routes[0];
            startAdress = CreateAddress(del, null, firstRP.Route2.OFF_Id, firstRP.Route2.HUB_Id_From);
            // New hub addresses go in just before the last entry of del.Addresses; their final
            // position comes from Order values and the sort at the end.
            del.Addresses.Insert(del.Addresses.Count - 1, startAdress, false);
            lastRouteIndex = 0;
          }
          else
          {
            firstRP = rp.Routes[1];
            startAdress = CreateAddress(del, null, firstRP.Route2.OFF_Id, firstRP.Route2.HUB_Id_From);
            del.Addresses.Insert(del.Addresses.Count - 1, startAdress, false);
            lastRouteIndex = 1;
          }
        }
      }
      else if (del.DEL_DEL_Id_CollectionFreight != 0 && del.DEL_HUB_Id_CollectionFreight != 0)
      {
        if (firstRP.Shipment != null)
        {
          startAdress = firstRP.Shipment.AddressFrom;
          lastRouteIndex = 0;
        }
        else
        {
          // For collection freight the start is a new address at the delivery's collection hub,
          // looked up with the delivery's office rather than a route's office.
          startAdress = CreateAddress(del, null, del.OFF_Id, del.DEL_HUB_Id_CollectionFreight);
          del.Addresses.Insert(del.Addresses.Count - 1, startAdress, false);
          lastRouteIndex = 0;
        }
      }
      else
      {
        startAdress = del.StartAddress;
        lastRouteIndex = 0;
      }

      // The start address is always Order 0; if its hub uses resource pricing it gets either the
      // hub's manual factor with zero points, or the total points and remaining credit from which
      // it computes its own factor.
      startAdress.Order = 0;
      if (startAdress.Hub != null && startAdress.Hub.HUB_ResourcePricing)
      {
        if (startAdress.Hub.HUB_UseManualSplitSharingFactor)
        {
          startAdress.AutoDispatchTotalPoints = 0;
          startAdress.ADR_SharingFactor = startAdress.Hub.HUB_ManualSplitSharingFactor;
        }
        else
        {
          startAdress.AutoDispatchTotalPoints = totalSharingPoints;
          startAdress.AutoDispatchRemainingCreditPart = remainingCreditParts;
        }
        startAdress.CalculateSharingFactor();
      }

      // order numbers the addresses and shipments of included legs from 1, and newTypeIndex
      // numbers intermediate pickups from 1 in leg order.
      int order = 1;
      int newTypeIndex = 1;

      Data.Address endAddress = null;
      Data.Shipment newShipment = null;

      for (int i = lastRouteIndex; i < rp.Routes.Count; i++)
      {
        var route = rp.Routes[i];
        // Every leg from lastRouteIndex is processed except a last leg that ends at an address
        // (HUB_Id_To 0) while delivery is not auto dispatched; that leg's points were already
        // handled in the sharing sum.
        if (i != rp.Routes.Count - 1 || !del.DEL_NoAutoDispatchDelivery || route.Route2 == null ||
            route.Route2.HUB_Id_To != 0) //Include if we didn't pic last route
        {
          if (route.Shipment != null)
          {
            endAddress = route.Shipment.AddressTo;
          }
          else if (route.Route2 != null)
          {
            // A routed leg ends at a new hub address unless that hub is the end address's hub, in
            // which case the existing end address is reused, as it is for legs ending at an
            // address.
            if (route.Route2.HUB_Id_To != 0)
            {
              if (route.Route2.HUB_Id_To != del.EndAddress.ADR_HUB_Id)
              {
                endAddress = CreateAddress(del, null, route.Route2.OFF_Id, route.Route2.HUB_Id_To);
                del.Addresses.Insert(del.Addresses.Count - 1, endAddress, false);
              }
              else
              {
                endAddress = del.EndAddress;
              }
            }
            else
            {
              endAddress = del.EndAddress;
            }
          }
          // The end address gets the same order number as the shipment that reaches it.
          endAddress.Order = order;

          if (route.Shipment != null)
          {
            newShipment = route.Shipment;
            newShipment.SHI_Order = order;
          }
          else if (route.Route2 != null)
          { //Make new shipment
            // A new shipment runs from the previous leg's end, or the start address, to this leg's
            // end, with both addresses linked back to it; ApplyTimes runs last so the shipment
            // already has the addresses it compares with the delivery's start and end.
            newShipment = _dataShipmentFactory.Create(del, null);
            newShipment.OFF_Id = del.OFF_Id;
            newShipment.SHI_Order = order;
            newShipment.AddressFrom = startAdress;
            newShipment.AddressTo = endAddress;
            newShipment.AddressFrom.ShipmentFrom = newShipment;
            newShipment.AddressTo.ShipmentTo = newShipment;
            newShipment.SHI_ShipmentDate = route.SHI_ShipmentDate;
            newShipment.SHI_REG_Id = route.Route2.ROU_REG_Id;
            newShipment.CreateExtraResources();

            ApplyTimes(newShipment, route);
          }

          // When the latest pickup falls after the latest delivery, only the latest pickup date is
          // moved to the latest delivery date and the time is kept. Example: pickup limit day 2 at
          // 10:00 with delivery limit day 1 at 16:00 gives pickup day 1 at 10:00.
          if (newShipment.SHI_LatestPickupDateTime > newShipment.SHI_LatestDeliveryDateTime)
          {
            newShipment.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.AutoDispatchTimes;
            newShipment.LatestPickupDate = newShipment.LatestDeliveryDate;
            newShipment.ApplyTimeTypeMode = Data.Shipment.ApplyTimeTypeModes.SetManualChange;
          }

          // End-based types get index 1; each intermediate pickup gets the next number, so the
          // second such leg gets 2. Types not listed keep their index.
          newShipment.SHI_STY_Id = newShipment.GetShipmentTypeBasedOnAddresses();
          switch (newShipment.SHI_STY_Id)
          {
            case STY_ShipmentType.Pickup:
            case STY_ShipmentType.Delivered:
            case STY_ShipmentType.Delivery:
            case STY_ShipmentType.Empty:
              newShipment.SHI_ShipmentTypeIndex = 1;
              break;
            case STY_ShipmentType.IntermediatePickup:
              newShipment.SHI_ShipmentTypeIndex = newTypeIndex;
              newTypeIndex++;
              break;
          }

          newShipment.GetManualInputFromCache(); //Set TariffType etc from Source pairs

          //Divide remaining credit parts between all shipments based on portion of active existing shipmentparts (shipmentparts with status < TransportCompleted)
          if (!newShipment.SHI_SharingFactorManualEdit)
          {
            // Unless edited by hand, each shipment's factor is the remaining credit times its leg
            // points over the total. Example: remaining 0.6, leg 5, total 10 gives 0.3. With a
            // zero total the credit is split evenly over all plan legs, skipped ones included, so
            // 0.6 over three legs gives 0.2 each.
            if (totalSharingPoints != 0)
            {
              newShipment.SHI_SharingFactor = remainingCreditParts * (decimal)route.ROU_TempSharingPoints / (decimal)totalSharingPoints;
            }
            else
            {
              newShipment.SHI_SharingFactor = remainingCreditParts / (decimal)rp.Routes.Count;
            }
            newShipment.SHI_SharingFactorManualEdit = false;
          }

          // The end address gets the same resource-pricing treatment as the start address, using
          // the totals computed before the loop.
          if (endAddress.Hub != null && endAddress.Hub.HUB_ResourcePricing)
          {
            if (endAddress.Hub.HUB_UseManualSplitSharingFactor)
            {
              endAddress.AutoDispatchTotalPoints = 0;
              endAddress.ADR_SharingFactor = endAddress.Hub.HUB_ManualSplitSharingFactor;
            }
            else
            {
              endAddress.AutoDispatchTotalPoints = totalSharingPoints;
              endAddress.AutoDispatchRemainingCreditPart = remainingCreditParts;
            }
            endAddress.CalculateSharingFactor();
          }

          // Route, resources, status and crediting units are set only on routed legs whose
          // shipment is new or flagged AutoDispatchKeepShipment; other reused shipments only get
          // the order, type and sharing updates above. A route id of 0 clears the shipment's
          // route, and suggested resources apply when any of the three suggested ids is non-zero.
          if (route.Shipment == null || route.Shipment.AutoDispatchKeepShipment)
          { //Updates existing shipment and change route
            if (route.Route2 != null)
            {
              if (route.Route2.ROU_Id == 0)
                newShipment.ClearRoute();
              else
                newShipment.SetRoute(route.Route2.OFF_Id, route.Route2.ROU_Id);
              if (route.ROU_EMP_Id_Suggested != 0 ||
                  route.ROU_VHC_Id_Suggested != 0 ||
                  route.ROU_SCO_Id_Suggested != 0)
              {
                newShipment.SetResource(route.ROU_OFF_Id_Suggested,
                                        route.ROU_EMP_Id_Suggested,
                                        route.ROU_VHC_Id_Suggested,
                                        route.ROU_SCO_Id_Suggested,
                                        0, Data.Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged);
              }
              // SetStatus runs only for shipments not yet saved (SHI_Id 0); the keep flag is
              // cleared afterwards, so GetRoutePlans will not match the shipment to a cheapest
              // route again next time.
              if (newShipment.SHI_Id == 0)
              {
                newShipment.SetStatus();
              }
              newShipment.UpdateResourceCreditingUnits(true);
              if (route.Shipment == null)
              {
                del.Shipments.Add(newShipment);
              }
              newShipment.AutoDispatchKeepShipment = false;
            }
          }

          // Chains the legs so the next shipment starts where this one ended; skipped legs do not
          // advance order.
          startAdress = endAddress;
          order++;
        }
      }

      // Clears the forcing flag so the next call can leave early through the match check again;
      // start and end addresses are then linked to the first and last active shipments.
      del.AutoDispatchNoPickupOrDeliveryChanged = false;
      if (del.Shipments.ActiveItems.Count > 0)
      {
        del.StartAddress.ShipmentFrom = del.Shipments.ActiveItems[0];
        del.EndAddress.ShipmentTo = del.Shipments.ActiveItems[del.Shipments.ActiveItems.Count - 1];
      }

      // -- If some AddService are still unlinked with a shipment (ex : rp.Routes == 0), we attach the service to the start address.
      foreach (var addService in del.AddServices.ActiveItems)
      {
        // Add-services without a shipment, or pointing to one no longer active, are moved to the
        // shipment leaving the start address before the update call on that shipment.
        if ((addService.Shipment == null) || (!del.Shipments.ActiveItems.Contains(addService.Shipment)))
          addService.Shipment = del.StartAddress.ShipmentFrom;
      }
      del.StartAddress.ShipmentFrom.UpdateAddServices(Data.Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged); //This will copy adservices to other shipments
      // Sorting runs last, once every Order and SHI_Order value is set.
      del.Addresses.Sort();
      del.Shipments.Sort();
      return true;
    }

    //Used in dialog to auto insert shipment from All shipments
    public bool PerformAutoDispatch(Data.Delivery del, RoutePlan rp)
    {
      // Dispatches along a plan the caller already chose, with the same bracketing as the
      // automatic path: snapshot times and distance and store resources before CreateShipments
      // replaces shipments, then restore distance and refill resources on shipments left without
      // any. Returns whether shipments were rebuilt.
      var shipmentResourceStorage = new ShipmentResourceStorage();
      CreateLocalCopyOfAddressTimes(del);
      shipmentResourceStorage.StoreShipmentResources(del);

      var result = CreateShipments(del, rp);

      RestoreShipmentDistance(del);
      shipmentResourceStorage.RestoreShipmentResourcesForShipmentsWithoutResources(del);

      return result;
    }

    /// <summary>
    /// Captures the pickup window from the shipment leaving the start address and the delivery
    /// window from the shipment reaching the end address, plus the distances when exactly one
    /// active shipment exists. It must run before shipments are replaced, since ApplyTimes and
    /// RestoreShipmentDistance read these fields afterwards.
    /// </summary>
    public void CreateLocalCopyOfAddressTimes(Data.Delivery del)
    {
      Data.Shipment sh = null;
      if (del != null)
      {
        if (del.StartAddress != null)
        {
          sh = del.StartAddress.ShipmentFrom;
        }
      }
      if (sh != null)
      {
        _earliestPickupTime = sh.EarliestPickupTime;
        _latestPickupTime = sh.LatestPickupTime;
        _earliestPickupDate = sh.EarliestPickupDate;
        _latestPickupDate = sh.LatestPickupDate;

        _TTY_Id_EarliestPickupDate = sh.SHI_TTY_Id_EarliestPickupDate;
        _TTY_Id_LatestPickupDate = sh.SHI_TTY_Id_LatestPickupDate;
        _TTY_Id_EarliestPickupTime = sh.SHI_TTY_Id_EarliestPickupTime;
        _TTY_Id_LatestPickupTime = sh.SHI_TTY_Id_LatestPickupTime;

      }
      else
      {
        _earliestPickupTime = null;
        _latestPickupTime = null;
        _earliestPickupDate = null;
        _latestPickupDate = null;
        _TTY_Id_EarliestPickupDate = null;
        _TTY_Id_LatestPickupDate = null;
        _TTY_Id_EarliestPickupTime = null;
        _TTY_Id_LatestPickupTime = null;
      }
      sh = del.EndAddress.ShipmentTo;
      if (sh != null)
      {
        _earliestDeliveryTime = sh.EarliestDeliveryTime;
        _latestDeliveryTime = sh.LatestDeliveryTime;
        _earliestDeliveryDate = sh.EarliestDeliveryDate;
        _latestDeliveryDate = sh.LatestDeliveryDate;

        _TTY_Id_EarliestDeliveryDate = sh.SHI_TTY_Id_EarliestDeliveryDate;
        _TTY_Id_LatestDeliveryDate = sh.SHI_TTY_Id_LatestDeliveryDate;
        _TTY_Id_EarliestDeliveryTime = sh.SHI_TTY_Id_EarliestDeliveryTime;
        _TTY_Id_LatestDeliveryTime = sh.SHI_TTY_Id_LatestDeliveryTime;
      }
      else
      {
        _earliestDeliveryTime = null;
        _latestDeliveryTime = null;
        _earliestDeliveryDate = null;
        _latestDeliveryDate = null;

        _TTY_Id_EarliestDeliveryDate = null;
        _TTY_Id_LatestDeliveryDate = null;
        _TTY_Id_EarliestDeliveryTime = null;
        _TTY_Id_LatestDeliveryTime = null;
      }
      //Give distance values from existing shipment to new one set in SetShipments
      if (del.Shipments.ActiveItems.Count == 1)
      {
        _customerDistanceKm = del.Shipments.ActiveItems[0].SHI_CustomerDistanceKM;
        _distanceKm = del.Shipments.ActiveItems[0].SHI_DistanceKM;
      }
      else
      {
        _customerDistanceKm = null;
        _distanceKm = null;
      }
    }

    /// <summary>
    /// Writes the saved distances back when the delivery again has exactly one active shipment,
    /// keeping AutoDispatchDataChanged at its prior value. If the snapshot saw several shipments
    /// the saved values are null and are written as null.
    /// </summary>
    public void RestoreShipmentDistance(Data.Delivery del)
    {
      //Restore Autodispatchdatachange
      var autoDispatchDataChanged = del.AutoDispatchDataChanged;
      if (del.Shipments.ActiveItems.Count == 1)
      {
        del.Shipments.ActiveItems[0].SHI_CustomerDistanceKM = _customerDistanceKm;
        del.Shipments.ActiveItems[0].SHI_DistanceKM = _distanceKm;
      }
      del.AutoDispatchDataChanged = autoDispatchDataChanged;
    }

    /// <summary>
    /// Reports whether the delivery's service type allows auto dispatch, writing the reason to the
    /// action log when it does not. No service type gives false, and any exception during the
    /// lookup is logged and also gives false.
    /// </summary>
    public bool PST_AutoDispatchEnabled(Data.Delivery del)
    {
      try
      {
        bool auto;
        if (del.DEL_PST_Id == 0)
        {
          ActionLog.AutoDispatch.AddLogEntry("No service type selected => No auto dispatch");
          auto = false;
        }
        else
        {
          auto = _cache.ServiceTypes.GetSingle(del.OFF_Id, del.DEL_PST_Id).PST_AutoDispatchEnabled;
          if (!auto)
          {
            ActionLog.AutoDispatch.AddLogEntry(string.Format("Service type \"{0}\" does not allow auto-dispatch", ((ICacheItemList)_cache.ServiceTypes).GetName(del.OFF_Id, del.DEL_PST_Id)));
          }
        }
        return auto;
      }
      catch (Exception excp)
      {
        ActionLog.AutoDispatch.AddLogEntry("Check PST_AutoDispatchEnabled failed with exception, check log for details.");
        _cyritiaLogger.LogError(excp, "");
      }
      return false;
    }

    /// <summary>
    /// Reads whether the service type limits auto dispatch to a single direct leg; false when no
    /// service type is set or the lookup throws.
    /// </summary>
    private bool PST_AutoDispatchSingleLeg(Data.Delivery del)
    {
      try
      {
        if (del.DEL_PST_Id == 0)
        {
          return false;
        }
        return _cache.ServiceTypes.GetSingle(del.OFF_Id, del.DEL_PST_Id).PST_AutoDispatchSingleLeg;
      }
      catch (Exception excp)
      {
        _cyritiaLogger.LogError(excp, "");
        return false;
      }
    }

    /// <summary>
    /// Runs auto dispatch for a delivery and returns the route plans found, or null when dispatch
    /// is skipped or the delivery is collapsed through the service-type path. shipmentsChanged
    /// tells whether shipments were replaced. forceDispatch bypasses the opt-out, unchanged-data
    /// and no-active-route checks; homeDeliveryTimeWindowSelection lets planning proceed when the
    /// service type disallows auto dispatch; HUB_Id_Forced_Inclusion restricts the chosen plan to
    /// one with a leg leaving that hub.
    /// </summary>
    public List<RoutePlan> PerformAutoDispatch(Data.Delivery del, bool forceDispatch, ref bool shipmentsChanged, bool homeDeliveryTimeWindowSelection, int? HUB_Id_Forced_Inclusion = null)
    {
      shipmentsChanged = false;

      List<Data.Shipment> activeShipments;
      var shipmentResourceStorage = new ShipmentResourceStorage();
      var savedAutoDispatchDataChanged = del.AutoDispatchDataChanged;

      var totalTimer = Stopwatch.GetTimestamp();
      try
      {
        ActionLog.AutoDispatch.AddLogEntry($"PerformAutoDispatch {del.StartAddress?.ADR_ZipCode}, {del.EndAddress?.ADR_ZipCode}");
        // The flag is cleared on entry; its saved value decides below whether an unforced run
        // proceeds, and around each rebuild it is reset to its pre-rebuild value so the rebuild's
        // own edits do not trigger another run.
        del.AutoDispatchDataChanged = false;
        // A consolidation type that forbids automatic dispatch stops even forced runs.
        var cache = _cache.OrderConsolidationTypes.GetSingle(del.OFF_Id, del.DEL_OCT_Id);
        if (cache != null && cache.OCT_NoAutomaticAutoDispatch)
        {
          //Not allowed to be auto dispatched
          return null;
        }

        if (!forceDispatch)
        {
          if (del.NoAutomaticAutoDispatch)
          {
            return null;
          }
          if (!savedAutoDispatchDataChanged)
          {
            return null;
          }
        }
        // Unforced runs also need at least one active route in the office's cache.
        if (!forceDispatch)
        {
          // Do not auto dispatch before initialized by import
          if (!_cache.Routes.GetAll(del.OFF_Id).Any(r => ((CacheItem<Cyritia.Main.Model.Cache.Route>)r).Active))
          {
            return null;
          }
        }
        // This check stops forced runs too.
        if (del.DEL_OrderDate == default(LocalDate))
        {
          return null; //Dates not given yet - shipment creation underway
        }


        var traceTimer = Stopwatch.GetTimestamp();

        if (Util.TimeOutputDebugLevelActive((int) LogLevels.Level3))
        {
          Util.AddTimeOutputDebug((int) LogLevels.Level3,
            $"START PerformAutoDispatch (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");
        }

        // The single-shipment path below is taken when the delivery is excluded from auto
        // dispatch, is collection freight, or its service type disallows auto dispatch while the
        // delivery is unsaved (DEL_Id 0) or the office re-dispatches existing orders on service
        // change. A disallowed service outside these cases falls through to the check after the
        // branch.
        var busyAutodispatchingCalculation = PST_AutoDispatchEnabled(del);

        // start creating routeplans
        if (del.DEL_NoAutoDispatch ||

            //When changing "non Autodispatchable service types" to "Autodispatchable"
            //We have to be able to autodispatch the merged delivery

            //Shipment is not an autodispatchable orders, create one shipment to get prices
            del.DEL_CollectionFreight ||

            (!busyAutodispatchingCalculation && (
                             del.DEL_Id == 0 ||
                             _cache.Offices.GetSingle(del.OFF_Id).OFF_AutoDispatchExistingOrdersOnServiceChanged)))
        {
          //Delete all current and create one shipment with all summed weight
          activeShipments = del.GetActiveShipments();
          // Nothing is collapsed when there is at most one shipment, the first is Empty, or any
          // shipment has work started. Otherwise the delivery is reduced to one shipment between
          // the same snapshot and restore steps as a rebuild, and ApplyTimes with no leg only
          // restores the start and end windows.
          if (activeShipments == null || activeShipments.Count <= 1 || activeShipments[0].SHI_STY_Id == STY_ShipmentType.Empty)
          {
            //Nothing or only one shipment, no delete
            return null;
          }
          foreach (var shi in activeShipments)
          {
            if (shi.ProgressStatus == Data.Shipment.ProgressStatuses.WorkStarted)
            {
              //The shipment is being performed currently, don't mess with it.
              return null;
            }
          }

          shipmentsChanged = true;
          CreateLocalCopyOfAddressTimes(del);
          Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
            $"CreateLocalCopyOfAddressTimes (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

          shipmentResourceStorage.StoreShipmentResources(del);
          Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
            $"StoreShipmentResources (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

          del.AutoDispatchDeleteAndCreateSingleShipment(false);
          Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
            $"AutoDispatchDeleteAndCreateSingleShipment (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

          RestoreShipmentDistance(del);
          Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
            $"RestoreShipmentDistance (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

          shipmentResourceStorage.RestoreShipmentResourcesForShipmentsWithoutResources(del);
          Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
            $"RestoreShipmentResourcesForShipmentsWithoutResources (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

          del.AdjustShipmentSharingFactors(true);
          Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
            $"AdjustShipmentSharingFactors (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

          //Apply dates - and times if start and end times is equal
          ApplyTimes(del.Shipments.ActiveItems[0], null);
          Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
            $"ApplyTimes (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");
          // This path reports shipmentsChanged true but returns null, so callers get no route
          // plans for it.
          return null;
        }

        // Without service-type permission, only a home delivery time window selection goes on to
        // plan routes, and it then dispatches like a permitted service.
        if (!busyAutodispatchingCalculation && !homeDeliveryTimeWindowSelection)
        {
          return null; //No autodispatch if not allowed by route
        }

        // The snapshot and resource store below are taken after planning and before any shipment
        // is replaced.
        var routePlans = GetRoutePlans(del, homeDeliveryTimeWindowSelection);
        Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
          $"GetRoutePlans (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

        CreateLocalCopyOfAddressTimes(del);
        Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
          $"CreateLocalCopyOfAddressTimes (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

        shipmentResourceStorage.StoreShipmentResources(del);
        Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
          $"StoreShipmentResources (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

        // The chosen plan is the first in the sorted list whose start time is valid under the
        // delivery's CurrentTimeEarliestAutoDispatchTime setting; with a forced hub it must also
        // have a leg leaving that hub.
        RoutePlan forcedInclusionRoutePlan = null;
        if (HUB_Id_Forced_Inclusion != null)
        {
          forcedInclusionRoutePlan =
            routePlans.Find(
              r => r.ValidAutoDispatchStartTime(del.Settings.CurrentTimeEarliestAutoDispatchTime) &&
                   r.Routes.Any(x => x.Route2?.HUB_Id_From == HUB_Id_Forced_Inclusion.Value));
        }
        else
        {
          forcedInclusionRoutePlan =
            routePlans.Find(r => r.ValidAutoDispatchStartTime(del.Settings.CurrentTimeEarliestAutoDispatchTime));
        }
        if (forcedInclusionRoutePlan != null)
        {
          // CreateShipments' own changes to AutoDispatchDataChanged are undone; shipmentsChanged
          // is false when the plan matched the existing shipments.
          var autoDispatchDataChangedInCreateShipments = del.AutoDispatchDataChanged;
          shipmentsChanged = CreateShipments(del, forcedInclusionRoutePlan);
          Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
            $"CreateShipments (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

          del.AutoDispatchDataChanged = autoDispatchDataChangedInCreateShipments;
        }
        else
        {
          // When no plan qualifies and no hub was forced, existing shipments are collapsed to one;
          // with a forced hub and no match, shipments are left as they are but the plans are still
          // returned.
          if (HUB_Id_Forced_Inclusion == null)
          {
            // delete the exist shipments even if no route in route plans
            // exist can happen when several routes have the same from Hub
            activeShipments = del.GetActiveShipments();
            // With no shipments, or only an Empty one and no collection hub, or with any work
            // started, nothing is collapsed; plans are returned only if the delivery's settings
            // allow current-time dispatch and any exist, otherwise null.
            if (activeShipments == null || activeShipments.Count == 0 ||
                (activeShipments[0].SHI_STY_Id == STY_ShipmentType.Empty && del.DEL_HUB_Id_CollectionFreight == 0))
            {
              //Nothing to do if we have no shipments and no dispatch - but add the route plan route
              if (del.Settings.CurrentTimeEarliestAutoDispatchTime && routePlans.Count > 0)
              {
                return routePlans;
              }

              return null;
            }
            if (activeShipments.Any(shi => shi.ProgressStatus == Data.Shipment.ProgressStatuses.WorkStarted))
            {
              if (del.Settings.CurrentTimeEarliestAutoDispatchTime && routePlans.Count > 0)
              {
                return routePlans;
              }

              return null;
            }
            // Keeps the flag's value from before the collapse so the collapse itself does not
            // count as a data change.
            var autoDispatchDataChangedInAutoDispatchDeleteAndCreateSingleShipment = del.AutoDispatchDataChanged;
            // Remove any "single resource credit" for delivery that are not route based and therefore do
            // not have any autodispatch updates
            //Delete all current and create one shipment with all summed weight
            del.AutoDispatchDeleteAndCreateSingleShipment(false);
            Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
              $"AutoDispatchDeleteAndCreateSingleShipment (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");
            del.AutoDispatchDataChanged = autoDispatchDataChangedInAutoDispatchDeleteAndCreateSingleShipment;
            //Apply dates - and times if start and end times is equal
            ApplyTimes(del.Shipments.ActiveItems[0], null);
            Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
              $"ApplyTimes (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");
            shipmentsChanged = true;
          }
        }
        //Calc prices from ops
        del.WeightDataChanged = true;
        // Common tail for every path that did not return early: distances and resources are
        // restored and sharing factors adjusted even when no shipment changed.
        RestoreShipmentDistance(del);
        Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
          $"RestoreShipmentDistance (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

        shipmentResourceStorage.RestoreShipmentResourcesForShipmentsWithoutResources(del);
        Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
          $"RestoreShipmentResourcesForShipmentsWithoutResources (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

        del.AdjustShipmentSharingFactors(true);
        Util.AddTimeOutputDebug(ref traceTimer, (int) LogLevels.Level3,
          $"AdjustShipmentSharingFactors (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");

        return routePlans;
      }
      finally
      {
        // Runs on every exit, including the early null returns, so timing and the done entry are
        // logged each time.
        Util.AddTimeOutputDebug(ref totalTimer, (int) LogLevels.Level3,
          $"END PerformAutoDispatch (DEL_Id={del.DEL_Id} DEL_Guid:{del.DEL_Guid})");
        ActionLog.AutoDispatch.AddLogEntry("PerformAutoDispatch Done");
      }
    }

    /// <summary>
    /// Keeps routes in the route group, then drops routes marked for specific delivery options
    /// unless they support every option in DEO_Ids; unmarked routes pass, and an empty DEO_Ids lets
    /// every group member pass. Order is kept, each stage logs how many it removed, and a null list
    /// yields null rather than an empty one.
    /// </summary>
    private static List<Route> CleanRouteArray(List<Route> routes, int ROG_Id, List<int> DEO_Ids)
    {
      var correctRouteGroupRoutes = new List<Route>();
      if (routes == null)
        return null;

      foreach (var r in routes)
      {
        // Example: a route in groups 3 and 7 passes for ROG_Id 7; with ROG_Id 0 only routes whose
        // group list contains 0 pass.
        if (r.RouteGroupIds.Contains(ROG_Id))
        {
          correctRouteGroupRoutes.Add(r);
        }
      }
      if (correctRouteGroupRoutes.Count < routes.Count)
      {
        ActionLog.AutoDispatch.AddLogEntry($"{routes.Count - correctRouteGroupRoutes.Count} routes excluded; not member of route group");
      }

      var result = new List<Route>();
      foreach (var r in correctRouteGroupRoutes)
      {
        //Add Delivery option filtering here!
        if (r.ROU_SpecificDeliveryOptionsOnly != true ||
            DEO_Ids.All(DEO_Id => r.DeliveryOptions.Contains(DEO_Id)))
        {
          result.Add(r);
        }
      }
      if (result.Count < correctRouteGroupRoutes.Count)
      {
        ActionLog.AutoDispatch.AddLogEntry($"{correctRouteGroupRoutes.Count - result.Count} routes excluded; not allowing delivery option");
      }

      return result;
    }

    /// <summary>
    /// Used to fetch all routes and connect them
    /// </summary>
    public List<RoutePlan> GetRoutePlans(Data.Delivery del, bool homeDeliveryTimeWindowSelection = false,
      int extraGenerateDays = 0)
    {
      // Builds every candidate plan from the delivery's current position to its end address and
      // times it. Shipments up to the last one started or marked not to dispatch become fixed
      // leading legs. Depending on whether each end is a hub or an address, plans come from a
      // single pickup, delivery or direct route, a pickup plus delivery pair, or a breadth-first
      // chain of linehauls between optional pickup and delivery legs. Plans are then timed against
      // route capacities, optionally over several days, and sorted.
      List<Route> pickupRoutes = null;
      List<Route> deliveryRoutes = null;
      List<Route> lineHaulRoutes;
      List<Route> directRoutes = null;
      List<RoutePlan> result = new List<RoutePlan>();
      // existingShipmentsToKeep heads every plan; nextHubs maps a hub id to the delivery routes
      // leaving it, used to close linehaul chains.
      var existingShipmentsToKeep = new List<RoutePlanRoute>();
      var nextHubs = new Dictionary<int, List<Route>>();
      var startAddress = del.StartAddress;
      var endAddress = del.EndAddress;
      ActionLog.AutoDispatch.AddLogEntry(string.Format("GetRoutePlans from {0} {1} to {2} {3}", startAddress.ADR_HUB_Id != 0 ? "hub" : startAddress.ADR_ZipCode, startAddress.ADR_HUB_Id != 0 ? startAddress.HUB_Code : startAddress.ADR_City, endAddress.ADR_HUB_Id != 0 ? "hub" : endAddress.ADR_ZipCode, endAddress.ADR_HUB_Id != 0 ? endAddress.HUB_Code : endAddress.ADR_City));
      //Removing active index from list
      int activeIndex = -1;
      // Finds the last active shipment that has work started or is marked DontAutoDispatch; every
      // shipment up to and including it becomes a fixed leg, even unstarted ones before it.
      // Example: three shipments with index 1 started keep 0 and 1, and planning starts at
      // shipment 1's destination.
      int counter = 0;
      foreach (var shi in del.Shipments.ActiveItems.ToList())
      {
        if (shi.ProgressStatus == Data.Shipment.ProgressStatuses.WorkStarted || shi.DontAutoDispatch)
        {
          activeIndex = Math.Max(activeIndex, counter);
        }
        counter++;
      }
      if (activeIndex != -1)
      {
        //One equal or more is started or destination reached
        counter = 0;
        foreach (var shi in del.Shipments.ActiveItems.ToList())
        {
          if (counter <= activeIndex)
          {
            existingShipmentsToKeep.Add(_routePlanRouteFactory.Create(shi));
          }
          counter++;
        }
        //This is equal to startAddress in shipment, no need to add that
        if (activeIndex < del.Shipments.ActiveItems.Count)
        {
          // The search restarts at the last fixed shipment's destination, which the first new leg
          // must leave from.
          startAddress = del.Shipments.ActiveItems[activeIndex].AddressTo;
        }
        ActionLog.AutoDispatch.AddLogEntry($"Work started - changing starting address to {(startAddress.ADR_HUB_Id != 0 ? " hub " : startAddress.ADR_ZipCode)} {(startAddress.ADR_HUB_Id != 0 ? startAddress.HUB_Code : startAddress.ADR_City)}");
      }
      int maxDepth = 0;
      int routeInstanceDays = 0;
      // Defaults when the office is missing: depth 0, so no linehaul chain grows past its first
      // linehaul, no instance days, and cost per kilometer. A route group with its own cost method
      // overrides the office's.
      int routeGroupId = del.GetRouteGroupForAutoDispatch(homeDeliveryTimeWindowSelection);
      ACM_AutoDispatchCostCalculationMethod ACM_Id = ACM_AutoDispatchCostCalculationMethod.CostPerKilometer; //Normal method
      var office = _cache.Offices.GetSingle(del.OFF_Id);
      if (office != null)
      {
        maxDepth = office.OFF_AutoDispatchDepth;
        routeInstanceDays = office.OFF_AutoDispatchRouteInstanceDays;
        ACM_Id = office.OFF_ACM_Id;
      }

      if (routeGroupId != 0 && del.OFF_Id != 0)
      {
        var routeGroup = _cache.RouteGroups.GetSingle(del.OFF_Id, routeGroupId);
        if (routeGroup.ROG_ACM_Id != 0)
        {
          ACM_Id = (ACM_AutoDispatchCostCalculationMethod) routeGroup.ROG_ACM_Id;
        }
      }

      //End if we have any existing shipment to keep, start after those
      if (del.Shipments.ActiveItems.Count != 0 && existingShipmentsToKeep.Count == del.Shipments.ActiveItems.Count && endAddress == del.Shipments.ActiveItems[del.Shipments.ActiveItems.Count - 1].AddressTo)
      {
        // When fixed legs already cover every shipment and the last ends at the end address, that
        // one plan is returned without fetching or timing routes.
        ActionLog.AutoDispatch.AddLogEntry("Keep all existing shipments, done.");
        return new List<RoutePlan>() { CreateRoutePlan(existingShipmentsToKeep, (Route)null, ACM_Id) };
      }

      ActionLog.AutoDispatch.AddLogEntry($"Searching for routes with orderdate {del.DEL_OrderDate:d}, route group {(routeGroupId != 0 ? _cache.RouteGroups.GetSingle(del.OFF_Id, routeGroupId).Name : "[None]")}, instance route days {routeInstanceDays}");

      // Routes are looked up for the date of the base time from GetRouteBaseDate; routeTypes holds
      // the delivery option ids not marked deleted and feeds the option filter.
      var timeAfterPickup = GetRouteBaseDate(del);
      var routeTypes = del.DeliveryOptions.Where(x => x.Delete != true).Select(x => x.DDO_DEO_Id).ToList();
      //Start tesing routes
      if (PST_AutoDispatchSingleLeg(del) && startAddress.ADR_HUB_Id == 0 && endAddress.ADR_HUB_Id == 0) //No pickup or delivery routes
      {
        // Direct routes are considered only for single-leg service types and only when both ends
        // are plain addresses.
        directRoutes = CleanRouteArray(_routes.GetDirectRoutes(del.OFF_Id, timeAfterPickup.ToNodaLocalDate(), routeInstanceDays,
          startAddress.ADR_COU_Id, startAddress.ADR_ZipCode, startAddress.ADR_City, startAddress.ADR_Street, startAddress.ADR_StreetNo,
          endAddress.ADR_COU_Id, endAddress.ADR_ZipCode, endAddress.ADR_City, endAddress.ADR_Street, endAddress.ADR_StreetNo), routeGroupId, routeTypes);

        ActionLog.AutoDispatch.AddLogEntry($"Found {(directRoutes == null ? "null" : directRoutes.Count.ToString())} direct routes");

        foreach (var thisRoute in directRoutes ?? Enumerable.Empty<Route>())
        {
          ActionLog.AutoDispatch.AddLogEntry("     (" + thisRoute.ROU_Id + ") " + thisRoute.ROU_Name);
        }
      }
      lineHaulRoutes = CleanRouteArray(_routes.GetLineHaulRoutes(del.OFF_Id, timeAfterPickup.ToNodaLocalDate(), routeInstanceDays), routeGroupId, routeTypes);

      ActionLog.AutoDispatch.AddLogEntry($"Found {(lineHaulRoutes == null ? "null" : lineHaulRoutes.Count.ToString())} linehaul routes");
      foreach (var thisRoute in lineHaulRoutes ?? Enumerable.Empty<Route>())
        ActionLog.AutoDispatch.AddLogEntry("     (" + thisRoute.ROU_Id + ") " + thisRoute.ROU_Name + " (" + thisRoute.TerminalFrom?.Code + " --> " + thisRoute.TerminalTo?.Code + ")");

      // Linehauls are always fetched and a null result becomes an empty list, while the other
      // lists can stay null and later branches test for that.
      if (lineHaulRoutes == null)
      {
        lineHaulRoutes = new List<Route>();
      }

      //Pickup
      if (startAddress.ADR_HUB_Id == 0 && del.DEL_DEL_Id_CollectionFreight == 0)
      {
        // Pickup routes are fetched only when the journey starts at an address and the delivery is
        // not collection freight; a start at a hub leaves pickupRoutes null.
        pickupRoutes = CleanRouteArray(_routes.GetPickupRoutes(del.OFF_Id, startAddress.ADR_COU_Id, timeAfterPickup.ToNodaLocalDate(), routeInstanceDays, startAddress.ADR_ZipCode, startAddress.ADR_City, startAddress.ADR_Street, startAddress.ADR_StreetNo), routeGroupId, routeTypes);

        ActionLog.AutoDispatch.AddLogEntry($"Found {(pickupRoutes == null ? "null" : pickupRoutes.Count.ToString())} pickup routes");

        foreach (var thisRoute in pickupRoutes ?? Enumerable.Empty<Route>())
        {
          ActionLog.AutoDispatch.AddLogEntry("     (" + thisRoute.ROU_Id + ") " + thisRoute.ROU_Name);
        }
      }

      // Each fixed leg flagged AutoDispatchKeepShipment gets the matching route with the fewest
      // sharing points: a linehaul for hub-to-hub shipments, or a pickup route fetched for its own
      // origin for address-to-hub ones. Ties keep the first found, and with no match the leg's
      // Route2 is left as it was.
      foreach (var existingShipment in existingShipmentsToKeep.Where(x => x.Shipment != null && x.Shipment.AutoDispatchKeepShipment))
      {
        var minimumSharingPoints = Int32.MaxValue;
        if (existingShipment.Shipment.AddressFrom.ADR_HUB_Id != 0 && existingShipment.Shipment.AddressTo.ADR_HUB_Id != 0)
        {
          foreach (var thisRoute in lineHaulRoutes)
          {
            if (existingShipment.Shipment.AddressFrom.ADR_HUB_Id == thisRoute.HUB_Id_From &&
                existingShipment.Shipment.AddressTo.ADR_HUB_Id == thisRoute.HUB_Id_To)
            {
              if (thisRoute.ROU_SharingPoints < minimumSharingPoints)
              {
                existingShipment.Route2 = thisRoute;
                minimumSharingPoints = thisRoute.ROU_SharingPoints;
              }
            }
          }
        }
        else if (existingShipment.Shipment.AddressFrom.ADR_HUB_Id == 0 &&
                 existingShipment.Shipment.AddressTo.ADR_HUB_Id != 0)
        {
          var from = existingShipment.Shipment.AddressFrom;
          var pickup = CleanRouteArray(_routes.GetPickupRoutes(del.OFF_Id, from.ADR_COU_Id, timeAfterPickup.ToNodaLocalDate(), routeInstanceDays,
            from.ADR_ZipCode, from.ADR_City, from.ADR_Street, from.ADR_StreetNo), routeGroupId, routeTypes);

          foreach (var thisRoute in pickup ?? Enumerable.Empty<Route>())
          {
            if (existingShipment.Shipment.AddressTo.ADR_HUB_Id == thisRoute.HUB_Id_To)
            {
              if (thisRoute.ROU_SharingPoints < minimumSharingPoints)
              {
                existingShipment.Route2 = thisRoute;
                minimumSharingPoints = thisRoute.ROU_SharingPoints;
              }
            }
          }
        }
      }

      // Ending at an address fetches delivery routes and indexes them by origin hub, keeping only
      // routes whose origin terminal is absent or splits shipments and skipping duplicate route
      // ids per hub. Ending at a hub instead adds one plan per pickup route arriving there.
      if (endAddress.ADR_HUB_Id == 0)
      {
        deliveryRoutes = CleanRouteArray(_routes.GetDeliveryRoutes(del.OFF_Id, endAddress.ADR_COU_Id,
          timeAfterPickup.ToNodaLocalDate(), routeInstanceDays, endAddress.ADR_ZipCode, endAddress.ADR_City,
          endAddress.ADR_Street, endAddress.ADR_StreetNo), routeGroupId, routeTypes);

        ActionLog.AutoDispatch.AddLogEntry($"Found {(deliveryRoutes == null ? "null" : deliveryRoutes.Count.ToString())} delivery routes");

        foreach (var thisRoute in deliveryRoutes ?? Enumerable.Empty<Route>())
        {
          ActionLog.AutoDispatch.AddLogEntry("     (" + thisRoute.ROU_Id + ") " + thisRoute.ROU_Name);
        }

        if (deliveryRoutes != null)
        {
          //Store hlrs in dictionary with
          foreach (var route in deliveryRoutes)
          {
            if (route.TerminalFrom == null || route.TerminalFrom.HUB_SplitShipments)
            {
              List<Route> hlrs;
              if (!nextHubs.TryGetValue(route.HUB_Id_From, out hlrs))
              {
                hlrs = new List<Route>();
                nextHubs[route.HUB_Id_From] = hlrs;
              }

              var add = true;
              foreach (var route2 in hlrs)
              {
                if (route.ROU_Id == route2.ROU_Id)
                {
                  add = false;
                  break;
                }
              }
              if (add)
              {
                hlrs.Add(route);
              }
            }
          }
        }
      }
      else
      {
        if (pickupRoutes != null)
        {
          foreach (var pickup in pickupRoutes)
          {
            if (endAddress.ADR_HUB_Id == pickup.HUB_Id_To)
            {
              result.Add(CreateRoutePlan(existingShipmentsToKeep, pickup, ACM_Id));
            }
          }
        }
      }

      // Each direct route forms a plan of its own after the fixed legs.
      if (directRoutes != null)
      {
        foreach (var directRoute in directRoutes)
        {
          result.Add(CreateRoutePlan(existingShipmentsToKeep, directRoute, ACM_Id));
        }
      }

      //Make queue with possible combinations of pickup routes and linehaul routes and deliveryroutes
      if (deliveryRoutes != null && endAddress.ADR_HUB_Id == 0)
      {
        // Starting at a hub, or at the collection hub for collection freight, each delivery route
        // leaving that hub forms a one-leg plan.
        if (startAddress.ADR_HUB_Id != 0 || (del.DEL_DEL_Id_CollectionFreight != 0 && del.DEL_HUB_Id_CollectionFreight != 0))
        {
          foreach (var route in deliveryRoutes)
          {
            if (del.DEL_DEL_Id_CollectionFreight != 0 && del.DEL_HUB_Id_CollectionFreight != 0)
            {
              if (del.DEL_HUB_Id_CollectionFreight == route.HUB_Id_From)
              {
                result.Add(CreateRoutePlan(existingShipmentsToKeep, route, ACM_Id));
              }
            }
            else if (startAddress.ADR_HUB_Id == route.HUB_Id_From)
            {
              result.Add(CreateRoutePlan(existingShipmentsToKeep, route, ACM_Id));
            }
          }
        }
      }

      // Queue seeds are first-level chains: without pickups, linehauls leaving the start hub or
      // the collection hub; with pickups, each pickup paired with each linehaul leaving its
      // destination, when that terminal splits shipments.
      var queue = new Queue<QueueItem>();
      if (pickupRoutes == null)
      {
        foreach (var linehaul in lineHaulRoutes) //Ignories pickup
        {
          if (del.DEL_DEL_Id_CollectionFreight != 0 && del.DEL_HUB_Id_CollectionFreight != 0)
          {
            if (del.DEL_HUB_Id_CollectionFreight == linehaul.HUB_Id_From)
              queue.Enqueue(new QueueItem(linehaul, 1, linehaul));
          }
          else if (linehaul.HUB_Id_From == startAddress.ADR_HUB_Id)
          {
            queue.Enqueue(new QueueItem(linehaul, 1, linehaul));
          }
        }
      }
      else
      {
        foreach (var pickup in pickupRoutes)
        {
          foreach (var linehaul in lineHaulRoutes)
          {
            if (pickup.HUB_Id_To == linehaul.HUB_Id_From && pickup.TerminalTo.HUB_SplitShipments)
            {
              queue.Enqueue(new QueueItem(linehaul, 1, pickup, linehaul));
            }
          }
        }
      }

      //Start connecting pickups only if deliveryroutes exists (wait until last loop to end, when endpoint is reached)
      if (pickupRoutes != null && deliveryRoutes != null)
      {
        // Pickup and delivery routes meeting at the same hub form two-leg plans with no linehaul.
        foreach (var pickup in pickupRoutes)
        {
          foreach (var delivery in deliveryRoutes)
          {
            if (pickup.HUB_Id_To == delivery.HUB_Id_From)
            {
              result.Add(CreateRoutePlan(existingShipmentsToKeep, pickup, delivery, ACM_Id));
            }
          }
        }
      }

      //Start with the pickups and add all existing linehauls as queue
      while (queue.Count > 0)
      {
        // Each dequeued chain is recorded as a plan if it already ends at the end hub, or closed
        // with every delivery route in nextHubs at its arrival hub, and is then extended while its
        // level is below maxDepth. Example: maxDepth 3 allows chains of up to three linehauls.
        var item = queue.Dequeue();
        //If we end at hub, only add combinations of strings that ends at specific hub
        if (deliveryRoutes == null)
        {
          // With deliveryRoutes null the chain must itself arrive at the end address's hub to
          // become a plan.
          if (item.Route.HUB_Id_To == endAddress.ADR_HUB_Id)
          {
            result.Add(CreateRoutePlan(existingShipmentsToKeep, item, ACM_Id));
          }
        }
        else
        {
          List<Route> hlrs;
          // No delivery route leaving the arrival hub means this chain adds no plan, though it can
          // still be extended below.
          if (nextHubs.TryGetValue(item.Route.HUB_Id_To, out hlrs))
          {
            foreach (var newLast in hlrs)
            {
              result.Add(CreateRoutePlan(existingShipmentsToKeep, item, newLast, ACM_Id));
            }
          }
        }
        if (item.Level < maxDepth && item.Route.NextRoutes != null)
        {
          // NextRoutes is copied to an array under a lock on that list, so the loop iterates a
          // snapshot unaffected by code that changes it under the same lock.
          lock (item.Route.NextRoutes)
          {
            IEnumerable<Route> nextRoutes = item.Route.NextRoutes?.ToArray();
            foreach (var nextRoute in nextRoutes ?? Enumerable.Empty<Route>())
            {
              // A next route is queued only if its origin terminal splits shipments, it belongs to
              // the route group, it does not return to a terminal already in the chain, and it is
              // not the same route again; the chain is copied so branches do not share lists.
              if (nextRoute.TerminalFrom.HUB_SplitShipments && nextRoute.RouteGroupIds.Contains(routeGroupId) && !item.ReturnToTerminal(nextRoute) && item.Route.ROU_Id != nextRoute.ROU_Id)
              {
                queue.Enqueue(new QueueItem(nextRoute, item.Level + 1, new List<Route>(item.RouteChain), nextRoute));
              }
            }
          }
        }
      }
      ActionLog.AutoDispatch.AddLogEntry($"Found {result.Count.ToString()} route plans");
      foreach (var rp in result)
      {
        ActionLog.AutoDispatch.AddLogEntry("     " + rp.GetDescription(true));
      }

      ActionLog.AutoDispatch.AddLogEntry("Filtering route plans by schedule and setting actual dates and times. EarliestPickupTime: " + del.AutoDispatchStartTime.GetValueOrDefault(del.DEL_OrderDate.ToDateTime()).ToString("yyyy-MM-dd HH:mm"));

      // Off-time flags come from the service type and are false when it is missing.
      var service = _cache.ServiceTypes.GetSingle(del.OFF_Id, del.DEL_PST_Id);
      var offTimeIntermediate = service?.PST_OffTimeIntermediate == true;
      var offTimePickup = service?.PST_OffTimePickup == true;
      var offTimeDelivery = service?.PST_OffTimeDelivery == true;

      //Remove any invalid routepaln times when loading specific data
      if (homeDeliveryTimeWindowSelection || extraGenerateDays > 0)
      {
        // Multi-day mode times plans once per day from the base time, moved up to now if it has
        // passed. The day count is the home delivery setting's days, else extraGenerateDays, at
        // least 1, and capacities cover that many days plus 14. Example: 5 days loads 19 days of
        // capacity.
        var alreadyAddedDates = new HashSet<DateTime>();

        var homeDeliverySetting = del.HomeDeliverySetting;
        if (timeAfterPickup < Time.Now)
        {
          timeAfterPickup = Time.Now; //Set all data from today is it is needed
        }

        // result is emptied and rebuilt from allRoutePlans, a copy of the untimed candidates.
        var allRoutePlans = new List<RoutePlan>(result);

        result.Clear();
        int createOfMinimumDays = Math.Max(1, homeDeliverySetting?.HSE_DaysAvailableForChange ?? extraGenerateDays);
        // until caps arrival at the base day plus the setting's days; no setting or zero days
        // means no cap.
        LocalDate? until = GetUntilDate(timeAfterPickup, homeDeliverySetting?.HSE_DaysAvailableForChange);

        int totalDaysToLoadForCapacity = createOfMinimumDays + 14;
        var capacityForAllRoutes = GetRoutesCapacities(del.OFF_Id, totalDaysToLoadForCapacity, allRoutePlans,
          timeAfterPickup);

        for (int day = 0; day < createOfMinimumDays; day++)
        {
          // Each day re-times the list produced for the previous day, so plans that failed to time
          // drop out of later days and now-based copies added by CalculateRoutePlanTimes are
          // carried along.
          allRoutePlans =
            CalculateRoutePlanTimes(timeAfterPickup.AddDays(day), allRoutePlans, capacityForAllRoutes,
              offTimeIntermediate, offTimePickup, offTimeDelivery);
          foreach (var rp in allRoutePlans)
          {
            // Only plans with a valid start are kept, and those arriving after until are skipped.
            if (rp.ValidAutoDispatchStartTime(true))
            {
              var latestArrivalDay = rp.LatestArrivalTime.ToNodaLocalDate();
              if (until != null && latestArrivalDay > until)
                continue;

              // Without extraGenerateDays only the first plan per distinct latest arrival time is
              // kept across all days; with it every valid plan is kept. Each stored plan is a
              // clone taken at that day's timing.
              if (alreadyAddedDates.Add(rp.LatestArrivalTime) || extraGenerateDays > 0)
              {
                result.Add(rp.Clone());
              }
            }
          }
        }
      }
      else
      {
        // Single-pass mode times each plan once from the base time with 14 days of capacity.
        int maxDaysToCalculateCapacity = 14;
        var routesCapacities = GetRoutesCapacities(del.OFF_Id, maxDaysToCalculateCapacity, result, timeAfterPickup);
        result = CalculateRoutePlanTimes(timeAfterPickup, result, routesCapacities, offTimeIntermediate,
          offTimePickup, offTimeDelivery);
      }

      //Sort on arrival times,
      result.Sort();

      ActionLog.AutoDispatch.AddLogEntry($"{result.Count.ToString()} route plans remaining");
      foreach (var rp in result)
      {
        ActionLog.AutoDispatch.AddLogEntry("     " + rp.GetDescription(true));
      }

      ActionLog.AutoDispatch.AddLogEntry($"Returning {result.Count} route plans. Done.");
      return result;
    }

    /// <summary>
    /// Base time for route lookup and timing: now, to the minute, if work has started on an order
    /// dated before today; otherwise AutoDispatchStartTime, or the order date at the current clock
    /// hour and minute. Example: an order dated tomorrow with the clock at 14:35 gives tomorrow at
    /// 14:35.
    /// </summary>
    static DateTime GetRouteBaseDate(Data.Delivery del)
    {
      var workStarted =
        del.Shipments.ActiveItems.Any(s => s.ProgressStatus == Data.Shipment.ProgressStatuses.WorkStarted);
      if (workStarted && del.DEL_OrderDate < Time.TodayLocalDate)
        return Time.NowHourAndMinutes;

      return del.AutoDispatchStartTime ??
             del.DEL_OrderDate.ToDateTime().AddHours(Time.Now.Hour).AddMinutes(Time.Now.Minute);
    }

    /// <summary>
    /// Returns the last allowed arrival day, startDate's day plus the given count; null or 0 gives
    /// null, meaning no limit. Example: 5 days from day D gives D plus 5.
    /// </summary>
    static LocalDate? GetUntilDate(DateTime startDate, int? numberOfAvailableDays)
    {
      if (numberOfAvailableDays.GetValueOrDefault() == 0)
        return null;

      return startDate.Date.ToNodaLocalDate().AddDays(numberOfAvailableDays.Value);
    }

    /// <summary>
    /// Fills capacities only when there are plans; an empty plan list returns the factory's object
    /// without calling SetRouteCapacities.
    /// </summary>
    RouteCapacities GetRoutesCapacities(int OFF_Id, int extraDays, List<RoutePlan> result, DateTime autoDispatchStartDate)
    {
      RouteCapacities routeCapacities = _routeCapacitiesFactory.Create();
      if (result.Count == 0)
        return routeCapacities;

      routeCapacities.SetRouteCapacities(OFF_Id, extraDays, result, autoDispatchStartDate);
      return routeCapacities;
    }

    /// <summary>
    /// Gives callers a fresh, unfilled capacities object from the factory.
    /// </summary>
    public RouteCapacities CreateRouteCapacities()
    {
      return _routeCapacitiesFactory.Create();
    }

    /// <summary>
    /// Times each plan from pickupTime and keeps those whose timing succeeds. A kept plan whose
    /// start is not valid also gets a clone timed from now, added only if that timing succeeds with
    /// a valid start; the original stays in the list, so one plan can appear twice.
    /// </summary>
    static List<RoutePlan> CalculateRoutePlanTimes(DateTime pickupTime, List<RoutePlan> routePlans,
      RouteCapacities routeCapacities, bool offTimeIntermediate, bool offTimePickup, bool offTimeDelivery)
    {
      var result = new List<RoutePlan>();

      foreach (var rp in routePlans)
      {
        if (rp.CalculateRoutePlanTime(routeCapacities, pickupTime,
          offTimeIntermediate, offTimePickup, offTimeDelivery))
        {
          result.Add(rp);

          if (rp.ValidAutoDispatchStartTime(true) == false)
          {
            var rpNow = rp.Clone();

            if (rpNow.CalculateRoutePlanTime(routeCapacities, Time.Now, offTimeIntermediate,
                  offTimePickup, offTimeDelivery) &&
                rpNow.ValidAutoDispatchStartTime(true))
            {
              result.Add(rpNow);
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Plan legs in order: fixed legs, the queued chain, then the closing route r; costs are
    /// computed over all of them.
    /// </summary>
    RoutePlan CreateRoutePlan(List<RoutePlanRoute> existingShipmentsToKeep, QueueItem qi, Route r,
                              ACM_AutoDispatchCostCalculationMethod ACM_Id)
    {
      var result = _routePlanFactory.Create(ACM_Id);
      var myRoutes = new List<Route>(qi.RouteChain) {r};
      result.AddRoutes(existingShipmentsToKeep);
      result.AddRoutes(myRoutes);
      result.CalculateCosts();
      result.WaitingMinutes = 0; 
      result.Cost += (decimal)result.WaitingMinutes / 1440;
      return result;
    }

    /// <summary>
    /// Plan of fixed legs followed by the queued chain, used when the chain already ends at the end
    /// hub.
    /// </summary>
    RoutePlan CreateRoutePlan(List<RoutePlanRoute> existingShipmentsToKeep, QueueItem qi,
                              ACM_AutoDispatchCostCalculationMethod ACM_Id)
    {
      var result = _routePlanFactory.Create(ACM_Id);
      result.AddRoutes(existingShipmentsToKeep);
      result.AddRoutes(qi.RouteChain);
      result.CalculateCosts();

      return result;
    }

    /// <summary>
    /// Plan of fixed legs plus one route; a null route, as when every shipment is kept, gives a
    /// plan of fixed legs only.
    /// </summary>
    RoutePlan CreateRoutePlan(List<RoutePlanRoute> existingShipmentsToKeep, Route r,
                              ACM_AutoDispatchCostCalculationMethod ACM_Id)
    {
      var result = _routePlanFactory.Create(ACM_Id);
      result.AddRoutes(existingShipmentsToKeep);
      if (r != null)
      {
        result.AddRoute(r);
      }
      result.CalculateCosts();

      return result;
    }

    /// <summary>
    /// Plan of fixed legs, then r1 and r2 in that order, as used for pickup plus delivery pairs.
    /// </summary>
    RoutePlan CreateRoutePlan(List<RoutePlanRoute> existingShipmentsToKeep, Route r1, Route r2,
                              ACM_AutoDispatchCostCalculationMethod ACM_Id)
    {
      var result = _routePlanFactory.Create(ACM_Id);
      result.AddRoutes(existingShipmentsToKeep);
      result.AddRoute(r1);
      result.AddRoute(r2);
      result.CalculateCosts();

      return result;
    }
  }
}
