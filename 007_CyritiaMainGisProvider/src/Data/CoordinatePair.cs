/*
 * Carries a start and an end position with an optional travel time and distance, and rebuilds such
 * pairs from cached database rows. Plain equality looks only at the four positions. The nested
 * comparer also requires the same request hash on the distance, so it keys results per set of
 * request parameters. Rows store the route shape as gzip-compressed text of an encoded polyline,
 * which is decompressed and decoded into waypoints; any failure there leaves the waypoints null
 * and the row still loads.
 */
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;

namespace Cyritia.Main.GisProvider.Data;
public class CoordinatePair
{
    public int Id { get; set; }
    public decimal? LatitudeFrom { get; set; }
    public decimal? LongitudeFrom { get; set; }
    public decimal? LatitudeTo { get; set; }
    public decimal? LongitudeTo { get; set; }
    public int? Time { get; set; }
    public Distance? Distance { get; set; }

    public CoordinatePair() { }

    public CoordinatePair(CoordinatePair cp) 
        : this(cp.LatitudeFrom, cp.LongitudeFrom, cp.LatitudeTo, cp.LongitudeTo, cp.Distance, cp.Time)
    {
    }

    public CoordinatePair(Coordinate from, Coordinate to) 
        : this(from.Latitude, from.Longitude, to.Latitude, to.Longitude)
    {
    }

    public CoordinatePair(decimal? latitudeFrom, decimal? longitudeFrom, decimal? latitudeTo, decimal? longitudeTo) 
        : this(latitudeFrom, longitudeFrom, latitudeTo, longitudeTo, null, null) 
    { }

    public CoordinatePair(decimal? latitudeFrom, decimal? longitudeFrom, decimal? latitudeTo, decimal? longitudeTo, 
                          Distance? distance, int? time)
    {
        LatitudeFrom = latitudeFrom;
        LongitudeFrom = longitudeFrom;
        LatitudeTo = latitudeTo;
        LongitudeTo = longitudeTo;
        Distance = distance;
        Time = time;
    }

    public override string ToString()
    {
        return "From: " + LatitudeFrom.ToString() + ", " + LongitudeFrom.ToString() + 
               " To: " + LatitudeTo.ToString() + ", " + LongitudeTo.ToString();
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(LatitudeFrom, LongitudeFrom, LatitudeTo, LongitudeTo);
    }
    /// <summary>
    /// Equality looks only at the four positions, never at the time or distance, and so does the
    /// instance hash.
    /// </summary>
    public override bool Equals(object obj)
    {
        return Equals(obj as CoordinatePair);
    }
    public bool Equals(CoordinatePair other)
    {
        if (other == null)
            return false;

        if (ReferenceEquals(this, other))
            return true;

        return
            LatitudeFrom == other.LatitudeFrom &&
            LatitudeTo == other.LatitudeTo &&
            LongitudeFrom == other.LongitudeFrom &&
            LongitudeTo == other.LongitudeTo;
    }

    public class EqualityComparer : IEqualityComparer<CoordinatePair>
    {
        public bool Equals(CoordinatePair x, CoordinatePair y)
        {
            // ParamHashCode is lifted to int? here, so a pair without a distance matches only
            // another pair without one, not a pair whose hash is 0.
            return x.Equals(y) && x.Distance?.ParamHashCode == y.Distance?.ParamHashCode;
        }

        /// <summary>
        /// This hash also takes in the request hash of the distance, as Equals does; pairs that
        /// carry different request hashes are different keys.
        /// </summary>
        public int GetHashCode(CoordinatePair coordPair)
        {
            HashCode hs = new HashCode();

            // Null and zero positions are skipped, so they hash alike; this stays consistent with
            // Equals, which may still tell them apart.
            if (coordPair.LatitudeFrom.HasValue && coordPair.LatitudeFrom != 0)
                hs.Add(coordPair.LatitudeFrom);

            if (coordPair.LongitudeFrom.HasValue && coordPair.LongitudeFrom != 0)
                hs.Add(coordPair.LongitudeFrom);

            if (coordPair.LatitudeTo.HasValue && coordPair.LatitudeTo != 0)
                hs.Add(coordPair.LatitudeTo);

            if (coordPair.LongitudeTo.HasValue && coordPair.LongitudeTo != 0)
                hs.Add(coordPair.LongitudeTo);

            if (coordPair?.Distance != null)
                hs.Add(coordPair.Distance.ParamHashCode);

            return hs.ToHashCode();
        }
    }

    public static explicit operator CoordinatePair(DataRow dr)
    {
        Dictionary<string, Toll> tollDistances = null;

        // A missing or unreadable toll distance parses to 0, and a missing time also parses to 0,
        // so neither stops the row from loading. The toll dictionary is only built when the value
        // is above zero.
        decimal.TryParse(dr["GDC_TollDistance"].ToString(), out decimal tollDistance);
        int.TryParse(dr["GDC_Time"].ToString(), out int time);

        if (tollDistance > 0)
        {
            tollDistances = new Dictionary<string, Toll>
            {
                // the cached toll distance is stored for Germany only
                { "Germany", new Toll(0, tollDistance) }
            };
        }

        List<SimpleCoordinate> wayPoints = GetCoordinates(dr["GDC_EncodedPolyline"]);

        int paramsHashCode = Util.CheckForNullInteger(dr["GDC_ParamsHashCode"]);

        // The positions and the total distance must parse, or decimal.Parse throws. The distance
        // itself is given a time of 0, while the parsed time goes onto the pair.
        CoordinatePair c = new CoordinatePair(
            decimal.Parse(dr["GDC_LatitudeFrom"].ToString()),
            decimal.Parse(dr["GDC_LongitudeFrom"].ToString()),
            decimal.Parse(dr["GDC_LatitudeTo"].ToString()),
            decimal.Parse(dr["GDC_LongitudeTo"].ToString()),
            new Distance(decimal.Parse(dr["GDC_Distance"].ToString()), tollDistances, 0, wayPoints, null, paramsHashCode),
            time); 

        return c;
    }

    static List<SimpleCoordinate> GetCoordinates(object GDC_EncodedPolyline)
    {
        try
        {
            // The steps run in order: raw bytes, then decompressed text, then decoded points. A
            // null cell yields empty text and so null waypoints.
            byte[] compressed = Util.CheckForNullableByteArray(GDC_EncodedPolyline);
            string compressedString = GzipDecompressToString(compressed);

            return DecodePolyline(compressedString);
        }
        catch (Exception)
        {
            // Any exception from a corrupt or truncated payload is swallowed here, so a row with a
            // bad shape still loads, only without waypoints.
            return null;
        }
    }

    static string GzipDecompressToString(byte[] compressedBytes)
    {
        if (compressedBytes == null)
            return string.Empty;

        // The three streams are disposed in reverse order when the block ends, and the text is
        // read as UTF-8.
        using (var compressedStream = new MemoryStream(compressedBytes))
        using (var decompressedStream = new GZipStream(compressedStream, CompressionMode.Decompress))
        using (var reader = new StreamReader(decompressedStream, System.Text.Encoding.UTF8))
        {
            return reader.ReadToEnd();
        }
    }

    static List<SimpleCoordinate> DecodePolyline(string encodedPolyline)
    {
        // Empty text gives null here, rather than the empty list that Polyline.Decode would
        // return.
        if (string.IsNullOrWhiteSpace(encodedPolyline))
            return null;

        return Polyline.Decode(encodedPolyline);
    }

    public bool InnerCoordinatesEqual()
    {
        // Two null values compare equal through lifted ==, so a pair with all four positions
        // missing also counts as equal.
        return (LatitudeFrom == LatitudeTo && LongitudeFrom == LongitudeTo);
    }
    public bool Valid()
    {
        // Zero is accepted here; only a missing value makes the pair invalid.
        return (LatitudeFrom.HasValue && LongitudeFrom.HasValue && LatitudeTo.HasValue && LongitudeTo.HasValue);
    }
}
