// Stands in for RadMap of Telerik UI for WPF and its tile providers (TiledProvider,
// OsmTileMapSource, file-system tile cache, Mercator projection, locations), as far as
// CustomControls calls them. Nothing is drawn or downloaded here.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public class RadMap : Control
    {
    }
}

namespace Telerik.Windows.Controls.Map
{
    public struct Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class LocationRect
    {
        public LocationRect(Location location1, Location location2)
        {
            North = Math.Max(location1.Latitude, location2.Latitude);
            South = Math.Min(location1.Latitude, location2.Latitude);
            West = Math.Min(location1.Longitude, location2.Longitude);
            East = Math.Max(location1.Longitude, location2.Longitude);
        }

        public double North { get; }
        public double South { get; }
        public double West { get; }
        public double East { get; }
    }

    public class LocationCollection : ObservableCollection<Location>
    {
    }

    public interface ISpatialReference
    {
    }

    public class MercatorProjection : ISpatialReference
    {
    }

    public interface ICacheStorage
    {
    }

    /// <summary>Tile cache in a folder.</summary>
    public class FileSystemCache : ICacheStorage
    {
        public FileSystemCache(string cachePath)
        {
            CachePath = cachePath;
        }

        public string CachePath { get; }
    }

    public abstract class MapSource
    {
        public string UniqueId { get; } = Guid.NewGuid().ToString();
    }

    public abstract class TiledMapSource : MapSource
    {
        public ICacheStorage CacheStorage { get; set; }
        public bool IsTileCachingEnabled { get; set; }
    }

    /// <summary>Tiles from an OpenStreetMap-style server; the template holds {zoom}, {x} and {y}.</summary>
    public class OsmTileMapSource : TiledMapSource
    {
        public OsmTileMapSource(string tileUrlFormat)
        {
            TileUrlFormat = tileUrlFormat;
        }

        public string TileUrlFormat { get; }
    }

    public abstract class MapProviderBase
    {
        public CommandBindingCollection CommandBindingCollection { get; } = new();
        public abstract ISpatialReference SpatialReference { get; }
    }

    public abstract class TiledProvider : MapProviderBase
    {
        public Dictionary<string, MapSource> MapSources { get; } = new();

        /// <summary>Offers a command that switches the map to the given source type.</summary>
        protected void RegisterSetSourceCommand(Type sourceType, string text, System.Windows.DataTemplate dataTemplate, Uri imageUri)
        {
        }
    }
}
