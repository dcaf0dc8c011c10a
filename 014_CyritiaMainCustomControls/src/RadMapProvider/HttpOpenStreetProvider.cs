/*
 * Builds a tiled map provider around a single HttpOpenStreetMapnikSource, with tile caching on
 * disk, and registers one command that switches the map to that source.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Cyritia.Main.Common;
using System;
using System.IO;

namespace Cyritia.Main.CustomControls.RadMapProvider {
	/// <summary>
	/// HttpOpenStreetProvider class.
	/// </summary>
	public class HttpOpenStreetProvider : TiledProvider {
		/// <summary>
		/// HttpOpenStreetProvider constructor.
		/// </summary>
		public HttpOpenStreetProvider() {
			HttpOpenStreetMapnikSource src = new HttpOpenStreetMapnikSource();

			// Tiles are cached per user under the local application data folder, so they survive
			// restarts of the client.
			string cacheLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Cyritia.Main.Client", "MapCache");
			src.CacheStorage = new FileSystemCache(cacheLocation);
			src.IsTileCachingEnabled = true;

			// The source is registered under its own UniqueId, which is the key the set-source
			// command resolves.
			this.MapSources.Add(src.UniqueId, src);

			this.SetupCommands();
		}

		/// <summary>
		/// SpatialReference
		/// </summary>
		public override ISpatialReference SpatialReference {
			get {
				// A new projection object is returned on every read of this property.
				return new MercatorProjection();
			}
		}


		/// <summary>
		/// Setup commands.
		/// </summary>
		private void SetupCommands() {
			// Clearing first drops any bindings the base provider registered, so the set-source
			// command added below is the only one left.
			this.CommandBindingCollection.Clear();

			string openStreetImage =
				"/Telerik.Windows.Controls.DataVisualization;component/themes/road.png";

			this.RegisterSetSourceCommand(typeof(HttpOpenStreetMapnikSource),
				LocalizationManager.GetString("MapOsmStandardCommand"),
				null,
				new Uri(openStreetImage, UriKind.RelativeOrAbsolute));
		}
	}
}
