/*
 * Supplies an OpenStreetMap-style tile source whose download URL template is read from the default
 * office's "Map.DownloadUrl" attribute, with a built-in template used when that attribute is null
 * or empty.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Cyritia.Main.Common;


namespace Cyritia.Main.CustomControls.RadMapProvider {
	/// <summary>
	/// HttpOpenStreetMapnikSource class.
	/// </summary>
	public class HttpOpenStreetMapnikSource : OsmTileMapSource {
		

		private static string DownloadUrl {
			get {
				// This is read on every access, so each new source picks up the current attribute
				// value.
				string jsonUrl = RoutingAttributesCache.GetOfficeAttribute(GlobalData.OFF_Id_Default, "Map.DownloadUrl");
				if (!string.IsNullOrEmpty(jsonUrl))
					return jsonUrl;	

				return "https://tiles.example/api/Map/{zoom}/{x}/{y}?code=YOUR_FUNCTION_KEY";
			}
		}


		/// <summary>
		/// HttpOpenStreetMapnikSource constructor
		/// </summary>
		public HttpOpenStreetMapnikSource() : base(HttpOpenStreetMapnikSource.DownloadUrl) {
		}     
	}
}
