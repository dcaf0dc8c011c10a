/*
 * RouteSchema holds one timing rule for a route: plus days, an earliest and a latest time, an
 * interval, a specificity and one flag per weekday. RoutesResult bundles lists of routes, route
 * groups and schemas.
 */
using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.AutoDispatch
{
    public struct RouteSchema
    {
        public int AUD_ROU_Id                        { get; set; }
        public int AUD_AUT_Id                        { get; set; }
        public int AUD_PlusDays                      { get; set; }
        public LocalTime? AUD_EarliestTime           { get; set; }
        public LocalTime? AUD_LatestTime             { get; set; }
        public int Interval                          { get; set; }
        public int Specificity                       { get; set; }
        public bool ROU_MovePlusDaysToNextValidDay   { get; set; }
        public bool AUD_Monday                       { get; set; }
        public bool AUD_Tuesday                      { get; set; }
        public bool AUD_Wednesday                    { get; set; }
        public bool AUD_Thursday                     { get; set; }
        public bool AUD_Friday                       { get; set; }
        public bool AUD_Saturday                     { get; set; }
        public bool AUD_Sunday                       { get; set; }
    }

    public struct RoutesResult
    {
        /// <summary>
        /// Runs only for new RoutesResult(); default(RoutesResult) or an array element skips it and
        /// leaves all three lists null.
        /// </summary>
        public RoutesResult() {
            _routes = new List<Route>();
            _routeGroups = new List<RouteGroup>();
            _schemas = new List<RouteSchema>();
        }

        private List<Route> _routes;
        private List<RouteGroup> _routeGroups;
        private List<RouteSchema> _schemas;

        /// <summary>
        /// The lists are references, so copies of this struct share them: adding to Routes on a
        /// copy also shows in the original, while assigning a new list does not.
        /// </summary>
        public List<Route> Routes           { readonly get => _routes;      set => _routes = value; }
        public List<RouteGroup> RouteGroups { readonly get => _routeGroups; set => _routeGroups = value; }
        public List<RouteSchema> Schemas    { readonly get => _schemas;     set => _schemas = value; }
    }
}
