/*
 * Match tests a zip code against a like pattern and a start–stop range, and empty filters allow
 * any zip.
 */
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Common.Tests;

public class PriceServiceTimeTests
{
    /// <summary>
    /// With only a start given, 09999 still fails, so an empty stop keeps the lower bound alone.
    /// </summary>
    [Theory]
    [InlineData("41705", "", "", "", true)]
    [InlineData("41705", "417*", "", "", true)]
    [InlineData("42705", "417", "", "", false)]
    [InlineData("15000", "", "10000", "19999", true)]
    [InlineData("25000", "", "10000", "19999", false)]
    [InlineData("09999", "", "10000", "", false)]
    public void Match_ZipFilters(string zip, string like, string start, string stop, bool expected)
    {
        Assert.Equal(expected, PriceServiceTime.Match(zip, like, start, stop));
    }
}
