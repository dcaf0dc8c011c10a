/*
 * Geocoding contract that turns an address into candidate addresses or one best match; reverse
 * lookup is optional, since its default body returns null.
 */
using System.Collections.Generic;
using Cyritia.Main.GisProvider.Data;

namespace Cyritia.Main.GisProvider.Interfaces
{
    public interface ILocationProvider
    {
        List<Address> GetSuggestionsFromAddress(Address adr, LocationParameters parameters);
        Address GetCoordinateFromAddress(Address address, LocationParameters parameters);

        Address GetAddressFromCoordinate(SimpleCoordinate coordinate)
        {
            return null;
        }

    }
}
