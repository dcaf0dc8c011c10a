/*
 * Pairs a start address with an end address and a distance. It supplies a comparer under which two
 * pairs are equal when both addresses match by the address comparer. The distance plays no part in
 * that equality or hash.
 */
using Cyritia.Main.GisProvider.Data;
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider.Data;

public class AddressPair
{
    private static readonly Address.EqualityComparer addressComparer =
        new Address.EqualityComparer();

    public class EqualityComparer : IEqualityComparer<AddressPair>
    {
        public bool Equals(AddressPair x, AddressPair y) =>
            addressComparer.Equals(x.AddressFrom, y.AddressFrom) &&
            addressComparer.Equals(x.AddressTo, y.AddressTo);

        public int GetHashCode(AddressPair obj)
        {
            unchecked
            {
                int hash = 29;

                // A missing address adds nothing to the hash, so a pair with both addresses null
                // hashes to the seed 29.
                if (obj.AddressFrom != null)
                    hash = hash * 31 + addressComparer.GetHashCode(obj.AddressFrom);

                if (obj.AddressTo != null)
                    hash = hash * 31 + addressComparer.GetHashCode(obj.AddressTo);

                return hash;
            }
        }
    }

    public Address AddressFrom { get; set; }
    public Address AddressTo { get; set; }
    public Distance Distance { get; set; }

    public AddressPair()
    {
        // Because the distance is created here, a pair built by either constructor starts with a
        // non-null distance.
        Distance = new Distance();
    }

    public AddressPair(Address from, Address to)
        : this()
    {
        AddressFrom = from;
        AddressTo = to;
    }
}
