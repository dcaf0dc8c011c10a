/*
 * Geocodes addresses and reverse-geocodes coordinates through the Google Geocoding JSON API, using
 * one HttpClient with a five-second timeout that all instances share. Both directions build a
 * query URL with the stored access key and deserialise the reply into the nested result classes.
 * CreateListFromResult then turns each result into an Address and maps the result type to a
 * position accuracy. The synchronous interface methods wrap the async versions. Exceptions are
 * logged and, like non-success HTTP replies, turned into an empty list or null rather than thrown.
 */
using Newtonsoft.Json;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Model.Tables;
using static Cyritia.Main.GisProvider.Provider.Google.LocationProvider;

namespace Cyritia.Main.GisProvider.Provider.Google;

using System.Net.Http;
using Cyritia.Main.Utility;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

[Model.ClassAccess(AOB_AccessObject.DistanceProvider)]
public partial class LocationProvider : ILocationProvider
{
    private string AccessKey { get; init; }

    protected readonly ICyritiaLogger _cyritiaLogger;

    public LocationProvider(ICyritiaLogger cyritiaLogger, string accessKey)
	{
        _cyritiaLogger = cyritiaLogger;
        AccessKey = accessKey;
    }

    /// <summary>
    /// Maps a result type to a coarse accuracy, case-insensitively: exact places to House, roads
    /// and neighbourhoods to Street, postal codes and sublocalities to City, and localities and
    /// postal towns to Country. Country, administrative areas and any unlisted type give null.
    /// </summary>
    private static Cyritia.Main.Model.Tables.APA_AddressPositionAccuracy? GetAccuracy(string accuracy)
    {
        switch (accuracy.ToLower())
        {
            case "street_address":
            case "room":
            case "floor":
            case "post_box":
            case "subpremise":
            case "street_number":
            case "colloquial_area":
            case "point_of_interest":
                return APA_AddressPositionAccuracy.House;
            case "route":
            case "premise":
            case "neighborhood":
            case "intersection":
                return APA_AddressPositionAccuracy.Street;
            case "park":
            case "airport":
            case "postal_code":
            case "sublocality":
                return APA_AddressPositionAccuracy.City;
            case "locality":
            case "natural_feature":
            case "postal_town":
            case "political":
                return APA_AddressPositionAccuracy.Country;
            case "country":
            case "administrative_area_level_1":
            case "administrative_area_level_2":
            case "administrative_area_level_3":
                return null;
            default:
                return null;
        }
    }


    /// <summary>
    /// Returns the first suggestion, or null when the lookup found nothing or failed.
    /// </summary>
    public Address GetCoordinateFromAddress(Address address, LocationParameters parameters)
    {
        return GetSuggestionsFromAddress(address, parameters).FirstOrDefault();
    }

    public Address GetCoordinateFromAddress(string str, LocationParameters parameters)
    {
        // The whole free-text string goes into Street, where the setter trims it, and all other
        // parts stay empty.
        Address address = new Address
        {
            Street = (str),
        };
        return GetCoordinateFromAddress(address, parameters);
    }


    public List<Address> GetSuggestionsFromAddress(Address address, LocationParameters parameters)
    {
        // Task.Run moves the async work onto the thread pool so its continuations don't need the
        // caller's synchronization context, and the call blocks until the list is ready.
        return Task.Run(() => GetSuggestionsFromAddressAsync(address, parameters)).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Static, so every provider reuses one client; a request that runs longer than five seconds is
    /// cancelled, and the catch blocks log that.
    /// </summary>
    private static readonly HttpClient _client = new()
    {
        Timeout = TimeSpan.FromSeconds(5)
    };
    private static readonly char[] trimChars = [',', ' '];

    public async Task<List<Address>> GetSuggestionsFromAddressAsync(Address address, LocationParameters parameters)
    {
        try
        {
            //Argument checks
            ArgumentNullException.ThrowIfNull(address, nameof(address));

            // Only Street treats an empty string as missing. The other parts count as missing only
            // when null, and since their fields start as empty strings they are null only after an
            // explicit null assignment. Both checks throw inside the try, so callers get an empty
            // list and a log entry rather than the exception.
            if (string.IsNullOrEmpty(address.Street)
                && address.StreetNo == null
                && address.ZipCode == null
                && address.City == null
                && address.Country == null)
            {
                throw new ArgumentException("All address parts are null.");
            }

            string url;
            string adrStr;
            // Null parts concatenate as empty text: Street "Main St", StreetNo "5", ZipCode
            // "12345", City "Town" and an empty Country give "Main St 5,12345,Town,", then
            // "Main+St+5,12345,Town,".
            adrStr = (address.Street + " " + address.StreetNo + "," + address.ZipCode + "," + address.City + "," + address.Country);
            adrStr = adrStr.Replace(" ", "+"); //Space is not url friendly symbol
            if (string.IsNullOrEmpty(adrStr))
                return new List<Address>();

            // Collapses each run of commas followed by spaces into ", ". The trim then strips
            // leading and trailing commas and spaces, so the example ends as
            // "Main+St+5,12345,Town".
            Regex re = CommaAndSpaceRunRegex();
            adrStr = re.Replace(adrStr, ", ");
            adrStr = adrStr.Trim(trimChars);


            url = "https://maps.googleapis.com/maps/api/geocode/json?address=" + adrStr + "&key=" + AccessKey;
            using var response = await _client.GetAsync(url);
            // A non-success status returns an empty list without logging.
            if (!response.IsSuccessStatusCode)
            {
                return [];
            }

            // Deserialises the JSON body into Welcome by matching the lowercase property names of
            // the nested classes.
            var content = await response.Content.ReadAsAsync<Welcome>();

            return CreateListFromResult(content);
        }
        catch (Exception e)
        {

            _cyritiaLogger.LogError(e, "");
            return [];
        }
    }

    /// <summary>
    /// Builds one Address per result, in the order the service returned them. Each component is
    /// classified by its first type only; unmapped types such as locality are dropped, and a
    /// repeated type overwrites the earlier value.
    /// </summary>
    private static List<Address> CreateListFromResult(Welcome result)
    {
        List<Address> addresses = [];
        foreach (Result res in result.results)
        {
            var a = new Address();
            if (res.address_components != null)
            {
                foreach (var item in res.address_components)
                {
                    switch (item.types[0])
                    {
                        case "street_number":
                            a.StreetNo = item.long_name;
                            break;
                        case "route":
                            a.Street = item.long_name;
                            break;
                        case "postal_town":
                            a.City = item.long_name;
                            break;
                        case "postal_code":
                            a.ZipCode = item.long_name;
                            break;
                        case "country":
                            a.Country = item.long_name;
                            break;
                    }
                }
            }
            // The Latitude setter creates the Coordinate, so the accuracy assignment below has an
            // object to write to; accuracy comes from the result's first type.
            a.Latitude = (decimal)res.geometry.location.lat;
            a.Longitude = (decimal)res.geometry.location.lng;
            a.Coordinate.Longitude = a.Longitude;
            a.Coordinate.Latitude = a.Latitude;
            a.Coordinate.Accuracy = GetAccuracy(res.types[0]);

            addresses.Add(a);
        }


        return addresses;
    }


    public Address GetAddressFromCoordinate(SimpleCoordinate coordinate)
    {
        return Task.Run(() => GetAddressFromCoordinateAsync(coordinate)).GetAwaiter().GetResult();
    }

    public async Task<Address> GetAddressFromCoordinateAsync(SimpleCoordinate coordinate)
    {
        try
        {
            // Rejects empty or invalid coordinates; the exception is caught below, logged and
            // turned into null.
            if (coordinate.IsEmpty || coordinate.IsValidPosition == false)
                throw new ArgumentException("Coordinate is empty or invalid");

            string sLat;
            string sLon;
            string adrStr;
            // Invariant culture keeps '.' as the decimal separator, so 59.3 and 18.1 become
            // "59.3,18.1" rather than comma-decimal text that would break the latitude,longitude
            // pair.
            sLat = coordinate.Latitude.Value.ToString(CultureInfo.InvariantCulture);
            sLon = coordinate.Longitude.Value.ToString(CultureInfo.InvariantCulture);

            adrStr = sLat + "," + sLon;

            var url = "https://maps.googleapis.com/maps/api/geocode/json?latlng=" + adrStr + "&key=" + AccessKey;

            using var response = await _client.GetAsync(url);
            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            var content = await response.Content.ReadAsAsync<Welcome>();

            List<Address> result = CreateListFromResult(content);


            // Only the first result is kept, and the method returns null when the reply has none.
            return result.FirstOrDefault();

        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "Error in GetAddressFromCoordinate");
            return null;
        }
    }

    [GeneratedRegex("([,]+[ ]+)+")]
    private static partial Regex CommaAndSpaceRunRegex();





    /// <summary>
    /// Shapes of the Geocoding JSON response; the property names match the JSON keys exactly, since
    /// no naming attributes are applied.
    /// </summary>
    public class AddressComponent
    {
        public string long_name { get; set; }
        public string short_name { get; set; }
        public IList<string> types { get; set; }
    }

    public class Location
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Northeast
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Southwest
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Viewport
    {
        public Northeast northeast { get; set; }
        public Southwest southwest { get; set; }
    }

    public class Geometry
    {
        public Location location { get; set; }
        public string location_type { get; set; }
        public Viewport viewport { get; set; }
    }

    public class PlusCode
    {
        public string compound_code { get; set; }
        public string global_code { get; set; }
    }

    public class Result
    {
        public IList<AddressComponent> address_components { get; set; }
        public string formatted_address { get; set; }
        public Geometry geometry { get; set; }
        public string place_id { get; set; }
        public PlusCode plus_code { get; set; }
        public IList<string> types { get; set; }
    }

    /// <summary>
    /// Root of the response: the status text and the results that CreateListFromResult converts.
    /// </summary>
    public class Welcome
    {
        public IList<Result> results { get; set; }
        public string status { get; set; }
    }
}
