/*
 * A latitude/longitude pair in which either part may be null. Equality, hashing, ToString and the
 * implicit conversion to Coordinate all read a missing part as zero. IsEmpty looks at the nulls
 * themselves, so a coordinate can be empty yet equal to (0, 0). Equals accepts another
 * SimpleCoordinate, or a Coordinate through the mixed == operator declared below.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider.Data
{
    public struct SimpleCoordinate
    {
        /// <summary>
        /// Both parts must be non-zero. A point on the equator or the prime meridian is not valid,
        /// and neither is one with a null part.
        /// </summary>
        public bool IsValidPosition => LatitudeOrZero != (decimal)0 && LongitudeOrZero != (decimal)0;
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public decimal LatitudeOrZero => Latitude.GetValueOrDefault();
        public decimal LongitudeOrZero => Longitude.GetValueOrDefault();
        public static SimpleCoordinate Empty => new SimpleCoordinate((decimal?)null, (decimal?)null);
        /// <summary>
        /// Empty when either part is null. For example, (null, 5) is empty, yet it compares equal
        /// to (0, 5).
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (Longitude.HasValue)
                {
                    return !Latitude.HasValue;
                }

                return true;
            }
        }

        public void Deconstruct(out decimal? latitude, out decimal? longitude)
        {
            latitude = Latitude;
            longitude = Longitude;
        }

        public override bool Equals(object obj)
        {
            if (obj is SimpleCoordinate)
            {
                var sd1 = (SimpleCoordinate)obj; 
                
                return this == sd1;
            }
            if(obj is Coordinate)
            {
                var c = obj as Coordinate;
                return c == this;
            }

            return false;
        }

        /// <summary>
        /// Compares the zero-defaulted parts, so null and 0 match: (null, 5) == (0, 5) is true.
        /// </summary>
        public static bool operator ==(SimpleCoordinate sd1, SimpleCoordinate sd2)
        {
            
            return (sd1.LatitudeOrZero == sd2.LatitudeOrZero && sd1.LongitudeOrZero == sd2.LongitudeOrZero);

        }

        public static bool operator !=(SimpleCoordinate sd1, SimpleCoordinate sd2)
        {
            return !(sd1 == sd2);
        }

        /// <summary>
        /// Newtonsoft deserializes through this constructor, matching the latitude and longitude
        /// parameters to JSON properties by name.
        /// </summary>
        [JsonConstructor]
        public SimpleCoordinate(decimal? latitude, decimal? longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;

           
        }
        public SimpleCoordinate(double? latitude, double? longitude)
        {
            // Converting a double to decimal throws OverflowException for NaN, infinity or
            // out-of-range values; a null part stays null.
            this.Latitude = latitude.HasValue?(decimal?)latitude.GetValueOrDefault(): null;
            this.Longitude = longitude.HasValue ? (decimal?)longitude.GetValueOrDefault() : null;
        }

        public override string ToString()
        {
            // Longitude is printed first, and a null part prints as 0.
            return $"Longitude: {LongitudeOrZero.ToString()}, Latitude: {LatitudeOrZero.ToString()}";
        }

        /// <summary>
        /// Hashes the same zero-defaulted values that == compares, so coordinates that compare
        /// equal also hash equal.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = unchecked((LongitudeOrZero.GetHashCode() * 397) ^ LatitudeOrZero.GetHashCode());
            return hash;
        }

        public static bool operator ==(Coordinate coord, SimpleCoordinate sd2)
        {

            // The Coordinate's parts are compared against the zero-defaulted parts of sd2, so a
            // null in sd2 matches a 0 in coord.
            return (coord.Latitude == sd2.LatitudeOrZero && coord.Longitude == sd2.LongitudeOrZero);
        }

        public static bool operator !=(Coordinate coord, SimpleCoordinate sd2)
        {
            return !(coord == sd2);
        }
        public static implicit operator Coordinate(SimpleCoordinate sc)
        {
            // Null parts become 0, so an empty coordinate converts to (0, 0).
            return new Coordinate(sc.LatitudeOrZero, sc.LongitudeOrZero);
        }
    }
}
