using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.GisProvider.Tests;

public class GisProviderJobTests
{
    /// <summary>Answers street searches with the given suggestions and zip/city-only searches with nothing.</summary>
    private sealed class FakeLocationProvider(params Address[] suggestions) : ILocationProvider
    {
        public List<Address> GetSuggestionsFromAddress(Address adr, LocationParameters parameters) =>
            string.IsNullOrEmpty(adr.Street) ? [] : suggestions.ToList();

        public Address GetCoordinateFromAddress(Address address, LocationParameters parameters) => null;
    }

    private static Address Suggestion(string street, string streetNo, APA_AddressPositionAccuracy accuracy) => new()
    {
        Street = street, StreetNo = streetNo, ZipCode = "10115", City = "Berlin",
        Coordinate = new Coordinate(accuracy, 52.53m, 13.38m)
    };

    private static readonly Address Typed = new() { Street = "Hauptstraße", StreetNo = "12", ZipCode = "10115", City = "Berlin" };

    [Theory]
    [InlineData("Hauptstrasse", true)] // a near spelling of the typed street is taken over the other street
    [InlineData("Lindenallee", false)] // below the similarity threshold: nothing is validated
    public void GetBestValidatedAddress_TakesTheSuggestionNearestTheTypedStreet(string suggestedStreet, bool accepted)
    {
        var other = Suggestion("Bahnhofweg", "3", APA_AddressPositionAccuracy.Street);
        var suggestion = Suggestion(suggestedStreet, "12", APA_AddressPositionAccuracy.Street);

        var best = ValidatedLocationResultsProvider.GetBestValidatedAddress(Typed, new FakeLocationProvider(other, suggestion), new LocationParameters());

        Assert.Same(accepted ? suggestion : null, best);
    }

    [Fact]
    public void Cache_ServesAStoredValueAndMissesAnUnknownKey()
    {
        var cache = new Cache<Address, Coordinate>(new Address.EqualityComparer());
        var coordinate = new Coordinate(52.53m, 13.38m);
        cache.Add(new Address { Street = "Hauptstraße", StreetNo = "12", City = "Berlin" }, coordinate);

        Assert.Same(coordinate, cache.Get(new Address { Street = "Hauptstraße", StreetNo = "12", City = "Berlin" }));
        Assert.False(cache.TryGetValue(new Address { Street = "Lindenallee", City = "Berlin" }, out _));
    }
}
