/*
 * Computes driving distance and travel time between addresses by requesting a route from the
 * Google Directions web service as XML. DistanceBetween first fills in missing coordinates through
 * the attached LocationProvider. CalculateDistanceAndTime then wraps the coordinate pair in a
 * Route, and CalculateRoute builds the request URL, downloads and parses the response, and writes
 * total kilometres, rounded minutes, decoded path points and waypoint order back onto that same
 * Route. Request options come from readonly fields; only language has an initial value, so the
 * other options stay null and are left out of the URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.XPath;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.GisProvider.Provider.Google
{
    [Model.ClassAccess(AOB_AccessObject.DistanceProvider)]
    public class DistanceProvider : IDistanceProvider
    {
        private readonly Mode? mode;
        private readonly Avoid? avoid;
        private readonly Language? language = Language.En;
        private readonly Units? units;
        private readonly bool? alternatives;
        private readonly bool sensor;

        public bool SupportsMapWaypoints { get { return false; } }
        public bool NeedsCoordinate { get { return true; } }
        public ILocationProvider LocationProvider { get; set; }

        /// <summary>
        /// Requires all four coordinates, and a null one raises ArgumentException before any
        /// request is made. The decimals are unwrapped into a route with no waypoints, and the
        /// returned pair carries that route's distance as its total and its minutes as its time.
        /// </summary>
        private CoordinatePair CalculateDistanceAndTime(CoordinatePair acp, DistanceParameters parameters)
        {
            CoordinatePair ret;

            if (acp.LatitudeFrom == null || acp.LongitudeFrom == null || acp.LatitudeTo == null || acp.LongitudeTo == null)
                throw new ArgumentException("At least one coordinate is null");

            Route<SimpleCoordinate> route = new Route<SimpleCoordinate>
            {
                Start = new SimpleCoordinate((decimal) acp.LatitudeFrom, (decimal) acp.LongitudeFrom),
                End = new SimpleCoordinate((decimal) acp.LatitudeTo, (decimal) acp.LongitudeTo)
            };
            route = CalculateRoute(route, parameters);


            ret = new CoordinatePair(route.Start, route.End)
            {
                Distance = new Distance { Total = route.Distance },
                Time = route.Minutes
            };
            return ret;
        }


        public Route<SimpleCoordinate> CalculateRoute(Route<SimpleCoordinate> route, DistanceParameters parameters)
        {
            // A missing or invalid start or end yields null instead of an exception, so callers
            // must check the result.
            if (route == null || route.Start == null || !route.Start.IsValidPosition
               || route.End == null || !route.End.IsValidPosition)
                return null;

            StringBuilder url = new StringBuilder(255);
            url.Append("http://maps.google.se/maps/api/directions/xml")
                .AppendFormat("?origin={0}", route.Start)
                .AppendFormat("&destination={0}", route.End);


            // The caller's waypoints follow the optimize:true flag, separated by '|', which lets
            // the service reorder them; the order it chooses comes back in waypoint_index.
            if (route.Waypoints.Count > 0)
            {
                url.AppendFormat("&waypoints={0}", "optimize:true");
                for (int i = 0; i < route.Waypoints.Count; i++)
                {
                    url.AppendFormat("|{0}", route.Waypoints[i]);
                }
            }

            // Each option is appended only when its field is non-null; as declared, only language
            // is set, so the query ends with "&language=En&sensor=False" before lowercasing.
            if (mode != null)
                url.Append("&mode=" + mode);

            if (alternatives != null)
                url.Append("&alternatives=" + alternatives);

            if (avoid != null)
                url.Append("&avoid=" + avoid);

            if (units != null)
                url.Append("&units=" + units);

            if (language != null)
                url.Append("&language=" + language);

            url.Append("&sensor=" + sensor);

            try
            {
                XPathDocument document;
                // The whole URL is lowercased, which turns those enum and boolean texts into "en"
                // and "false".
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.ToString().ToLower());
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            document = new XPathDocument(reader);
                        }
                    }
                }
                XPathNavigator navigator = document.CreateNavigator();
                // Sums the distances of every leg in metres and divides by 1000, so legs of 12000
                // and 500 give 12.5 km. Durations are summed in seconds and divided by 60, so 945
                // s gives 15.75, which is rounded to 16 below.
                double distance = ((double)navigator.Evaluate("sum(/DirectionsResponse/route/leg/distance/value)")) / 1000.0;
                double minutes = ((double)navigator.Evaluate("sum(/DirectionsResponse/route/leg/duration/value)")) / 60.0;
                foreach (XPathNavigator node in navigator.Select("/DirectionsResponse/route"))
                {
                    foreach (XPathNavigator leg in node.Select("leg"))
                    {
                        foreach (XPathNavigator step in leg.Select("step"))
                        {
                            XPathNavigator maneuver = step.SelectSingleNode("polyline/points");
                            if (maneuver != null)
                            {
                                // Decoded polyline points are appended after the caller's
                                // waypoints, and doubled backslashes in the XML text are reduced
                                // to single ones before decoding.
                                route.Waypoints.AddRange(Polyline.Decode(maneuver.Value.Replace("\\\\", "\\")));
                            }
                        }
                    }
                }
                // Each waypoint_index selects an entry from route.Waypoints; because the decoded
                // points were appended after the input waypoints, indices 0..n-1 still refer to
                // the waypoints the caller supplied.
                XPathNodeIterator orderNodes = navigator.Select("/DirectionsResponse/route/waypoint_index");
                while (orderNodes.MoveNext())
                {
                    int idx = int.Parse(orderNodes.Current.Value);
                    route.Order.Add(route.Waypoints[idx]);
                }
                route.Distance = (decimal)distance;
                route.Minutes = (int)Math.Round(minutes);
            }
            catch (Exception)
            {
                // Exceptions from the request or from parsing reach the caller unchanged.
                throw;
            }
            return route;
        }

        /// <summary>
        /// Without a LocationProvider, only coordinates already present are used. A coordinate that
        /// gets geocoded is stored on the passed address, which changes the caller's object.
        /// Returns null if either address still lacks a coordinate.
        /// </summary>
        public CoordinatePair DistanceBetween(Address addressFrom, Address addressTo, DistanceParameters parameters)
        {
            LocationParameters locParam;
            if (LocationProvider != null)
            {
                // The start address is geocoded with new parameters that carry only the cache
                // flag, while the destination uses parameters.GeoCodingParameters as given.
                if (!addressFrom.Coordinate.Valid())
                {
                    locParam = new LocationParameters()
                    {
                        DisableLocationCache = parameters.DisableLocationCache
                    };
                    addressFrom.Coordinate = LocationProvider.GetCoordinateFromAddress(addressFrom, locParam)?.Coordinate;
                }
                if (!addressTo.Coordinate.Valid())
                {
                    addressTo.Coordinate = LocationProvider.GetCoordinateFromAddress(addressTo, parameters.GeoCodingParameters)?.Coordinate;
                }
            }

            if (addressFrom.Coordinate == null || addressTo.Coordinate == null)
                return null;

            return CalculateDistanceAndTime(new CoordinatePair(addressFrom.Coordinate, addressTo.Coordinate), parameters);
        }
    }
}
