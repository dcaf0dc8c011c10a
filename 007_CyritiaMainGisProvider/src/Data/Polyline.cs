/*
 * Converts lists of coordinates to and from a compact text form. Each point is rounded to five
 * decimals, stored as its difference from the previous point, and written as printable characters
 * in 5-bit chunks. Encode first drops points that lie nearly on a straight line between their
 * neighbours, so decoding an encoded list can return fewer points than went in. Decode reverses
 * only the character step and the differences, starting from 0,0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Cyritia.Main.GisProvider.Data;

public class Polyline
{
    public static string Encode(List<SimpleCoordinate> coords)
    {
        if (coords == null || coords.Count == 0)
            return string.Empty;

        var points = FilterColinearPoints(coords);

        StringBuilder sb = new StringBuilder(points.Count * 8);

        int lastLat = 0;
        int lastLng = 0;

        foreach (SimpleCoordinate point in points)
        {
            // For example 52.5 becomes 5250000. The first point is a difference from 0, so it is
            // written in full.
            int lat = (int)Math.Round((double)point.Latitude * 1e5);
            int lng = (int)Math.Round((double)point.Longitude * 1e5);

            int dLat = lat - lastLat;
            int dLng = lng - lastLng;

            lastLat = lat;
            lastLng = lng;

            EncodeSignedNumber(dLat, sb);
            EncodeSignedNumber(dLng, sb);
        }

        return sb.ToString();
    }

    private static void EncodeSignedNumber(int num, StringBuilder sb)
    {
        // The value is doubled so the low bit carries the sign, and negatives are inverted: -5
        // gives ~(-10) = 9, and 3 gives 6. Each 5-bit chunk before the last gets the 0x20 flag,
        // and 63 is added to reach printable characters, so 9 is written as 'H'.
        uint v = (uint)(num < 0 ? ~(num << 1) : (num << 1));
        while (v >= 0x20)
        {
            sb.Append((char)((0x20 | (v & 0x1f)) + 63));
            v >>= 5;
        }
        sb.Append((char)(v + 63));
    }

    private static List<SimpleCoordinate> FilterColinearPoints(List<SimpleCoordinate> coords, decimal tolerance = 0.0000001m)
    {
        if (coords.Count < 3)
            return coords.ToList();

        List<SimpleCoordinate> result = new List<SimpleCoordinate>();
        result.Add(coords[0]);

        for (int i = 1; i < coords.Count - 1; i++)
        {
            // The candidate is compared against the last kept point, not the previous input point,
            // so a run of small bends is merged until the turn measured from the kept point grows
            // past the limit.
            SimpleCoordinate a = result[result.Count - 1];
            SimpleCoordinate b = coords[i];
            SimpleCoordinate c = coords[i + 1];

            // The limit passed is 0.1 radians, about 5.7 degrees of turn at the middle point.
            if (!IsColinear(a, b, c, 0.1))
                result.Add(b);
        }

        result.Add(coords[coords.Count - 1]);
        return result;
    }

    private static bool IsColinear(Coordinate a, Coordinate b, Coordinate c, double angleToleranceRadians = 0.001)
    {
        // Scale longitude by cos(latitude) to account for spherical distortion
        decimal averageLatitude = (a.Latitude.Value + b.Latitude.Value + c.Latitude.Value) / 3.0m;
        // Longitude spacing shrinks with latitude: at 60 degrees the cosine is 0.5, so one degree
        // of longitude counts as about 55,660 m.
        double cos = Math.Cos((double)(averageLatitude * (decimal)Math.PI / 180.0m));

        // Convert degrees to meters (approx: 111,320 meters per degree latitude/longitude)
        double mPerDegLat = 111_320.0;
        double mPerDegLon = mPerDegLat * cos;

        // Convert each coordinate to approximate meters
        double ax = (double)a.Longitude * mPerDegLon;
        double ay = (double)a.Latitude * mPerDegLat;
        double bx = (double)b.Longitude * mPerDegLon;
        double by = (double)b.Latitude * mPerDegLat;
        double cx = (double)c.Longitude * mPerDegLon;
        double cy = (double)c.Latitude * mPerDegLat;

        // Direction vectors
        double ab_x = bx - ax;
        double ab_y = by - ay;
        double bc_x = cx - bx;
        double bc_y = cy - by;

        // A zero length means two points coincide. The method then reports them as colinear, so
        // the filter drops a repeated point.
        double abLength = Math.Sqrt(ab_x * ab_x + ab_y * ab_y);
        double bcLength = Math.Sqrt(bc_x * bc_x + bc_y * bc_y);

        // Avoid division by zero
        if (abLength == 0 || bcLength == 0)
            return true; // Points are identical; they're colinear by definition

        // Normalize
        double ab_xn = ab_x / abLength;
        // The turn angle is the arccos of the dot product of the unit directions. Straight on
        // gives 0 and a right angle gives about 1.57, so only nearly straight runs fall under the
        // limit.
        double ab_yn = ab_y / abLength;
        double bc_xn = bc_x / bcLength;
        double bc_yn = bc_y / bcLength;

        // Dot product
        double dot = ab_xn * bc_xn + ab_yn * bc_yn;

        // Clamp to [-1, 1] due to floating-point error
        dot = Math.Clamp(dot, -1.0, 1.0);

        // Angle in radians
        double angle = Math.Acos(dot);

        // Return whether angle is within tolerance
        return angle < angleToleranceRadians;
    }


    public static List<SimpleCoordinate> Decode(string polyline)
    {
        if (string.IsNullOrWhiteSpace(polyline))
            return new List<SimpleCoordinate>();

        ReadOnlySpan<char> span = polyline.AsSpan();
        int index = 0, lat = 0, lng = 0;

        List<SimpleCoordinate> coordinates = new List<SimpleCoordinate>(span.Length / 4);

        while (index < span.Length)
        {
            lat += DecodeNextValue(span, ref index);
            lng += DecodeNextValue(span, ref index);

            coordinates.Add(new SimpleCoordinate(lat * 1e-5m, lng * 1e-5m));
        }

        return coordinates;
    }

    private static int DecodeNextValue(ReadOnlySpan<char> span, ref int index)
    {
        int shift = 0, result = 0;
        while (true)
        {
            // Each character minus 63 gives a chunk. Its low five bits are placed above the
            // earlier chunks, and the 0x20 bit says more chunks follow. Text cut off inside a
            // value moves the index past the end and throws. For example 'H' gives 9 with no flag,
            // and the sign step turns 9 into ~4 = -5.
            int b = span[index++] - 63;
            result |= (b & 0x1f) << shift;
            if (b < 0x20)
                break;
            shift += 5;
        }

        return ((result & 1) == 0) ? (result >> 1) : ~(result >> 1);
    }
}
