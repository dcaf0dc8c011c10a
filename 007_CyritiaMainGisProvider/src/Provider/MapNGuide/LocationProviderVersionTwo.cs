/*
 * Geocodes addresses and reverse-geocodes coordinates through a location web service. An address
 * or coordinate is turned into a search request object, serialized to JSON and sent through the
 * injected request sender as the searchLocations operation of the XLocate service. Each result in
 * the reply is mapped back to an address. Its coordinate comes from the reference or road-access
 * point, in a priority fixed by the constructor, and its accuracy comes from the result type.
 * Results without a usable coordinate are dropped, and failures are logged and returned as an
 * empty list or null instead of being thrown.
 */
using Newtonsoft.Json;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Provider.MapNGuide.API;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using API = Cyritia.Main.GisProvider.Provider.MapNGuide.API;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide;

[ClassAccess(AOB_AccessObject.XLocateV2Provider)]
public partial class LocationProviderVersionTwo : ILocationProvider
{
    protected readonly ICyritiaLogger _cyritiaLogger;

    /// <summary>
    /// Fixed at construction, this decides which of the two coordinates in a result GetCoordinate
    /// tries first.
    /// </summary>
    private readonly LocationPriorities _locationPriority;
    public readonly IRequestSender RequestSender;

    /// <summary>
    /// Same alternation as the GeneratedRegex on CountryCodeRegex; it is not used by the matching
    /// itself, so editing only this copy changes nothing.
    /// </summary>
    private const string pattern = "A[^ABC]|B[^CKPUX]|C[^BEJPQST]|D[EJKMOZ]|E[CEGHRST]|F[IJKMOR]|G[^CJKOVXZ]|H[KMNRTU]|I[DEL-OQ-T]|J[EMOP]|K[EGHIMNPRWYZ]|L[ABCIKR-VY]|M[^BIJ]|N[ACEFGILOPRUZ]|OM|P[AE-HK-NRSTWY]|QA|R[EOSUW]|S[^FPQUW]|T[^ABEIPQSUXY]|U[AGMSYZ]|V[ACEGINU]|WF|WS|YE|YT|Z[AMW]";

    private enum LocationPriorities
    {
        Reference,
        RoadAccess
    }

    public LocationProviderVersionTwo(ICyritiaLogger cyritiaLogger, RoutingAttributes ra, IRequestSender _requestSender)
    {
        _cyritiaLogger = cyritiaLogger;
        RequestSender = _requestSender;
        // Configures the injected sender from the routing attributes. URL and token are set before
        // Init runs, and the timeout is set after it.
        RequestSender.SetCustomUrl(ra.GetValue("GeoService.Location.Url"));
        RequestSender.SetCustomToken(ra.GetValue("GeoService.Location.Token"));
        RequestSender.Init();
        RequestSender.SetTimeout(10);
        // Only the presence of the key counts, so any value, even an empty one, selects
        // road-access-first. Without the key, reference coordinates come first.
        if (ra.ContainsKey("GisProvider.RoadAccessFirst"))
        {
            _locationPriority = LocationPriorities.RoadAccess;
            return;
        }

        _locationPriority = LocationPriorities.Reference;
    }
    public List<Data.Address> GetSuggestionsFromAddress(Data.Address searchAddress, LocationParameters _)
    {
        // Sync wrapper that runs the async search on the thread pool and blocks on its result, so
        // the continuations don't need the caller's synchronization context. Exceptions from the
        // search are caught inside the async method, so they don't surface here.
        return Task.Run(() => GetSuggestionsFromAddressAsync(searchAddress, _)).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Builds a structured address search and keeps only results that carry a coordinate. Any
    /// exception is logged and yields an empty list.
    /// </summary>
    public async Task<List<Data.Address>> GetSuggestionsFromAddressAsync(Data.Address searchAddress, LocationParameters _)
    {
        try
        {
            var request = ConvertAddressToSearchByAddressRequest(searchAddress);
            var content = ConvertToHTTPContent(request);

            (RootObject? response, string error) = await SendRequest<RootObject?>("XLocate", "searchLocations", content);

            // A non-empty error is only logged, and a response that came back with it is still
            // processed below.
            if (!string.IsNullOrWhiteSpace(error))
            {
                _cyritiaLogger.LogInformation("LocationProvider - XLocate/searchLocations/ Error:" + error);
            }

            if (response is not null)
            {
                var addresses = new List<Data.Address>();
                foreach (var result in response.results ?? [])
                {
                    if (result != null)
                    {
                        Data.Address address = ConvertResponseLocationToAddress(result);
                        // GetCoordinate sets Accuracy to null exactly when no coordinate could be
                        // read, so this drops results without a position.
                        if (address.Coordinate.Accuracy is not null)
                        {
                            addresses.Add(address);
                        }
                    }
                }
                return addresses;
            }
            // A null response yields an empty list, the same as an exception or a reply with no
            // results.
            return [];
        }
        catch (Exception e)
        {
            _cyritiaLogger.LogError(e, $"xLocateV2 failed to find address! {searchAddress.Street} {searchAddress.StreetNo} {searchAddress.ZipCode} {searchAddress.City}");
            return [];
        }
    }
    public Data.Address? GetCoordinateFromAddress(Data.Address address, LocationParameters parameters)
    {
        // Takes the first result that survived filtering, in the order the service returned them,
        // or null when there are none.
        return GetSuggestionsFromAddress(address, parameters).FirstOrDefault();
    }

    public Data.Address? GetAddressFromCoordinate(SimpleCoordinate coordinate)
    {
        return Task.Run(() => GetAddressFromCoordinateAsync(coordinate)).GetAwaiter().GetResult();
    }


    /// <summary>
    /// allowedCountryCode defaults to empty, which GetSearchOptions treats as no country filter.
    /// The public wrapper never passes one.
    /// </summary>
    private async Task<Data.Address?> GetAddressFromCoordinateAsync(SimpleCoordinate coordinate, string allowedCountryCode = "")
    {
        try
        {
            // Longitude becomes X and Latitude becomes Y. A null latitude or longitude makes the
            // cast throw, and the catch turns that into a logged null.
            var request = new SearchByPositionRequest()
            {
                coordinate = new()
                {
                    X = (double)coordinate.Longitude!,
                    Y = (double)coordinate.Latitude!
                },
                searchOptions = GetSearchOptions(allowedCountryCode)
            };
            var content = ConvertToHTTPContent(request);

            (RootObject? response, string error) = await SendRequest<RootObject?>("XLocate", "searchLocations", content);

            if (!string.IsNullOrWhiteSpace(error))
            {
                _cyritiaLogger.LogInformation("LocationProvider - XLocate/searchLocations/ Error:" + error);
            }

            if (response is not null)
            {
                var addresses = new List<Data.Address>();
                foreach (var result in response.results ?? [])
                {
                    if (result != null)
                    {
                        Data.Address address = ConvertResponseLocationToAddress(result);
                        if (address.Coordinate.Accuracy is not null)
                        {
                            addresses.Add(address);
                        }
                    }
                }
                // If no result had a coordinate, First throws on the empty list, and the catch
                // below logs it and returns null.
                return addresses.First();
            }
            return null;
        }
        catch (Exception e)
        {
            _cyritiaLogger.LogError(e, $"xLocateV2 failed to find address for location: {coordinate}");
            return null;
        }
    }


    /// <summary>
    /// Thin passthrough. The sender returns the deserialized body and an error text as a pair,
    /// which callers deconstruct. ConfigureAwait(false) keeps the continuation off the caller's
    /// context.
    /// </summary>
    protected async Task<Tuple<R, string>> SendRequest<R>(string service, string operation, HttpContent param)
    {
        var result = await RequestSender.SendRequest<R>(service, operation, param).ConfigureAwait(false);

        return result;
    }
    private Data.Address ConvertResponseLocationToAddress(Result result)
    {
        var location = result.location;
        var accuracy = GetAccuracy(result);
        var coordinate = GetCoordinate(location, accuracy);

        // City prefers the district and falls back to the city, while City2 always holds the plain
        // city. For example, district "Altstadt" with city "Bonn" gives City "Altstadt" and City2
        // "Bonn".
        return new()
        {
            Street = location.address.street,
            StreetNo = location.address.houseNumber,
            ZipCode = location.address.postalCode,
            City = location.address.district ?? location.address.city,
            Country = location.address.country,
            Coordinate = coordinate,
            FormattedAddress = location.formattedAddress,
            City2 = location.address.city,
        };
    }

    private Data.Coordinate GetCoordinate(Location returnedAddress, APA_AddressPositionAccuracy apa)
    {
        double? coordinatedX = null;
        double? coordinatedY = null;
        // Each axis falls back separately. With Reference priority, a result with no
        // referenceCoordinate and a roadAccessCoordinate of x 8.4, y 49.0 yields 8.4/49.0. Because
        // x and y are non-nullable, a coordinate object that is present always supplies both.
        switch (_locationPriority)
        {
            case LocationPriorities.Reference:
                coordinatedX = returnedAddress?.referenceCoordinate?.x ?? returnedAddress?.roadAccessCoordinate?.x;
                coordinatedY = returnedAddress?.referenceCoordinate?.y ?? returnedAddress?.roadAccessCoordinate?.y;
                break;
            case LocationPriorities.RoadAccess:
                coordinatedX = returnedAddress?.roadAccessCoordinate?.x ?? returnedAddress?.referenceCoordinate?.x;
                coordinatedY = returnedAddress?.roadAccessCoordinate?.y ?? returnedAddress?.referenceCoordinate?.y;
                break;
        }
        // When no coordinate is found, all three fields are null, and the null Accuracy is what
        // the search methods filter on.
        if (coordinatedX is null || coordinatedY is null)
        {
            return new Data.Coordinate()
            {
                Longitude = null,
                Latitude = null,
                Accuracy = null,
            };
        }

        // X is stored as Longitude and Y as Latitude, converted from double to decimal.
        return new Data.Coordinate()
        {
            Longitude = (decimal?)coordinatedX,
            Latitude = (decimal?)coordinatedY,
            Accuracy = apa,
        };
    }

    /// <summary>
    /// Interpolated addresses rank only as Street, not House. UNSPECIFIED, any unlisted type and a
    /// null type all fall to City.
    /// </summary>
    static APA_AddressPositionAccuracy GetAccuracy(Result result)
    {
        return result.type switch
        {
            "LOCALITY" => APA_AddressPositionAccuracy.City,
            "POSTAL_CODE" => APA_AddressPositionAccuracy.PostalCode,
            "STREET" => APA_AddressPositionAccuracy.Street,
            "EXACT_ADDRESS" => APA_AddressPositionAccuracy.House,
            "INTERPOLATED_ADDRESS" => APA_AddressPositionAccuracy.Street,
            "UNSPECIFIED" => APA_AddressPositionAccuracy.City,
            _ => APA_AddressPositionAccuracy.City,
        };
    }

    /// <summary>
    /// Serializes any request object to indented JSON in a UTF-8 application/json body. The "$type"
    /// value the service sees comes from each request class's own type property, mapped by
    /// JsonProperty.
    /// </summary>
    private static StringContent ConvertToHTTPContent(object byAddressRequest)
    {
        var serializeOptions = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.Auto
        };

        var serializedAddressRequest = JsonConvert.SerializeObject(byAddressRequest, Newtonsoft.Json.Formatting.Indented, serializeOptions);
        return new StringContent(serializedAddressRequest, Encoding.UTF8, "application/json");
    }


    private static SearchByTextRequest ConvertAddressToSearchByTextRequest(Data.Address address)
    {
        return new SearchByTextRequest
        {
            text = address.Street + " " + address.StreetNo + " " + address.ZipCode + " " + address.City
        };
    }
    /// <summary>
    /// Blank fields become null through WhiteSpaceToNull, so they are sent as JSON null instead of
    /// empty strings. District and subdistrict are always null. The country filter comes from
    /// CountryCode, while Country is sent as an address field.
    /// </summary>
    private static SearchByAddressRequest ConvertAddressToSearchByAddressRequest(Data.Address address)
    {
        return new SearchByAddressRequest()
        {
            address = new()
            {
                country = WhiteSpaceToNull(address.Country),
                state = WhiteSpaceToNull(address.State),
                postalCode = WhiteSpaceToNull(address.ZipCode),
                city = WhiteSpaceToNull(address.City),
                district = null,
                subdistrict = null,
                street = WhiteSpaceToNull(address.Street),
                houseNumber = WhiteSpaceToNull(address.StreetNo),
            },
            searchOptions = GetSearchOptions(address.CountryCode)
        };
    }
    /// <summary>
    /// The output country format is always ISO alpha-2. Null or empty input gives no country
    /// filter. Otherwise the code is upper-cased and trimmed: " de " becomes "DE", which validates
    /// and restricts results to that one country. An invalid code such as "XX" leaves
    /// allowedCountries null, so the search runs unrestricted instead of failing. Whitespace-only
    /// input trims to "" and also ends unrestricted.
    /// </summary>
    private static SearchOption GetSearchOptions(string? countryCode)
    {
        if(String.IsNullOrEmpty(countryCode))
        {
            return new SearchOption()
            {
                outputCountryType = CountryType.ISO_3166_1_ALPHA_2
            };
        }
        countryCode = countryCode.ToUpper().Trim();
        string[]? allowedCountries = null;
        if(ValidateCountryCode_ISO3166(countryCode))
        {
            allowedCountries = [countryCode];
        }

        return new SearchOption()
        {
            allowedCountries = allowedCountries,
            outputCountryType = CountryType.ISO_3166_1_ALPHA_2
        };

    }

    /// <summary>
    /// The cheap checks run first: exactly two characters, all letters, then the regex. Input is
    /// upper-cased, so "de" passes via D[EJKMOZ]. Every alternative in the regex is two characters
    /// long, so on a two-character string an unanchored match covers the whole code. char.IsLetter
    /// also accepts non-ASCII letters, which the regex then rejects.
    /// </summary>
    public static bool ValidateCountryCode_ISO3166(string countryCode)
    {
        if(countryCode.Length != 2) return false;
        if(!countryCode.All(char.IsLetter)) return false;

        return CountryCodeRegex().IsMatch(countryCode.ToUpper());
    }

    /// <summary>
    /// Free-text search request, where the "$type" value names the request kind for the service.
    /// </summary>
    public class SearchByTextRequest
    {
        [JsonProperty("$type")]
        public string type { get; set; } = "SearchByTextRequest";
        public string text { get; set; }
        public SearchOption searchOptions { get; set; }
    }

    /// <summary>
    /// Structured search request, built by ConvertAddressToSearchByAddressRequest.
    /// </summary>
    public class SearchByAddressRequest
    {
        [JsonProperty("$type")]
        public string type { get; set; } = "SearchByAddressRequest";
        public Address address { get; set; }
        public SearchOption searchOptions { get; set; }
    }
    /// <summary>
    /// Reverse-geocoding request, built from a coordinate by GetAddressFromCoordinateAsync.
    /// </summary>
    public class SearchByPositionRequest
    {
        [JsonProperty("$type")]
        public string type { get; set; } = "SearchByPositionRequest";
        public API.Coordinate coordinate { get; set; }
        public SearchOption searchOptions { get; set; }
    }

    /// <summary>
    /// Deserialized reply. A null results list is treated as empty by the loops above.
    /// </summary>
    public class RootObject
    {
        [JsonProperty("$type")]
        public string type { get; set; }
        public List<Result> results { get; set; }
    }

    public class Result
    {
        public Location location { get; set; }
        public string type { get; set; }
        public MatchQuality matchQuality { get; set; }
    }

    /// <summary>
    /// Holds both candidate positions. Either may be absent, and GetCoordinate falls back from one
    /// to the other.
    /// </summary>
    public class Location
    {
        public ReferenceCoordinate referenceCoordinate { get; set; }
        public RoadAccessCoordinate roadAccessCoordinate { get; set; }
        public Address address { get; set; }
        public string formattedAddress { get; set; }
    }

    public class Address
    {
        public string country { get; set; }
        public string state { get; set; }
        public string province { get; set; }
        public string postalCode { get; set; }
        public string city { get; set; }
        public string district { get; set; }
        public string subdistrict { get; set; }
        public string street { get; set; }
        public string houseNumber { get; set; }
    }


    /// <summary>
    /// GetSearchOptions leaves allowedCountries null whenever no valid country code is given.
    /// </summary>
    public class SearchOption
    {
        public string[] allowedCountries { get; set; }
        public CountryType? outputCountryType { get; set; }
    }

    /// <summary>
    /// StringEnumConverter sends the member name, such as "ISO_3166_1_ALPHA_2", instead of its
    /// number.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum CountryType
    {
        ISO_3166_1_ALPHA_2,
        ISO_3166_1_ALPHA_3,
        LICENSE_PLATE,
        NAME
    }

    public class ReferenceCoordinate
    {
        public double x { get; set; }
        public double y { get; set; }
    }

    public class RoadAccessCoordinate
    {
        public double x { get; set; }
        public double y { get; set; }
    }

    public class MatchQuality
    {
        public double totalScore { get; set; }
        public AddressScores addressScores { get; set; }
    }

    public class AddressScores
    {
        public double country { get; set; }
        public double state { get; set; }
        public double postalCode { get; set; }
        public double city { get; set; }
        public double district { get; set; }
        public double street { get; set; }
        public double houseNumber { get; set; }
    }

    /// <summary>
    /// Compiled at build time by the regex source generator. This is the pattern
    /// ValidateCountryCode_ISO3166 actually uses.
    /// </summary>
    [GeneratedRegex("A[^ABC]|B[^CKPUX]|C[^BEJPQST]|D[EJKMOZ]|E[CEGHRST]|F[IJKMOR]|G[^CJKOVXZ]|H[KMNRTU]|I[DEL-OQ-T]|J[EMOP]|K[EGHIMNPRWYZ]|L[ABCIKR-VY]|M[^BIJ]|N[ACEFGILOPRUZ]|OM|P[AE-HK-NRSTWY]|QA|R[EOSUW]|S[^FPQUW]|T[^ABEIPQSUXY]|U[AGMSYZ]|V[ACEGINU]|WF|WS|YE|YT|Z[AMW]")]
    private static partial Regex CountryCodeRegex();
    /// <summary>
    /// Returns null for null, empty or whitespace-only input and the string unchanged otherwise, so
    /// " Main " keeps its spaces.
    /// </summary>
    private static string WhiteSpaceToNull(string s)
    {
        if(!string.IsNullOrWhiteSpace(s))
            return s;
        return null;
    }

}
