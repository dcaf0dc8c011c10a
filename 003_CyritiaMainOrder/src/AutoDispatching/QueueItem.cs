namespace Cyritia.Main.Order.AutoDispatching
{
    using System.Collections.Generic;

    /// <summary>
    /// Class that represents a traversal item in the directed graph (GBCFS)
    /// </summary>
    public class QueueItem
    {
        /// <summary>
        /// The route being moved on to from this item.
        /// </summary>
        public Route Route;

        public int Level;

        /// <summary>
        /// Routes already travelled on the path, in order; the list-taking constructor shares the
        /// caller's list rather than copying it.
        /// </summary>
        public List<Route> RouteChain;

        // track terminals visited on current route path
        private readonly Dictionary<int, bool> _affectedTerminals = new ();

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueItem"/> class.
        /// </summary>
        /// <param name="route">The route to move on to</param>
        /// <param name="level">The current level in the graph(instance variable)</param>
        public QueueItem(Route route, int level, Route r)
        {
            RouteChain = new List<Route>();
            this.Route = route;
            Level = level;
            AddRouteToChain(r);
        }

        /// <summary>
        /// Only RouteChain gets r2; the reassignment of the parameter leaves the Route field
        /// unchanged.
        /// </summary>
        public QueueItem(Route route, int level, Route r, Route r2)
            : this(route, level, r)
        {
            route = r2;
            AddRouteToChain(r2);
        }

        /// <summary>
        /// The caller's list is reused and then appended to, so the caller sees r added as well.
        /// </summary>
        public QueueItem(Route route, int level, List<Route> routes, Route r)
        {
            this.Route = route;
            Level = level;
            RouteChain = routes;
            foreach (Route rr in routes)
            {
                AddRouteTerminals(rr);
            }

            AddRouteToChain(r);
        }

        public void AddRouteToChain(Route r)
        {
            RouteChain.Add(r);
            AddRouteTerminals(r);
        }

        /// <summary>
        /// Hub id 0 means a zip-code end and is never tracked as a visited terminal.
        /// </summary>
        private void AddRouteTerminals(Route r)
        {
            if (r.HUB_Id_From != 0)
            {
                _affectedTerminals[r.HUB_Id_From] = true;
            }

            if (r.HUB_Id_To != 0)
            {
                _affectedTerminals[r.HUB_Id_To] = true;
            }
        }

        /// <summary>
        /// True when the route ends at a terminal already on this path; zip-code destinations never
        /// count as a return.
        /// </summary>
        public bool ReturnToTerminal(Route r)
        {
            if (r.HUB_Id_To != 0)
            {
                if (_affectedTerminals.ContainsKey(r.HUB_Id_To))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
