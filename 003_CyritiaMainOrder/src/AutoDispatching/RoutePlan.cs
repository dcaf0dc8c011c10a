/*
 * Holds one candidate chain of legs for dispatching and scores it so that candidates can be
 * sorted. Legs are added as RoutePlanRoute wrappers built by the route factory.
 * CalculateRoutePlanTime walks them in list order, feeding each leg's finishing time into the
 * next, and stores the last one as LatestArrivalTime. CalculateCosts adds up sharing points of the
 * legs and of each distinct hub they touch, and CompareTo orders plans by cost and arrival time in
 * the priority chosen by the cost calculation method given at construction. AssignResources copies
 * the suggested OFF, EMP, VHC and SCO ids from the routes onto the legs, and Clone copies the plan
 * with cloned legs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class RoutePlan : IComparable
    {
		public static bool Active
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The order of this list is the order of travel: timing, resource assignment and
        /// GetDescription all walk it front to back, and ValidAutoDispatchStartTime reads its first
        /// element.
        /// </summary>
        public List<RoutePlanRoute> Routes
        {
            get
            {
                return _routes;
            }

            set
            {
                _routes = value;
            }
        }

        public int WaitingMinutes { get; set; }
        public decimal Cost { get; set; }
        public DateTime LatestArrivalTime { get; set; }
        private List<RoutePlanRoute> _routes = new List<RoutePlanRoute>();
        protected readonly IRoutePlanFactory _routePlanFactory;
        protected readonly IRoutePlanRouteFactory _routePlanRouteFactory;
        protected readonly ICache _cache;
        /// <summary>
        /// Chooses the ordering used by CompareTo; Clone passes it to the factory so that copies
        /// sort the same way.
        /// </summary>
        private readonly ACM_AutoDispatchCostCalculationMethod _ACM_Id;

        public RoutePlan(IRoutePlanFactory routePlanFactory, IRoutePlanRouteFactory routePlanRouteFactory, ICache cache, ACM_AutoDispatchCostCalculationMethod ACM_Id)
        {
            _routePlanFactory = routePlanFactory;
            _routePlanRouteFactory = routePlanRouteFactory;
            _cache = cache;
            _ACM_Id = ACM_Id;
        }

        /// <summary>
        /// Each Route is wrapped through the route factory and appended in input order; an empty
        /// list adds nothing.
        /// </summary>
        public void AddRoutes(List<Route> routes)
        {
            foreach(Route r in routes)
            {
                Routes.Add(_routePlanRouteFactory.Create(r));
            }
        }

        /// <summary>
        /// Appends the given leg objects themselves, not copies, so later changes to them show in
        /// this plan.
        /// </summary>
        public void AddRoutes(List<RoutePlanRoute> routes)
        {
            Routes.AddRange(routes);
        }

        public void AddRoute(RoutePlanRoute r)
        {
            Routes.Add(r);
        }

        public void AddRoute(Route r)
        {
            Routes.Add(_routePlanRouteFactory.Create(r));
        }

        /// <summary>
        /// Objects that are not a RoutePlan, including null, compare as equal (0).
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is RoutePlan)
            {
                RoutePlan rplan = (RoutePlan)obj;
                return CompareTo(rplan);
            }

            return 0;
        }

        /// <summary>
        /// A negative result means this plan ranks before rp. Costs are compared in whole
        /// hundredths: Cost 3.50 against 2.00 gives 350 - 200 = 150, so the cheaper plan sorts
        /// first. Only exactly equal costs go on to the tie-breaks.
        /// </summary>
        public int CompareTo(RoutePlan rp)
        {
            switch (_ACM_Id)
            {
                //Cost first, then ArrivalTime, then number of routes
                case ACM_AutoDispatchCostCalculationMethod.Minimize_Cost:
                    // Equal costs fall back to arrival time, earlier first, and then to fewer legs
                    // first.
                    if (Cost == rp.Cost)
                    {
                        int result = DateTime.Compare(LatestArrivalTime, rp.LatestArrivalTime);
                        if (result == 0)
                        {
                            //If both cost and time are the same, sort on the numer of routes
                            return Routes.Count.CompareTo(rp.Routes.Count);
                        }
                        return result;
                    }

                    return (Convert.ToInt32(Cost * 100) - Convert.ToInt32(rp.Cost * 100));

                //ArrivalTime first, then Cost, then number of routes
                case ACM_AutoDispatchCostCalculationMethod.Minimize_Time_Of_Last_Arrival:
                    // Equal arrival times fall back to cost in hundredths, and then to fewer legs
                    // first.
                    if (LatestArrivalTime.CompareTo(rp.LatestArrivalTime) == 0)
                    {
                        int result = (Convert.ToInt32(Cost * 100) - Convert.ToInt32(rp.Cost * 100));
                        if (result == 0)
                        {
                            //If both cost and time are the same, sort on the numer of routes
                            return Routes.Count.CompareTo(rp.Routes.Count);
                        }
                        return result;
                    }

                    return DateTime.Compare(LatestArrivalTime, rp.LatestArrivalTime);

                //Default minimize cost for waiting
                default:
                    // Any other method uses cost alone with no tie-break, so plans of equal cost
                    // compare as 0.
                    return (Convert.ToInt32(Cost * 100) - Convert.ToInt32(rp.Cost * 100));
            }

        }

        /// <summary>
        /// The result is always 16 characters: blanks when there is no value, otherwise the
        /// culture's short date and time, cut or padded to 16.
        /// </summary>
        private static string FormatDateTime(DateTime? t)
        {
            string s = "";
            if (t.HasValue)
            {
                s = t.Value.ToShortDateString() + " " + t.Value.ToShortTimeString();
            }

            return CutAndPad(s, 16);

        }

        public override string ToString()
        {
            return GetDescription(false);

        }
		
		/// <summary>
		/// Builds one fixed-width text line: the arrival time (16 characters), then the leg count
		/// and cost, then each leg name cut or padded to 20. When extended is set, each name is
		/// prefixed with its route id in brackets.
		/// </summary>
		public string GetDescription(bool extended)
        {

            StringBuilder sb = new StringBuilder();

            sb.Append(FormatDateTime(LatestArrivalTime));

            

            sb.Append("  ("); 
            // For 3 legs costing 12.5 this writes "3-" followed by "12.5)" padded to 8 characters;
            // a cost text longer than 7 characters loses its closing bracket to the cut.
            sb.Append(Routes.Count.ToString() + "-" + CutAndPad(Cost.ToString() +")", 8));
            sb.Append("   ");

            foreach (RoutePlanRoute r in Routes)
            {
                if (extended)
                {
                    sb.Append(" (" + r.ROU_Id.ToString() + ") " + CutAndPad(r.ROU_Name, 20));
                }
                else
                {
                    sb.Append(CutAndPad(r.ROU_Name, 20) + " ");
                }


            }

            return sb.ToString();
        }

        /// <summary>
        /// Cuts the text to at most length characters, then pads it with spaces on the right, so
        /// the result is always exactly length long.
        /// </summary>
        private static string CutAndPad(string str, int length)
        {
            if (str.Length < length)
                return str.PadRight(length);

            return str.Substring(0, length).PadRight(length);
        }

        /// <summary>
        /// A leg is touched only when it has a route and either no shipment, a shipment flagged
        /// AutoDispatchKeepShipment, or forceSuggestedResource is set. Other legs keep their
        /// suggested ids and leave first and last unchanged. first remembers the latest Pickup leg
        /// until a PointToPoint or LineHaul leg follows, and last remembers the latest LineHaul
        /// leg. The method always returns true.
        /// </summary>
        public bool AssignResources(bool forceSuggestedResource = false)
        {
            RoutePlanRoute first = null;
            RoutePlanRoute last = null;

            foreach (RoutePlanRoute r in Routes)
            {
                

                if(r.Route2 != null)
                {

                    if ((r.Shipment == null || r.Shipment.AutoDispatchKeepShipment) || forceSuggestedResource)
                    {
                        switch (r.Route2.Type)
                        {
                            case Route.Types.PointToPoint:
                                r.ROU_OFF_Id_Suggested = r.Route2.ROU_OFF_Id_LineHaul;
                                r.ROU_EMP_Id_Suggested = r.Route2.ROU_EMP_Id_LineHaul;
                                r.ROU_VHC_Id_Suggested = r.Route2.ROU_VHC_Id_LineHaul;
                                r.ROU_SCO_Id_Suggested = r.Route2.ROU_SCO_Id_LineHaul;
                                first = null;

                                break;

                            case Route.Types.Pickup:
                                r.ROU_OFF_Id_Suggested = r.Route2.ROU_OFF_Id_Pickup;
                                r.ROU_VHC_Id_Suggested = r.Route2.ROU_VHC_Id_Pickup;
                                r.ROU_EMP_Id_Suggested = r.Route2.ROU_EMP_Id_Pickup;
                                r.ROU_SCO_Id_Suggested = r.Route2.ROU_SCO_Id_Pickup;
                                first = r;
                                break;

                            case Route.Types.LineHaul:
                                r.ROU_OFF_Id_Suggested = r.Route2.ROU_OFF_Id_LineHaul;
                                r.ROU_VHC_Id_Suggested = r.Route2.ROU_VHC_Id_LineHaul;
                                r.ROU_EMP_Id_Suggested = r.Route2.ROU_EMP_Id_LineHaul;
                                r.ROU_SCO_Id_Suggested = r.Route2.ROU_SCO_Id_LineHaul;

                                // The most recent Pickup leg, if its office came out as 0, borrows
                                // this line-haul route's pickup ids. first is then cleared, so a
                                // later line haul cannot fill it again.
                                if (first != null && first.ROU_OFF_Id_Suggested == 0)
                                {
                                    first.ROU_OFF_Id_Suggested = r.Route2.ROU_OFF_Id_Pickup;
                                    first.ROU_VHC_Id_Suggested = r.Route2.ROU_VHC_Id_Pickup;
                                    first.ROU_EMP_Id_Suggested = r.Route2.ROU_EMP_Id_Pickup;
                                    first.ROU_SCO_Id_Suggested = r.Route2.ROU_SCO_Id_Pickup;
                                }

                                first = null;
                                last = r;

                                break;

                            case Route.Types.Delivery:
                                r.ROU_OFF_Id_Suggested = r.Route2.ROU_OFF_Id_Delivery;
                                r.ROU_VHC_Id_Suggested = r.Route2.ROU_VHC_Id_Delivery;
                                r.ROU_EMP_Id_Suggested = r.Route2.ROU_EMP_Id_Delivery;
                                r.ROU_SCO_Id_Suggested = r.Route2.ROU_SCO_Id_Delivery;

                                // A delivery leg whose own route gives office 0 takes the delivery
                                // ids of the most recent line-haul leg's route. last is not
                                // cleared, so several deliveries can borrow from the same line
                                // haul.
                                if (last != null && r.ROU_OFF_Id_Suggested == 0)
                                {
                                    r.ROU_OFF_Id_Suggested = last.Route2.ROU_OFF_Id_Delivery;
                                    r.ROU_VHC_Id_Suggested = last.Route2.ROU_VHC_Id_Delivery;
                                    r.ROU_EMP_Id_Suggested = last.Route2.ROU_EMP_Id_Delivery;
                                    r.ROU_SCO_Id_Suggested = last.Route2.ROU_SCO_Id_Delivery;
                                }


                                break;

                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Cost is rebuilt from zero on every call. Example: legs with 2 and 3 sharing points
        /// running over hubs 5→7 and 7→9 give 5 plus the sharing points of hubs 5, 7 and 9, each
        /// counted once.
        /// </summary>
        public void CalculateCosts()
        {
            Dictionary<int, ISelectableHub> hubs = new Dictionary<int, ISelectableHub>();
            Cost = decimal.Zero;
            foreach (RoutePlanRoute r in Routes)
            {
                if(r.Route2 != null)
                {
                    Cost += Convert.ToDecimal(r.Route2.ROU_SharingPoints);
                }
                else
                {
                    Cost += (decimal)1; //For shipment
                }
                
            }

            // Hubs are keyed by id alone, so the office of the first leg that names a hub decides
            // which cached hub is used; id 0 means no hub and is skipped.
            foreach (RoutePlanRoute r in Routes)
            {
                if (r.Route2 != null)
                {
                    if (r.Route2.HUB_Id_From != 0 && !hubs.ContainsKey(r.Route2.HUB_Id_From))
                    {
                        hubs[r.Route2.HUB_Id_From] = _cache.Hubs.GetSingle(r.Route2.OFF_Id, r.Route2.HUB_Id_From);
                    }

                    if (r.Route2.HUB_Id_To != 0 && !hubs.ContainsKey(r.Route2.HUB_Id_To))
                    {
                        hubs[r.Route2.HUB_Id_To] = _cache.Hubs.GetSingle(r.Route2.OFF_Id, r.Route2.HUB_Id_To);
                    }
                }
            }

            foreach (ISelectableHub h in hubs.Values)
            {
                Cost += h.HUB_SharingPoints;
            }
        }

        /// <summary>
        /// Returns false as soon as a leg without a shipment fails its schedule, and
        /// LatestArrivalTime is then left as it was. Legs carrying a shipment may be invalid
        /// without stopping the walk.
        /// </summary>
        public bool CalculateRoutePlanTime(RouteCapacities routeCapacities, DateTime startDate, bool offTimeIntermediate, bool offTimePickup, bool offTimeDelivery)
        {
            DateTime totalTime = startDate;

            // pickupHub ends as the first non-null terminal in list order, where a leg's
            // from-terminal counts before its to-terminal. deliveryHub ends as the last non-null
            // one, where a leg's to-terminal overrides its from-terminal.
            ISelectableHub pickupHub = null;
            ISelectableHub deliveryHub = null;
            //Find Pickup and Delivery Hub
            foreach (RoutePlanRoute r in Routes)
            {
                if (r.Route2 != null)
                {
                    if (pickupHub == null)
                    {
                        pickupHub = r.Route2.TerminalFrom;
                    }

                    if (pickupHub == null)
                    {
                        pickupHub = r.Route2.TerminalTo;
                    }

                    if (r.Route2.TerminalFrom != null)
                    {
                        deliveryHub = r.Route2.TerminalFrom;
                    }

                    if (r.Route2.TerminalTo != null)
                    {
                        deliveryHub = r.Route2.TerminalTo;
                    }
                }
            }

            // Hubs are compared by reference. A terminal matching the pickup hub gets the pickup
            // flag even when it is also the delivery hub. A terminal matching neither gets the
            // intermediate flag. Legs with no route keep both flags false.
            foreach (RoutePlanRoute r in Routes)
            {
                bool offTimeFrom = false;
                bool offTimeTo = false;
                if (r.Route2 != null)
                {
                    if (r.Route2.TerminalFrom == pickupHub)
                    {
                        offTimeFrom = offTimePickup;
                    }
                    else if (r.Route2.TerminalFrom == deliveryHub)
                    {
                        offTimeFrom = offTimeDelivery;
                    }
                    else
                    {
                        offTimeFrom = offTimeIntermediate;
                    }

                    if (r.Route2.TerminalTo == pickupHub)
                    {
                        offTimeTo = offTimePickup;
                    }
                    else if (r.Route2.TerminalTo == deliveryHub)
                    {
                        offTimeTo = offTimeDelivery;
                    }
                    else
                    {
                        offTimeTo = offTimeIntermediate;
                    }
                }

                // A leg without a route is timed as an unscheduled leg.
                if (r.Route2 != null && r.Route2.ROU_ScheduledTemplate)
                {

                    // Scheduled routes hand 14 as the maximum waiting days to the schedule lookup.
                    // The returned time becomes the start time for the next leg.
                    totalTime = r.SetFirstInstanceValuesFromSchema(totalTime, 14, offTimeFrom, offTimeTo, routeCapacities);
                }
                else
                {
                    totalTime = r.SetFirstInstanceValues(totalTime, offTimeFrom, offTimeTo);
                }

                if(r.Route2 != null && r.Route2.OFF_Id != 0)
                {
                    // A leg that finishes more days after startDate's date than the office allows
                    // is marked invalid. Example: with a start on the 1st and 7 days allowed, a
                    // leg finishing on the 9th fails.
                    if (totalTime.Date > startDate.Date.AddDays(_cache.Offices.GetSingle(r.Route2.OFF_Id).OFF_AutoDispatchRouteInstanceDays))
                    {
                        r.ValidAccordingToSchedule = false;
                    }
                }


                if (!r.ValidAccordingToSchedule)
                {
                    if (r.Shipment == null)
                    {
                        return false;
                    }
                }
            }

            // Reached only when every leg without a shipment stayed valid; the finishing time of
            // the last leg becomes the plan's arrival time.
            LatestArrivalTime = totalTime;

            return true;
        }

        /// <summary>
        /// The copy comes from the factory with the same cost method, takes over the scores and
        /// gets cloned legs. Leg fields can then change without touching this plan, while each
        /// Shipment object stays shared with the original.
        /// </summary>
        public RoutePlan Clone()
        {
            RoutePlan n = _routePlanFactory.Create(_ACM_Id);

            List<RoutePlanRoute> newRoutePlanRouteList = new List<RoutePlanRoute>();
            n.WaitingMinutes = WaitingMinutes;
            n.Cost = Cost;
            n.LatestArrivalTime = LatestArrivalTime;
            foreach (RoutePlanRoute r in Routes)
            {
                newRoutePlanRouteList.Add(r.Clone());
            }
            n.Routes = newRoutePlanRouteList;
            return n;
        }

        /// <summary>
        /// Returns false only when the flag is set and the first leg's cutoff is today and already
        /// past. Routes[0] is read only when the flag is true, so in that case Routes must hold at
        /// least one leg.
        /// </summary>
        public bool ValidAutoDispatchStartTime(bool currentTimeEarliestAutoDispatchTime)
        {
            if(currentTimeEarliestAutoDispatchTime && Routes[0].ValidAutoDispatchStartTime)
            {
                return false;
            }

            return true;

        }
    }
}
