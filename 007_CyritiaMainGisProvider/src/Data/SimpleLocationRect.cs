/*
 * A rectangle stored as two SimpleCoordinate corners. Equals compares the nullable parts directly,
 * so unlike SimpleCoordinate ==, a null part is not equal to 0. Union grows a rectangle to cover
 * another and returns corners normalized to minimum and maximum. Contains relies on a fixed corner
 * layout instead.
 */
using System;
using System.Linq;

namespace Cyritia.Main.GisProvider.Data
{
    public struct SimpleLocationRect
    {
        public SimpleLocationRect(SimpleCoordinate location1, SimpleCoordinate location2)
        {
            Location1 = location1;
            Location2 = location2;
        }
        public SimpleLocationRect(decimal latitude1, decimal longitude1, decimal latitude2, decimal longitude2) : this(new SimpleCoordinate(latitude1, longitude1), new SimpleCoordinate(latitude2, longitude2))
        {
        }

        public SimpleCoordinate Location1 { get; }

        public SimpleCoordinate Location2 { get; }

        public static bool operator ==(SimpleLocationRect rect1, SimpleLocationRect rect2)
        {
            return rect1.Equals(rect2);
        }
        public static bool operator !=(SimpleLocationRect rect1, SimpleLocationRect rect2)
        {
            return !rect1.Equals(rect2);
        }
        public override bool Equals(object obj)
        {
            // The GetType check means only another boxed SimpleLocationRect can match. After that,
            // a null part equals only another null.
            if (obj == null || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var r = (SimpleLocationRect)obj;

            if (Location1.Latitude == r.Location1.Latitude
                && Location1.Longitude == r.Location1.Longitude
                && Location2.Latitude == r.Location2.Latitude
                && Location2.Longitude == r.Location2.Longitude)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Hashes through SimpleCoordinate, which zero-defaults its parts, so rectangles that
        /// Equals calls equal always hash alike.
        /// </summary>
        public override int GetHashCode() { return HashCode.Combine(Location1, Location2); }
        /// <summary>
        /// Empty when either corner has a null part.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (!Location1.IsEmpty)
                {
                    return Location2.IsEmpty;
                }

                return true;
            }
        }
        /// <summary>
        /// If either side is empty, the other side is returned unchanged. Otherwise Location1 gets
        /// the smallest latitude and longitude and Location2 the largest. For example, (1,5)-(3,2)
        /// union (0,4)-(2,7) gives (0,2)-(3,7).
        /// </summary>
        public SimpleLocationRect Union(SimpleLocationRect rect)
        {
            if (IsEmpty)
            {
                return rect;
            }

            if (!rect.IsEmpty)
            {
                var left = Math.Min(Location1.LatitudeOrZero, Location2.LatitudeOrZero);
                var right = Math.Min(rect.Location1.LatitudeOrZero, rect.Location2.LatitudeOrZero);
                var minY = Math.Min(left, right);

                var left1 = Math.Min(Location1.LongitudeOrZero, Location2.LongitudeOrZero);
                var right1 = Math.Min(rect.Location1.LongitudeOrZero, rect.Location2.LongitudeOrZero);
                var minX = Math.Min(left1, right1);

                var left2 = Math.Max(Location1.LatitudeOrZero, Location2.LatitudeOrZero);
                var right2 = Math.Max(rect.Location1.LatitudeOrZero, rect.Location2.LatitudeOrZero);
                var maxY = Math.Max(left2, right2);

                var left3 = Math.Max(Location1.LongitudeOrZero, Location2.LongitudeOrZero);
                var right3 = Math.Max(rect.Location1.LongitudeOrZero, rect.Location2.LongitudeOrZero);
                var maxX = Math.Max(left3, right3);

                return new SimpleLocationRect(new SimpleCoordinate(minY, minX), new SimpleCoordinate(maxY, maxX));
            }

            return this;
        }

        public bool Contains(SimpleCoordinate loc)
        {
            // Location1 must hold the lower latitude and the higher longitude, and Location2 the
            // reverse. With corners (10,30) and (20,25), point (15,28) is inside. Lifted
            // comparisons return false when any part is null.
            return (loc.Latitude >= Location1.Latitude && loc.Latitude <= Location2.Latitude && loc.Longitude >= Location2.Longitude && loc.Longitude <= Location1.Longitude);
        }
    }
}
