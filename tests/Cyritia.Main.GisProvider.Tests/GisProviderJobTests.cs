/*
 * Unit tests for the GIS provider: picking a validated address from a provider's suggestions, the
 * address-keyed cache, the coordinate pair comparer and hash, the text of a service log entry, a
 * polyline encode and decode round trip, and the HTTP sender's token sign-in. Each test builds its
 * own inputs and calls the code directly. The sender test alone changes shared state, the static
 * TestBaseUrl, and puts it back in a finally block so later tests are unaffected.
 */
using Cyritia.Main.Common.Tests;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Provider.MapNGuide;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Microsoft.Extensions.Logging.Abstractions;

namespace Cyritia.Main.GisProvider.Tests;

public class GisProviderJobTests
{
    /// <summary>Answers street searches with the given suggestions and zip/city-only searches with nothing.</summary>
    private sealed class FakeLocationProvider(params Address[] suggestions) : ILocationProvider
    {
        /// <summary>
        /// The suggestions go only to a lookup that has a street; a lookup by zip code and city
        /// alone gets an empty list.
        /// </summary>
        public List<Address> GetSuggestionsFromAddress(Address adr, LocationParameters parameters) =>
            string.IsNullOrEmpty(adr.Street) ? [] : suggestions.ToList();

        /// <summary>
        /// Every coordinate lookup answers null, so the suggestion list is the only data this
        /// provider gives the code under test.
        /// </summary>
        public Address GetCoordinateFromAddress(Address address, LocationParameters parameters) => null;
    }

    /// <summary>
    /// All suggestions share Typed's zip code and city and one coordinate, so street and street
    /// number are the only fields that can decide between them.
    /// </summary>
    private static Address Suggestion(string street, string streetNo, APA_AddressPositionAccuracy accuracy) => new()
    {
        Street = street, StreetNo = streetNo, ZipCode = "10115", City = "Berlin",
        Coordinate = new Coordinate(accuracy, 52.53m, 13.38m)
    };

    /// <summary>
    /// The address as entered, with no coordinate; each suggestion is measured against its street.
    /// </summary>
    private static readonly Address Typed = new() { Street = "Hauptstraße", StreetNo = "12", ZipCode = "10115", City = "Berlin" };

    [Theory]
    [InlineData("Hauptstrasse", true)] // a near spelling of the typed street is taken over the other street
    [InlineData("Lindenallee", false)] // below the similarity threshold: nothing is validated
    public void GetBestValidatedAddress_TakesTheSuggestionNearestTheTypedStreet(string suggestedStreet, bool accepted)
    {
        // A different street listed ahead of the candidate, so taking the first entry would fail
        // the test.
        var other = Suggestion("Bahnhofweg", "3", APA_AddressPositionAccuracy.Street);
        var suggestion = Suggestion(suggestedStreet, "12", APA_AddressPositionAccuracy.Street);

        var best = ValidatedLocationResultsProvider.GetBestValidatedAddress(Typed, new FakeLocationProvider(other, suggestion), new LocationParameters());

        // Assert.Same demands the very suggestion instance, not an equal copy; when nothing passes
        // the threshold the result must be null.
        Assert.Same(accepted ? suggestion : null, best);
    }

    [Fact]
    public void Cache_ServesAStoredValueAndMissesAnUnknownKey()
    {
        // Keys are matched through Address.EqualityComparer, so a separately built Address with
        // the same fields finds the stored entry.
        var cache = new Cache<Address, Coordinate>(new Address.EqualityComparer());
        var coordinate = new Coordinate(52.53m, 13.38m);
        cache.Add(new Address { Street = "Hauptstraße", StreetNo = "12", City = "Berlin" }, coordinate);

        Assert.Same(coordinate, cache.Get(new Address { Street = "Hauptstraße", StreetNo = "12", City = "Berlin" }));
        // An address with another street finds nothing, and TryGetValue reports false instead of
        // throwing.
        Assert.False(cache.TryGetValue(new Address { Street = "Lindenallee", City = "Berlin" }, out _));
    }

    [Fact]
    public void CoordinatePair_OtherRoutingParametersMakeAnotherCacheKeyAndEqualPairsHashAlike()
    {
        // The copy constructor takes the four positions from car; only Distance differs between
        // the two pairs.
        var car = new CoordinatePair(52.53m, 13.38m, 48.14m, 11.58m) { Distance = new Distance(1) };
        var truck = new CoordinatePair(car) { Distance = new Distance(2) };

        // The comparer counts Distance as part of the key, so the two pairs do not match.
        Assert.False(new CoordinatePair.EqualityComparer().Equals(car, truck));
        Assert.Equal(car.GetHashCode(), truck.GetHashCode()); // Equals sees the same four positions
    }

    [Fact]
    public void GeoServiceLogInformation_PrintsAnErrorPageReply()
    {
        var entry = new GeoServiceLogInformation { Path = "/route", Result = "<html>502 Bad Gateway</html>", HttpStatusCode = 502 };

        // ToString must include the reply body, here the HTML of a gateway error page.
        Assert.Contains("502 Bad Gateway", entry.ToString());
    }

    [Fact]
    public void Polyline_GentleCurveKeepsItsShape()
    {
        // A quarter circle in 2-degree steps: no single point turns by more than the tolerance.
        var arc = Enumerable.Range(0, 46).Select(i => new SimpleCoordinate(52m + 0.01m * (decimal)Math.Sin(i * Math.PI / 90), 13m + 0.016m * (decimal)Math.Cos(i * Math.PI / 90))).ToList();

        // Worked numbers: arc[23] lies at 46 degrees, about (52.00719, 13.01111), while the
        // chord's midpoint is (52.005, 13.008), off by more than 0.002 on each axis, well beyond
        // the 0.001 the assertion allows.
        var decoded = Polyline.Decode(Polyline.Encode(arc));

        // The middle of the arc stays on the route instead of being cut off by a straight chord.
        Assert.Contains(decoded, p => Math.Abs(p.LatitudeOrZero - arc[23].LatitudeOrZero) < 0.001m && Math.Abs(p.LongitudeOrZero - arc[23].LongitudeOrZero) < 0.001m);
    }

    private sealed class Credentials : IStsCredentialProvider
    {
        /// <summary>
        /// Fixed credentials that the sender receives as its credential source.
        /// </summary>
        public StsCredentials GetCredentials() => new() { ClientId = "client", ClientSecret = "secret" };
    }

    [Fact]
    public async Task RequestSender_EmptyCustomUrl_SignsInToTheHostedServiceWithABearerToken()
    {
        // /token answers with an access token; any other path gets "{}" only when it carries that
        // token as a bearer header, and null otherwise.
        using var listener = new LocalListener(r => r.Path == "/token" ? """{"access_token":"tok"}""" : r.Authorization == "Bearer tok" ? "{}" : null);
        // The static base URL sends all traffic to the local listener; it is shared by every
        // sender, so the finally block clears it.
        HttpClientRequestSender.TestBaseUrl = listener.BaseUrl;
        try
        {
            // The logger wraps a NullLogger, and the token provider points at the same listener.
            var sender = new HttpClientRequestSender(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance), new StsTokenProvider(listener.BaseUrl), new Credentials());
            // An empty custom URL is the case under test, and it is set before Init.
            sender.SetCustomUrl("");
            sender.Init();

            var (reply, message) = await sender.SendRequest<Dictionary<string, object>>("XLocate", "searchLocations", new StringContent("{}"));

            Assert.Equal("", message);
            Assert.NotNull(reply);
            // The last request seen by the listener carried the bearer token fetched from /token.
            Assert.Equal("Bearer tok", listener.Requests.Last().Authorization);
        }
        finally
        {
            // Cleared so that other tests reach the normal base URL.
            HttpClientRequestSender.TestBaseUrl = null;
        }
    }
}
