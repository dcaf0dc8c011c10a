/*
 * Holds one geographic position with an optional accuracy and a row id, and defines when two
 * positions count as the same. Equality through ==, through Equals and through the nested comparer
 * looks only at latitude and longitude, so accuracy, id and the fallback flag are ignored.
 * Instances can be built from a SimpleCoordinate or from a database row, and taken apart with
 * deconstruction.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.GisProvider.Data;

public class Coordinate
{
    public int GLO_Id { get; set; }
    public APA_AddressPositionAccuracy? Accuracy { get; set; }
    public decimal? Latitude { get; set; }
    public decimal? Longitude { get; set; }
    public bool IsResultFromFallback { get; set; }

    /// <summary>
    /// Only checks that both values are present, so a zero still counts here, unlike in Valid.
    /// </summary>
    public bool HavePosition => Latitude.HasValue && Longitude.HasValue;

    public Coordinate() { }
    public Coordinate(Coordinate coord)
    {
        Accuracy = coord.Accuracy;
        Latitude = coord.Latitude;
        Longitude = coord.Longitude;
    }
    public Coordinate(decimal latitude, decimal longitude)
    {
        Latitude = latitude;
        Longitude = longitude;
    }
    public Coordinate(APA_AddressPositionAccuracy? accuracy, decimal latitude, decimal longitude)
    {
        Accuracy = accuracy;
        Latitude = latitude;
        Longitude = longitude;
    }
    public Coordinate(int GLO_Id, APA_AddressPositionAccuracy? accuracy, decimal latitude, decimal longitude)
    {
        this.GLO_Id = GLO_Id;
        Accuracy = accuracy;
        Latitude = latitude;
        Longitude = longitude;
    }

    public  bool Equals(Coordinate other)
    {
        return (this == other);
    }

    public override bool Equals(object? obj)
    {
        return (obj is Coordinate coord) && Equals(coord);
    }
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Two null latitudes compare equal through lifted ==, so two coordinates without positions are
    /// equal, while a null and a set value are not.
    /// </summary>
    public static bool operator ==(Coordinate x, Coordinate y)
    {
        if (ReferenceEquals(x, y))
            return true;

        if (x is null || y is null)
            return false;

        return x.Latitude == y.Latitude && x.Longitude == y.Longitude;
    }
    public static bool operator !=(Coordinate x, Coordinate y)
    {
        return !(x == y);
    }

    /// <summary>
    /// Reads the source values with .Value, so a SimpleCoordinate missing either position throws
    /// InvalidOperationException.
    /// </summary>
    public static explicit operator Coordinate(SimpleCoordinate c) => new Coordinate(c.Latitude.Value, c.Longitude.Value);
    /// <summary>
    /// Expects the columns GLO_Id as an int, GLO_APA_Id, GLO_Latitude and GLO_Longitude. The
    /// positions go through their text form and decimal.Parse, which throws if a cell is empty or
    /// not a number.
    /// </summary>
    public static explicit operator Coordinate(DataRow dr)
    {
        Coordinate c = new Coordinate(
            (int)dr["GLO_Id"],
            (APA_AddressPositionAccuracy?)Util.CheckForNullInteger(dr["GLO_APA_Id"]),
            decimal.Parse(dr["GLO_Latitude"].ToString()),
            decimal.Parse(dr["GLO_Longitude"].ToString()));

        return c;
    }

    public override string ToString()
    {
        // A null part prints as empty text, giving for example "52.5," when the longitude is
        // missing.
        return Latitude.ToString() + "," + Longitude.ToString();
    }

    public bool Valid()
    {
        // Null and zero are treated alike here, so for example 52.5,0 is not valid.
        return (Latitude.GetValueOrDefault() != 0 && Longitude.GetValueOrDefault() != 0);
    }

    public void Deconstruct(out decimal? latitude, out decimal? longitude)
    {
        latitude = this.Latitude;
        longitude = this.Longitude;
    }

    public class EqualityComparer : IEqualityComparer<Coordinate>
    {
        public bool Equals(Coordinate x, Coordinate y)
        {
            return (x == y);
        }

        public int GetHashCode(Coordinate obj)
        {
            unchecked
            {
                var hash = 17;
                hash = hash * 23 + obj.Latitude.Value.GetHashCode();
                hash = hash * 23 + obj.Longitude.Value.GetHashCode();

                return hash;
            }
        }
    }
}
