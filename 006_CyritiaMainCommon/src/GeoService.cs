/*
 * Configures the GIS providers and caches for one office, then answers geocoding,
 * reverse-geocoding, distance and route-optimization requests by handing them to the providers the
 * office's settings select. Init must run before any other member: it reads the office and its
 * routing attributes from the shared cache, builds the address-to-coordinate and coordinate-pair
 * distance caches on top of database caches, and creates each provider. GetDistance fills in
 * missing coordinates through GetAddressLocation, then tries the coordinate-pair cache, the
 * in-memory address-pair cache and finally the distance provider, and stores new results back into
 * a cache. Most public methods return null when the provider they need was not configured. The
 * Clear methods empty caches in memory, in the database or both.
 */
using AsyncAwaitBestPractices;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Provider.Google;
using Cyritia.Main.GisProvider.Provider.Itella;
using Cyritia.Main.GisProvider.Provider.MapNGuide;
using Cyritia.Main.GisProvider.Provider.StreetData;
using Cyritia.Main.GisProvider.Provider.Vv;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using APA = Cyritia.Main.Model.Tables.APA_AddressPositionAccuracy;
using Vehicle = Cyritia.Main.GisProvider.Data.Vehicle;

namespace Cyritia.Main.Common
{
	[ClassAccessAttribute(AOB_AccessObject.OfficeSetting)]
	public class GeoService : IGeoService
	{
		#region Protected fields, constructors

		/// <summary>
		/// Provider factories. Init calls only the ones that match the office's GIS provider
		/// settings, passing the office routing attributes and, where needed, a request sender and
		/// the office GUID as a string.
		/// </summary>
		protected readonly IXTour2MultiVehicleRoutingFactory _xTour2MultiVehicleRoutingFactory;
		protected readonly IXTour2SingleVehicleRoutingFactory _xTour2SingleVehicleRoutingFactory;
		protected readonly Cyritia.Main.GisProvider.Provider.MapNGuide.IDistanceProviderVersionTwoFactory _distanceProviderVersionTwoFactory;
		protected readonly ICombinedTransportProviderFactory _combinedTransportProviderFactory;
		protected readonly Cyritia.Main.GisProvider.Provider.Itella.IDistanceProviderFactory _itellaDistanceProviderFactory;
		protected readonly Cyritia.Main.GisProvider.Provider.Vv.IDistanceProviderFactory _vvDistanceProviderFactory;
		/// <summary>
		/// Create() is called separately for every provider that needs a request sender, so each
		/// provider gets whatever that call returns.
		/// </summary>
		protected readonly IHttpClientRequestSenderFactory _httpClientRequestSenderFactory;

		/// <summary>
		/// Location provider factories, one for each supported location GIS provider. Google takes
		/// the office's Google API key, StreetData takes the office id, and PTVv2 takes the routing
		/// attributes plus a request sender.
		/// </summary>
		protected readonly ILocationProviderVersionTwoFactory _locationProviderVersionTwoFactory;
		protected readonly Cyritia.Main.GisProvider.Provider.StreetData.ILocationProviderFactory _streetDataLocationProviderFactory;
		protected readonly Cyritia.Main.GisProvider.Provider.Google.ILocationProviderFactory _googleLocationProviderFactory;

		/// <summary>
		/// These factories create database caches keyed by office id and GIS provider. Init uses
		/// them for the office's current providers, and ClearCaches uses them again to reach caches
		/// that belong to other providers.
		/// </summary>
		protected readonly ICoordinatePairToDistanceCacheFactory _coordinatePairToDistanceCacheFactory;
		protected readonly IAddressToCoordinateDatabaseCacheFactory _addressToCoordinateDatabaseCacheFactory;
		/// <summary>
		/// CompleteParameters is called with _OFF_Id on the caller's parameter object before
		/// location, distance and optimization requests. It changes that object in place, which the
		/// caller will see.
		/// </summary>
		protected readonly IRoutingParameterProvider _routingParametersProvider;
		/// <summary>
		/// Shared application cache. It supplies the office record, office routing attributes and
		/// the country list. The provider init methods read the office again through
		/// GetSingle(_OFF_Id) rather than taking the instance read in Init.
		/// </summary>
		protected readonly ICache _cache;
		protected readonly ICyritiaLogger _cyritiaLogger;

		#endregion

		#region Private fields
		/// <summary>
		/// Office id stored by Init and used in every later call to a factory, the cache or the
		/// parameter provider. It stays 0 until Init runs.
		/// </summary>
		private int _OFF_Id;

		private ValidatedLocationResultsProvider _validatedLocationResultProvider;
		/// <summary>
		/// The key and the value are the same CoordinatePair type. The stored pair carries Distance
		/// and Time, so a lookup with a pair built only from coordinates returns the stored pair
		/// together with its results. It is backed by a database cache for the office's distance
		/// provider.
		/// </summary>
		private Cache<CoordinatePair, CoordinatePair> _coordinatePairToDistanceCache;
		/// <summary>
		/// Memory-only cache with no database cache behind it. GetDistance fills it only when the
		/// provider's pair is not Valid() but both addresses have a zip code.
		/// </summary>
		private Cache<AddressPair, AddressPair> _addressPairToDistanceCache;
		/// <summary>
		/// Geocoding results keyed by Address using Address.EqualityComparer. It is backed by a
		/// database cache for the office's address-location provider, and it can also hold
		/// memory-only empty coordinates for addresses that could not be resolved.
		/// </summary>
		private Cache<Address, Coordinate> _addressToCoordinateCache;
		#endregion

		/// <summary>
		/// Reads the coordinate-pair cache directly and skips the enable flags that GetDistance
		/// checks. It needs Init to have run, because the cache field is assigned there.
		/// </summary>
		public bool TryGetDistanceFromCache(CoordinatePair coordinatePair, out Distance cachedDistance)
		{
			// If any of the four coordinate values is missing, the method returns false without
			// touching the cache, so an incomplete pair is never used as a key.
			if (coordinatePair == null || coordinatePair.LatitudeFrom == null || coordinatePair.LongitudeFrom == null ||
				coordinatePair.LatitudeTo == null || coordinatePair.LongitudeTo == null)
			{
				cachedDistance = null;
				return false;
			}

			if (_coordinatePairToDistanceCache.TryGetValue(coordinatePair, out CoordinatePair retrievedValue))
			{
				// A hit still returns false when the stored pair or its Distance is null. true
				// therefore always comes with a non-null distance.
				cachedDistance = retrievedValue?.Distance;
				return cachedDistance != null;
			}

			cachedDistance = null;
			return false;
		}

		/// <summary>
		/// Removes entries from memory only; the database rows stay. Example with GLO_Id 5: entries
		/// with GLO_Id 5 are removed, and so are Manual-accuracy entries with GLO_Id 0. A
		/// non-manual entry with GLO_Id 0, or an entry with GLO_Id 7, is kept.
		/// </summary>
		public void ClearAddressToCoordinateCacheLocally(int GLO_Id)
		{
			_addressToCoordinateCache.ClearLocally(a =>
				(a.GLO_Id == 0 &&
				 a.Accuracy == APA.Manual) ||
				a.GLO_Id == GLO_Id);
		}

		/// <summary>
		/// True only when Init found PTVv2 as the office's routing provider, or when a caller has
		/// set the property since.
		/// </summary>
		public bool CanOptimizeShipments => SingleVehicleRoutingProvider != null;

		public bool CanMultiOptimizeShipments => MultiVehicleRoutingProvider != null;

		/// <summary>
		/// The provider properties have public setters, so a caller can replace what Init chose. A
		/// later Init call assigns every one of them again.
		/// </summary>
		public IDistanceProvider DistanceProvider { get; set; }

		public ILocationProvider LocationProvider { get; set; }

		public ISingleVehicleRoutingProvider SingleVehicleRoutingProvider { get; set; }

		public IMultiVehicleRoutingProvider MultiVehicleRoutingProvider { get; set; }

		public ICombinedTransportProvider CombinedTransportProvider { get; set; }

		/// <summary>
		/// When false, GetDistance neither reads from nor writes to either distance cache. Init
		/// sets it to false for offices whose distance provider is SwedishRoadAuthorityDistances.
		/// </summary>
		private bool _distanceCacheEnabled = true;

		#region Public methods

		/// <summary>
		/// Only stores the dependencies. No provider or cache exists until Init(OFF_Id) is called,
		/// so any member that uses a cache field before then dereferences null.
		/// </summary>
		public GeoService(IXTour2MultiVehicleRoutingFactory xTour2MultiVehicleRoutingFactory,
			IXTour2SingleVehicleRoutingFactory xTour2SingleVehicleRoutingFactory,
			Cyritia.Main.GisProvider.Provider.MapNGuide.IDistanceProviderVersionTwoFactory distanceProviderVersionTwoFactory,
			ICombinedTransportProviderFactory combinedTransportProviderFactory,
			Cyritia.Main.GisProvider.Provider.Itella.IDistanceProviderFactory itellaDistanceProviderFactory,
			Cyritia.Main.GisProvider.Provider.Vv.IDistanceProviderFactory vvDistanceProviderFactory,
			IHttpClientRequestSenderFactory httpClientRequestSenderFactory,

			ILocationProviderVersionTwoFactory locationProviderVersionTwoFactory,
			Cyritia.Main.GisProvider.Provider.StreetData.ILocationProviderFactory streetDataLocationProviderFactory,
			Cyritia.Main.GisProvider.Provider.Google.ILocationProviderFactory googleLocationProviderFactory,

			ICoordinatePairToDistanceCacheFactory coordinatePairToDistanceCacheFactory,
			IAddressToCoordinateDatabaseCacheFactory addressToCoordinateDatabaseCacheFactory,
			IRoutingParameterProvider routingParametersProvider,
			ICache cache,
			ICyritiaLogger logger)
		{
			_xTour2MultiVehicleRoutingFactory = xTour2MultiVehicleRoutingFactory;
			_xTour2SingleVehicleRoutingFactory = xTour2SingleVehicleRoutingFactory;
			_distanceProviderVersionTwoFactory = distanceProviderVersionTwoFactory;
			_combinedTransportProviderFactory = combinedTransportProviderFactory;
			_itellaDistanceProviderFactory = itellaDistanceProviderFactory;
			_vvDistanceProviderFactory = vvDistanceProviderFactory;
			_httpClientRequestSenderFactory = httpClientRequestSenderFactory;

			_locationProviderVersionTwoFactory = locationProviderVersionTwoFactory;
			_streetDataLocationProviderFactory = streetDataLocationProviderFactory;
			_googleLocationProviderFactory = googleLocationProviderFactory;

			_coordinatePairToDistanceCacheFactory = coordinatePairToDistanceCacheFactory;
			_addressToCoordinateDatabaseCacheFactory = addressToCoordinateDatabaseCacheFactory;
			_routingParametersProvider = routingParametersProvider;
			_cyritiaLogger = logger;

			_cache = cache;
		}

		/// <summary>
		/// The order of steps matters. The caches are built from the office's provider settings
		/// first, then each provider is created, and the distance provider is linked to the
		/// location provider last, once both exist.
		/// </summary>
		public void Init(int OFF_Id)
		{
			this._OFF_Id = OFF_Id;
			_validatedLocationResultProvider = new ValidatedLocationResultsProvider();

			#region GetNeededValuesFromDbAndInitGeoserviceObjects

			// Office record fetched once here and used for the cache and provider ids and for the
			// token lookup.
			Cyritia.Main.Common.CacheItems.SelectableItems.Office office = _cache.Offices.GetSingle(OFF_Id);

			// Office-level routing attributes; the third argument is 0. A null result is tolerated
			// by the check below and simply leaves the attribute set empty.
			List<RoutingAttributesCacheImplementation.KeyValuePair> officeParameters =
				_cache.RoutingAttributesCache.GetAttributes(RoutingAttributesCacheImplementation.CacheTypes.Office, OFF_Id, 0);

			RoutingAttributes ra = new RoutingAttributes
			{
				// select only those OFficeParemters with a special prefix
			};
			if (officeParameters != null)
			{
				foreach (var officeParameter in officeParameters)
				{
					// Only keys that start with "RouteLogix." or "GeoService." reach the
					// providers, and the comparison is case-sensitive. For example, "RouteLogix.X"
					// is copied but "routelogix.X" and "Other.X" are not.
					if (officeParameter.Key.StartsWith("RouteLogix.") || officeParameter.Key.StartsWith("GeoService."))
					{
						ra.Add(officeParameter.Key, officeParameter.Value);
					}
				}
			}

			// The factory's result is cast to IDatabaseCache<Address, Coordinate>. If it returns
			// any other type, the cast throws InvalidCastException and Init stops before any
			// provider is created.
			_addressToCoordinateCache =
				new Cache<Address, Coordinate>(
					(IDatabaseCache<Address, Coordinate>)_addressToCoordinateDatabaseCacheFactory.Create(OFF_Id, office.OFF_GIP_Id_AddressLocation),
					new Address.EqualityComparer());

			// Built with only a comparer, so this cache lives in memory for the lifetime of this
			// instance.
			_addressPairToDistanceCache =
				new Cache<AddressPair, AddressPair>(new AddressPair.EqualityComparer());

			// Tied to the office's distance GIS provider. ClearCaches compares that provider id to
			// decide whether it can clear the cache in place.
			_coordinatePairToDistanceCache = new Cache<CoordinatePair, CoordinatePair>(
				(IDatabaseCache<CoordinatePair, CoordinatePair>)
				_coordinatePairToDistanceCacheFactory.Create(OFF_Id, office.OFF_GIP_Id_Distance),
				new CoordinatePair.EqualityComparer());

			// The distance caches are switched off for offices that use the SwedishRoadAuthorityDistances distance
			// provider.
			if (office.OFF_GIP_Id_Distance == GIP_GISProvider.SwedishRoadAuthorityDistances)
			{
				_distanceCacheEnabled = false;
			}


			if (office != null)
			{
				// Credentials.APIToken is set from the office GUID through GetToken. Its string
				// form is in the standard lowercase, hyphenated format, which GetToken's prefix
				// table relies on.
				Credentials.APIToken = GetToken(office.OFF_Guid.ToString());
			}

			//get from the settings in the db which locationprovider we should use
			//and instantiate it accordingly
			InitLocationProvider(office.OFF_GIP_Id_AddressLocation, ra);

			// Each init method reads its own office column. Combined transport is driven by
			// OFF_GIP_Id_Distance too, so it exists only when the distance provider is PTVv2.
			InitDistanceProvider(office.OFF_GIP_Id_Distance, ra);

			InitSingleVehicleRoutingProvider(office.OFF_GIP_Id_Routing, ra);

			InitMultiVehicleRoutingProvider(office.OFF_GIP_Id_MultiRouting, ra);

			InitCombinedTransportProvider(office.OFF_GIP_Id_Distance, ra);

			// Gives the distance provider the same location provider this service uses. This step
			// has to come after both InitLocationProvider and InitDistanceProvider, or it would
			// link a stale or null provider.
			if (DistanceProvider != null)
			{
				DistanceProvider.LocationProvider = LocationProvider;
			}

			#endregion
		}

		/// <summary>
		/// Only the PTVv2 provider supports combined transport; any other setting clears it
		/// to null.
		/// </summary>
		private void InitCombinedTransportProvider(GIP_GISProvider GIP_Id, RoutingAttributes ra)
		{
			// Gets the same routing attributes and office GUID string as the PTVv2 distance
			// provider, with its own request sender.
			if (GIP_Id == GIP_GISProvider.PTVv2)
				CombinedTransportProvider = _combinedTransportProviderFactory.Create(ra, _httpClientRequestSenderFactory.Create(), _cache.Offices.GetSingle(_OFF_Id).OFF_Guid.ToString());
			else
				CombinedTransportProvider = null;
		}

		/// <summary>
		/// Any GIS provider other than Google, StreetData or PTVv2 leaves LocationProvider null. In
		/// that case GetAddressLocation and GetAddressFromCoordinate always return null.
		/// </summary>
		private void InitLocationProvider(GIP_GISProvider GIP_Id, RoutingAttributes ra)
		{
			switch (GIP_Id)
			{
				case GIP_GISProvider.Google:
					// The office is read again here to get its Google API key; the key is passed
					// on as it is, even if empty.
					string apiKey = _cache.Offices.GetSingle(_OFF_Id).OFF_InternetGoogleApiKey;
					LocationProvider = _googleLocationProviderFactory.Create(apiKey);
					break;
				case GIP_GISProvider.StreetData:
					LocationProvider = _streetDataLocationProviderFactory.Create(_OFF_Id);
					break;
				case GIP_GISProvider.PTVv2:
					LocationProvider = _locationProviderVersionTwoFactory.Create(ra, _httpClientRequestSenderFactory.Create());
					break;
				default:
					LocationProvider = null;
					break;
			}
		}

		/// <summary>
		/// Google's distance provider is constructed directly, without routing attributes or an
		/// office id. The other providers come from their factories. An unsupported value leaves
		/// DistanceProvider null, and GetDistance then returns null.
		/// </summary>
		private void InitDistanceProvider(GIP_GISProvider GIP_Id, RoutingAttributes ra)
		{
			switch (GIP_Id)
			{
				case GIP_GISProvider.Google:
					DistanceProvider =  new Cyritia.Main.GisProvider.Provider.Google.DistanceProvider();
					break;
				case GIP_GISProvider.SwedishRoadAuthorityDistances:
					DistanceProvider = _vvDistanceProviderFactory.Create(_OFF_Id);
					break;
				case GIP_GISProvider.FinnishZipCodeDistances:
					DistanceProvider = _itellaDistanceProviderFactory.Create(_OFF_Id);
					break;
				case GIP_GISProvider.PTVv2:
					// PTVv2 distances get the routing attributes, a request sender and the office
					// GUID string, like the other PTVv2 providers.
					DistanceProvider = _distanceProviderVersionTwoFactory.Create(ra, _httpClientRequestSenderFactory.Create(), _cache.Offices.GetSingle(_OFF_Id).OFF_Guid.ToString());
					break;
				default:
					DistanceProvider = null;
					break;
			}
		}

		/// <summary>
		/// Single-vehicle optimization is available only with PTVv2; CanOptimizeShipments
		/// reports whether it is set.
		/// </summary>
		private void InitSingleVehicleRoutingProvider(GIP_GISProvider GIP_Id, RoutingAttributes ra)
		{
			if (GIP_Id == GIP_GISProvider.PTVv2)
			{
				// Built from the office routing attributes, a request sender and the office GUID
				// string.
				SingleVehicleRoutingProvider = _xTour2SingleVehicleRoutingFactory.Create(ra, _httpClientRequestSenderFactory.Create(), _cache.Offices.GetSingle(_OFF_Id).OFF_Guid.ToString());
			}
			else
			{
				SingleVehicleRoutingProvider = null;
			}
		}

		/// <summary>
		/// Multi-vehicle optimization is available only with PTVv2;
		/// CanMultiOptimizeShipments reports whether it is set.
		/// </summary>
		private void InitMultiVehicleRoutingProvider(GIP_GISProvider GIP_Id, RoutingAttributes ra)
		{
			if (GIP_Id == GIP_GISProvider.PTVv2)
			{
				// Unlike the single-vehicle factory, this factory also receives the GIS provider
				// id.
				MultiVehicleRoutingProvider = _xTour2MultiVehicleRoutingFactory.Create(GIP_Id, ra, _httpClientRequestSenderFactory.Create(), _cache.Offices.GetSingle(_OFF_Id).OFF_Guid.ToString());
			}
			else
			{
				MultiVehicleRoutingProvider = null;
			}
		}

		/// <summary>
		/// False when no distance provider is configured, so callers skip geocoding in that case.
		/// </summary>
		public bool DistanceCalculatorNeedsCoordinate => DistanceProvider?.NeedsCoordinate ?? false;

		/// <summary>
		/// address with coordinates, if not given it will be requested via LocationProvider
		/// </summary>
		/// <param name="coordinate"> contains the coordinates which will be used. </param>
		/// <returns> an address with registered coordinates. </returns>
		public Address GetAddressFromCoordinate(Coordinate coordinate)
		{
			// Reverse geocoding needs a location provider. Without one, the method returns null
			// before it looks at the coordinate.
			if (LocationProvider == null)
			{
				return null;
			}

			// wirklich eine Koordinate vorhanden?

			if (coordinate?.Valid() != true)
			{
				return null;
			}

			// Only latitude and longitude are passed to the provider, as a SimpleCoordinate.
			Address result = LocationProvider.GetAddressFromCoordinate(new SimpleCoordinate(coordinate.Latitude, coordinate.Longitude));

			// A COU_Id of 0 means the provider's answer was not matched to a country in the
			// office's list. A null list from the cache is treated as empty, so COU_Id stays 0.
			if (result != null && result.COU_Id == 0)
			{
				// versuchen, COU_Id zu bestimmen:
				foreach (var country in _cache.Countries.GetAll(_OFF_Id, false) ?? new List<CacheItems.SelectableItems.Country>())
				{
					// The first country whose name or code equals either the result's Country or
					// its CountryCode wins. For example, a result with CountryCode "FI" matches a
					// cached country whose Code is "FI", even if Country holds a full name in
					// another language.
					if (country.COU_Name == result.Country || country.Code == result.Country || country.COU_Name == result.CountryCode || country.Code == result.CountryCode)
					{
						result.COU_Id = country.COU_Id;
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the Location of the address.
		/// </summary>
		/// <param name="adr"> the address of which a coordinate should be provided </param>
		/// <param name="parameters">parameter object which allows customized routing</param>
		/// <returns> The Location of the given Address </returns>
		public Coordinate GetAddressLocation(Address adr, LocationParameters parameters)
		{
			// Geocoding needs a location provider. Without one, the method returns before the
			// parameters are completed.
			if (LocationProvider == null)
			{
				return null;
			}

			// Parameters are completed before the address checks below, so the caller's object is
			// changed even when the method then returns null.
			_routingParametersProvider.CompleteParameters(_OFF_Id, parameters);

			// if adr == null return null
			if (adr == null)
			{
				return null;
			}

			// Returns null only when all four fields are null or empty. An address with nothing
			// but a zip code, for example, still goes on to the cache and the provider.
			if (string.IsNullOrEmpty(adr.Street) && string.IsNullOrEmpty(adr.StreetNo) && string.IsNullOrEmpty(adr.ZipCode) && string.IsNullOrEmpty(adr.City))
			{
				return null;
			}

			//already has coordinates, so we don't have to search for it
			if (adr.Coordinate != null && adr.Coordinate.Valid())
			{
				// Builds a new Coordinate from Latitude.Value and Longitude.Value instead of
				// returning adr.Coordinate, so the caller gets a separate instance.
				return new Coordinate(adr.Latitude.Value, adr.Longitude.Value);
			}

			// if a proper value is chached, return it
			Coordinate cachedResult = _addressToCoordinateCache.Get(adr);

			// A cached value is used unless caching is disabled, or it is a Manual entry and the
			// caller excluded manual entries. Example: a cached Manual coordinate with
			// ExcludeManualCache true falls through to the provider lookup.
			if (cachedResult != null && !parameters.DisableLocationCache && !(cachedResult.Accuracy == APA.Manual && parameters.ExcludeManualCache))
			{
				return cachedResult;
			}

			// search the adress with the location provider
			Address bestResult = GetValidatedAddressFromLocationProvider(adr, parameters);
			// An empty Coordinate is stored in memory only, for an address the provider could not
			// resolve. A later call for the same address gets it back from the cache check above
			// instead of querying the provider again, unless DisableLocationCache is set.
			if (bestResult == null)
			 	_addressToCoordinateCache.AddToMemoryCacheOnly(adr, new Coordinate());

			// A provider result without a coordinate is treated the same as no result and returns
			// null.
			if (bestResult != null && bestResult.Coordinate != null)
			{
				Coordinate newCoordinates = bestResult.Coordinate;

				if (!parameters.DisableLocationCache)
				{
					// The Contains check skips Add when the address already has an entry, for
					// example a Manual entry that was bypassed above because of
					// ExcludeManualCache. That entry is then kept rather than replaced, while this
					// call still returns the new coordinate.
					if (!_addressToCoordinateCache.Contains(adr))
					{
						_addressToCoordinateCache.Add(adr, newCoordinates);
					}
				}

				return newCoordinates;
			}
			else
			{
				return null;
			}
		}

		private Address GetValidatedAddressFromLocationProvider(Address adr, LocationParameters parameters)
		{
			// Which of the provider's candidates counts as best is decided inside
			// ValidatedLocationResultsProvider, given the address, the current LocationProvider
			// and the parameters.
			return ValidatedLocationResultsProvider.GetBestValidatedAddress(adr, LocationProvider, parameters);
		}

		/// <summary>
		/// Gets the direct distance in Kilometres between two addresses.
		/// </summary>
		/// <param name="addressFrom"> Adress to return the distance from. </param>
		/// <param name="addressTo"> Adress to return the distance to. </param>
		/// <param name="parameters">parameter object which allows customized routing</param>
		/// <returns> Distance in km. </returns>
		public Distance GetDistance(Address addressFrom, Address addressTo, DistanceParameters parameters)
		{
			// Null means no distance could be determined. Callers get it when no provider is
			// configured or either address is missing.
			if (DistanceProvider == null || addressFrom == null || addressTo == null)
			{
				return null;
			}

			// Addresses that are equal under Address.Equals return an empty Distance right away,
			// before parameters are completed or any provider is called.
			if (addressFrom.Equals(addressTo))
			{
				return new Cyritia.Main.GisProvider.Data.Distance();
			}

			_routingParametersProvider.CompleteParameters(_OFF_Id, parameters);

			// Missing coordinates are geocoded through GetAddressLocation, passing on only
			// DisableLocationCache, and are written back into the caller's Address objects. If
			// either coordinate is still missing or invalid afterwards, the method returns null.
			if (DistanceProvider.NeedsCoordinate)
			{
				// auf jeden Fall schon mal das normale holen
				if (addressFrom.Coordinate == null || !addressFrom.Coordinate.Valid())
				{
					addressFrom.Coordinate = GetAddressLocation(addressFrom, new LocationParameters { DisableLocationCache = parameters.DisableLocationCache });
				}
				if (addressTo.Coordinate == null || !addressTo.Coordinate.Valid())
				{
					addressTo.Coordinate = GetAddressLocation(addressTo, new LocationParameters { DisableLocationCache = parameters.DisableLocationCache });
				}

				if (addressFrom.Coordinate == null || addressTo.Coordinate == null || !addressFrom.Coordinate.Valid() || !addressTo.Coordinate.Valid())
				{
					return null;
				}
			}

			CoordinatePair cachedCoordinatePair = null;
			// A coordinate pair is built only when both coordinates are valid. Two different
			// addresses that geocode to the same point therefore get an empty Distance without any
			// provider call.
			if (addressFrom.Coordinate.Valid() && addressTo.Coordinate.Valid())
			{
				cachedCoordinatePair = new CoordinatePair(addressFrom.Coordinate, addressTo.Coordinate);

				if (cachedCoordinatePair.InnerCoordinatesEqual())
					return new Cyritia.Main.GisProvider.Data.Distance();
			}

			// Result accumulators: total distance, toll map, travel time (0 unless a coordinate
			// pair supplies one) and waypoints.
			Dictionary<string, Toll> resultToll = null;
			decimal? result = null;
			int realTimeBetween = 0;
			List<SimpleCoordinate> wayPoints = null;

			// Key for the memory-only fallback cache, used when the coordinate pair is not usable.
			AddressPair adressPair = new AddressPair(addressFrom, addressTo);
			// The probe pair's Distance carries parameters.GetHashCode(). Whether that hash takes
			// part in matching is decided by CoordinatePair.EqualityComparer.
			if (cachedCoordinatePair != null)
				cachedCoordinatePair.Distance = new Distance(paramHashCode: parameters.GetHashCode());

			// There are three tiers: the coordinate-pair cache, then the address-pair cache, then
			// the provider. Either cache is read only if location and distance caching are both
			// allowed, the office has caching enabled, and toll calculation is off. A toll request
			// therefore always goes to the provider.
			if (!parameters.DisableLocationCache &&
				!parameters.DisableDistanceCache &&
				_distanceCacheEnabled &&
				!parameters.TollCalculationEnabled &&
				_coordinatePairToDistanceCache.TryGetValue(cachedCoordinatePair, out CoordinatePair cachedResult))
			{
				// On a hit, the probe pair is replaced by the stored pair, so its Time and toll
				// map are what later steps read.
				cachedCoordinatePair = cachedResult;
				result = cachedCoordinatePair?.Distance.Total;
				realTimeBetween = cachedCoordinatePair?.Time ?? 0;
				resultToll = cachedCoordinatePair?.Distance.TollDistances;
				wayPoints = cachedCoordinatePair?.Distance.WayPoints;
			}
			else if (!parameters.DisableLocationCache &&
				!parameters.DisableDistanceCache &&
				_distanceCacheEnabled &&
				!parameters.TollCalculationEnabled &&
				_addressPairToDistanceCache.Contains(adressPair))
			{
				// An address-pair hit supplies total, tolls and waypoints but no time, so
				// realTimeBetween stays 0.
				adressPair = _addressPairToDistanceCache.Get(adressPair);
				result = adressPair?.Distance.Total;
				resultToll = adressPair?.Distance.TollDistances;
				wayPoints = adressPair?.Distance.WayPoints;
			}
			else
			{
				// This may return null, for example when an address has no coordinate or the
				// combined-transport retry finds nothing. All results then stay null and the
				// returned Distance has no total.
				cachedCoordinatePair = LocalGetDistanceBetween(addressFrom, addressTo, parameters);

				if (cachedCoordinatePair != null && cachedCoordinatePair.Distance != null)
				{
					result = cachedCoordinatePair.Distance.Total;
					realTimeBetween = cachedCoordinatePair.Time ?? 0;
					resultToll = cachedCoordinatePair.Distance.TollDistances;
					wayPoints = cachedCoordinatePair.Distance.WayPoints;

					// Only pairs that are Valid() go to the database-backed coordinate cache,
					// stamped with the current parameters' hash code. Otherwise, if both addresses
					// have zip codes, total and tolls are kept in the memory-only address-pair
					// cache.
					if (cachedCoordinatePair.Valid())
					{
						if (!parameters.DisableLocationCache &&
							!parameters.DisableDistanceCache &&
							_distanceCacheEnabled &&
							!parameters.TollCalculationEnabled)
						{
							cachedCoordinatePair.Distance.ParamHashCode = parameters.GetHashCode();
							_coordinatePairToDistanceCache.Add(cachedCoordinatePair, cachedCoordinatePair);
						}
					}
					else if (addressFrom.ZipCode != null && addressTo.ZipCode != null)
					{
						adressPair.Distance.Total = result;
						adressPair.Distance.TollDistances = resultToll;
						// This write checks location caching, distance caching and the office flag
						// before storing in the address-pair cache.
						if (!parameters.DisableLocationCache && !parameters.DisableDistanceCache && _distanceCacheEnabled)
						{
							_addressPairToDistanceCache.Add(adressPair, adressPair);
						}
					}
				}
			}

			// Whenever cachedCoordinatePair has a Distance, its TollDistances becomes the returned
			// toll map, replacing whatever the branch above set.
			if (cachedCoordinatePair?.Distance != null)
				resultToll = cachedCoordinatePair.Distance.TollDistances;

			// Always returns a new Distance object, never the cached instance, built from the
			// collected values. The fifth argument is null, and the hash code of the current
			// parameters is attached.
			return new Cyritia.Main.GisProvider.Data.Distance(result, resultToll,
				realTimeBetween, wayPoints, null, paramHashCode: parameters.GetHashCode());
		}

		/// <summary>
		/// Returns null when either address or either coordinate is missing. This applies even when
		/// the distance provider does not need coordinates.
		/// </summary>
		private CoordinatePair LocalGetDistanceBetween(Address addressFrom,
			Address addressTo, DistanceParameters parameters)
		{
			try
			{
				if (addressFrom == null || addressTo == null ||
					addressFrom.Coordinate == null || addressTo.Coordinate == null)
					return null;

				return DistanceProvider.DistanceBetween(addressFrom, addressTo,
					parameters);
			}
			catch (CombinedTransportIdInvalidException)
			{
				// A CombinedTransportIdInvalidException leads to one retry, with a ferry id looked
				// up by name near the connection coordinate. Without a combined-transport provider
				// or a matching id, the method returns null. Other exceptions, and any exception
				// thrown by the retry, reach the caller.
				if (CombinedTransportProvider != null)
				{
					// Versuchen, ID der Fähre zu finden:
					string newCombinedTransportId = GetCombinedTransportIdForFerry(parameters);

					if (!string.IsNullOrEmpty(newCombinedTransportId))
					{
						// Writes the new id into the caller's parameters, so later calls that
						// reuse the same object send the corrected id.
						parameters.CombinedTransport.Id = newCombinedTransportId;
						return DistanceProvider.DistanceBetween(addressFrom, addressTo, parameters);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Looks up the combined-transport entries near parameters.CombinedTransport.Coordinate and
		/// returns the Id of the first one whose Name equals the requested name, using a
		/// case-sensitive comparison. If none matches, it returns an empty string.
		/// </summary>
		private string GetCombinedTransportIdForFerry(DistanceParameters parameters)
		{
			Coordinate connectionCoordinate = parameters.CombinedTransport.Coordinate;
			// Task.Run followed by GetAwaiter().GetResult() runs the async lookup on the thread
			// pool and blocks this thread until it finishes. A failure is rethrown as the original
			// exception, not wrapped in an AggregateException.
			List<CombinedTransport> combinedTransportable = Task.Run(() => CombinedTransportProvider.GetCombinedTransportByCoordinate(connectionCoordinate)).GetAwaiter().GetResult();
			CombinedTransport choosenCT = combinedTransportable.Find(ct => ct.Name.Equals(parameters?.CombinedTransport?.Name));
			return choosenCT != null ? choosenCT.Id : string.Empty;
		}

		/// <summary>
		/// Returns null when no single-vehicle provider is configured or shipments is null or
		/// empty. If dontCompleteParameters is true, the caller's parameters are used exactly as
		/// given.
		/// </summary>
		public OptimizeShipmentsSingleVehicleResult OptimizeShipments(List<ShipmentCoordinates> shipments, Vehicle vhc, RoutingParameters parameters, System.DateTime calculationDate, bool dontCompleteParameters = false)
		{
			if (SingleVehicleRoutingProvider == null || (shipments?.Count ?? 0) == 0)
				return null;

			if (!dontCompleteParameters)
			{
				_routingParametersProvider.CompleteParameters(_OFF_Id, parameters);
			}

			return SingleVehicleRoutingProvider.OptimizeShipments(shipments, vhc, parameters, calculationDate);
		}

		/// <summary>
		/// Same guards as OptimizeShipments. Only shipments is checked for emptiness; vehicles is
		/// passed to the provider as it is.
		/// </summary>
		public OptimizeShipmentsMultipleVehiclesResult OptimizeShipmentsMultipleVehicles(List<ShipmentCoordinates> shipments, List<Vehicle> vehicles, MultiRoutingParameters parameters, System.DateTime calculationDate, bool dontCompleteParameters = false)
		{
			if (MultiVehicleRoutingProvider == null || (shipments?.Count ?? 0) == 0)
				return null;

			if (!dontCompleteParameters)
			{
				_routingParametersProvider.CompleteParameters(_OFF_Id, parameters);
			}

			return MultiVehicleRoutingProvider.OptimizeShipmentsMultipleVehicles(shipments, vehicles, parameters, calculationDate);
		}

		/// <summary>
		/// Each database-backed cache that belongs to GIP_Id is cleared both in memory and in the
		/// database. For any other GIS provider, a database cache for that provider is created and
		/// cleared, and this instance's memory stays untouched. The memory-only address-pair cache
		/// is not cleared here.
		/// </summary>
		public void ClearCaches(GIP_GISProvider GIP_Id)
		{
			if (_coordinatePairToDistanceCache.DatabaseCache.GIP_Id == GIP_Id)
			{
				_coordinatePairToDistanceCache.ClearLocallyAndDatabase();
			}
			else
			{
				_coordinatePairToDistanceCacheFactory.Create(_OFF_Id, GIP_Id).Clear();
			}

			if (_addressToCoordinateCache.DatabaseCache.GIP_Id == GIP_Id)
			{
				_addressToCoordinateCache.ClearLocallyAndDatabase();
			}
			else
			{
				_addressToCoordinateDatabaseCacheFactory.Create(_OFF_Id, GIP_Id).Clear();
			}
		}

		/// <summary>
		/// Clears the coordinate-pair cache in memory and in the database. Any exception is logged
		/// and swallowed, so callers cannot tell whether the clear succeeded.
		/// </summary>
		public void ClearDistanceCache()
		{
			try
			{
				_coordinatePairToDistanceCache.ClearLocallyAndDatabase();
			}
			catch (Exception exc)
			{
				_cyritiaLogger.LogError(exc);
			}
		}

		/// <summary>
		/// Same pattern for the address-to-coordinate cache: memory and database are cleared, and
		/// any failure is only logged.
		/// </summary>
		public void ClearLocationCache()
		{
			try
			{
				_addressToCoordinateCache.ClearLocallyAndDatabase();
			}
			catch (Exception exc)
			{
				_cyritiaLogger.LogError(exc);
			}
		}

		#endregion

		/// <summary>
		/// Chooses a token from the office GUID string. Null, empty or fewer than 10 characters
		/// gives the no-office token. Any 10-character prefix not in the table gives the default
		/// token.
		/// </summary>
		private String GetToken(string OFF_Guid)
		{
			if (String.IsNullOrEmpty(OFF_Guid) || OFF_Guid.Length < 10)
				return "<MAPNGUIDE_API_TOKEN_NO_OFFICE>";

			// Only the first 10 characters are compared. In the standard GUID format that is 8 hex
			// digits, a hyphen and one more hex digit. The switch compares strings exactly and
			// case-sensitively, and Guid.ToString() produces lowercase hex.
			switch (OFF_Guid.Substring(0, 10))
			{
				// Each block lists several prefixes that fall through to a single shared return,
				// so adding a prefix to a block means adding one more case label above its return.
				case "2a382eb8-8":
				case "6df207a2-3":
				case "bc392739-3":
				case "ff400ed5-f":
				case "325a43e1-2":
				case "711bbcbe-9":
				case "117d89f1-1":
				case "a6c73c60-9":
				case "555e2f6b-5":
				case "fcf791a7-8":
					return "<MAPNGUIDE_API_TOKEN_01>";

				case "2e1cf719-a":
				case "564ad598-0":
				case "2de80216-b":
				case "15fe30c3-0":
				case "49f8211f-d":
				case "bc91913a-9":
				case "17b24309-4":
				case "332492e5-b":
					return "<MAPNGUIDE_API_TOKEN_02>";

				case "df54897b-3":
				case "6c86c253-c":
				case "7e101f7c-d":
				case "9f8fbae1-8":
				case "a3747ba8-0":
				case "fc9af55b-0":
				case "09f0498a-9":
					return "<MAPNGUIDE_API_TOKEN_03>";

				case "476f8290-5":
				case "8c003085-b":
				case "7752f83b-d":
				case "f3c1a32e-4":
				case "4756517f-1":
				case "6827ee98-3":
				case "c44c02ff-e":
				case "a1fafaae-4":
				case "8ad6cb02-1":
					return "<MAPNGUIDE_API_TOKEN_04>";

				case "9e37735d-a":
				case "9bc570f7-c":
				case "eabecd3a-0":
				case "fb07a80b-b":
				case "3d1a115e-e":
				case "117aab51-e":
				case "78452f2e-2":
				case "a72adcad-2":
					return "<MAPNGUIDE_API_TOKEN_05>";

				case "7c4aaea6-b":
				case "80682727-2":
				case "342f85c5-8":
				case "93f5e3d6-d":
				case "d8c63154-5":
				case "556f36ab-3":
				case "84f3156e-3":
				case "4aab8199-2":
				case "93c865bf-9":
					return "<MAPNGUIDE_API_TOKEN_06>";

				case "98d13708-a":
				case "86fdc4d1-2":
				case "7bdc5ffe-e":
				case "ed8e8452-2":
				case "5e6ba319-b":
				case "79d08351-f":
				case "c6c8a051-9":
				case "80b4227a-6":
				case "32eb0f07-d":
				case "cbca5c15-1":
				case "ffc24ec4-7":
				case "26e0c2dd-8":
				case "98b99ae4-a":
					return "<MAPNGUIDE_API_TOKEN_07>";

				case "a36de744-b":
				case "82ed7b0f-9":
				case "3c32b944-1":
				case "43df2633-2":
				case "3e39b382-d":
				case "d90b1baa-c":
				case "4f8d3807-7":
				case "3cb92e9a-4":
				case "b17e67d5-d":
					return "<MAPNGUIDE_API_TOKEN_08>";

				case "997fe70c-d":
				case "3a1441ac-5":
				case "46a86f0e-2":
				case "8a884d8d-6":
				case "f9a880a6-c":
				case "bbd37855-2":
				case "ea955364-9":
				case "b5ebe0f5-5":
					return "<MAPNGUIDE_API_TOKEN_09>";

				case "4738b083-9":
				case "ee54e7b7-3":
				case "cfaca664-9":
				case "53cb352d-2":
				case "e344ffe2-0":
				case "9de51fef-0":
				case "92cc7f37-c":
					return "<MAPNGUIDE_API_TOKEN_10>";

				case "d0a09de3-c":
				case "486b69cf-1":
				case "ab3be6d2-e":
				case "dfaddaaa-b":
				case "f77d26e1-7":
				case "aab93fae-4":
				case "cd0c1ab0-4":
				case "3122ab6d-f":
				case "57b7b3a8-3":
					return "<MAPNGUIDE_API_TOKEN_11>";

				case "b3559096-f":
				case "f314ce66-6":
				case "4a5cd963-8":
				case "a485207b-0":
				case "787f480d-3":
				case "e3bd5d84-e":
				case "15629fff-7":
				case "e3bef172-6":
				case "c22a38d8-4":
					return "<MAPNGUIDE_API_TOKEN_12>";

				case "05716380-c":
				case "debf74db-3":
				case "ceee4c0c-6":
				case "e2f17bb0-0":
				case "5dd7b718-2":
				case "9c0fcee0-c":
				case "860ce4d8-a":
				case "34c94c27-6":
				case "09a6ec51-e":
				case "dc79e93c-0":
					return "<MAPNGUIDE_API_TOKEN_13>";

				case "2b7eed42-e":
				case "807c9073-8":
				case "920e9d59-8":
				case "5dd380c7-a":
				case "6139aba3-3":
				case "6b542d89-c":
				case "86bf32fc-4":
				case "c0dcfe44-6":
				case "0f24cc89-0":
				case "54f0d325-d":
				case "ac7c224a-e":
				case "ade7ef4a-1":
					return "<MAPNGUIDE_API_TOKEN_14>";

				case "8712aa0e-a":
				case "7389755f-9":
				case "ecfe9e28-b":
				case "a3e472cb-8":
				case "2999bfd8-7":
				case "bdad8490-1":
				case "5b2fb597-d":
				case "d8b75312-f":
				case "c0359553-0":
					return "<MAPNGUIDE_API_TOKEN_15>";

				case "425b2466-5":
				case "b3d743ca-0":
				case "779ad4c9-7":
				case "97f2de4d-a":
				case "4fb7bb88-6":
				case "3a314577-5":
				case "e0fab12a-5":
				case "e3278624-2":
				case "d3d86f7c-9":
					return "<MAPNGUIDE_API_TOKEN_16>";

				case "e790c42f-9":
				case "b72afaae-b":
				case "efebe2aa-4":
				case "fe2f5924-a":
				case "2a2b76f8-4":
				case "1940e438-e":
				case "0b58e813-0":
				case "62b22f2b-7":
				case "83c8a7ba-8":
				case "d1bf61b0-c":
					return "<MAPNGUIDE_API_TOKEN_17>";

				case "f2174202-a":
				case "44880dbe-1":
				case "aeb4d672-6":
				case "2ad9453a-f":
				case "e6e06497-3":
				case "0518a665-c":
				case "23be89d3-3":
				case "41cab06b-6":
				case "51eece21-3":
					return "<MAPNGUIDE_API_TOKEN_18>";

				case "5273f97a-c":
				case "4feb7fb3-e":
				case "1c0d43b9-2":
				case "06353ce1-8":
				case "af055a44-1":
				case "ac5bbc94-9":
				case "71762e65-6":
				case "f6ccc662-0":
				case "1a453aa5-b":
				case "a68f94d5-c":
					return "<MAPNGUIDE_API_TOKEN_19>";

				case "3f61cf6b-c":
				case "c8e27342-e":
				case "8c9bfe0e-b":
				case "67a5ff9f-c":
				case "e2ebab53-d":
				case "1fe9a07d-e":
				case "2bc6d616-d":
				case "497f8a4a-1":
					return "<MAPNGUIDE_API_TOKEN_20>";

				case "1862f325-7":
				case "48e3116c-3":
				case "51d1c96d-6":
				case "aedbacdf-b":
				case "68694f56-6":
				case "ae6e9c15-5":
				case "b330b642-8":
				case "094b401b-4":
				case "0ec651c5-7":
				case "5e1e8e03-8":
				case "14fbf52c-5":
				case "95c252f2-3":
					return "<MAPNGUIDE_API_TOKEN_21>";

				case "6849ccde-9":
				case "2e5078de-b":
				case "8ac8ba4d-3":
				case "70a56e8b-2":
				case "fd5d0392-8":
				case "763bcb0e-f":
				case "814aa870-d":
				case "8ea9749b-c":
				case "6972a52e-8":
					return "<MAPNGUIDE_API_TOKEN_22>";

				case "533ce953-2":
				case "b62567ab-0":
				case "4818c5c4-3":
				case "d1c55f4d-f":
				case "d899491a-f":
				case "d758b40a-3":
				case "dd5a9e11-5":
				case "826d021e-2":
				case "aa91d161-6":
				case "28b33191-6":
					return "<MAPNGUIDE_API_TOKEN_23>";

				case "b06f0e76-5":
				case "6edcdf69-4":
				case "d8f0bcfe-1":
				case "6d8252e2-b":
				case "8da076e8-2":
				case "a1046cc3-d":
				case "db3bceb4-2":
				case "b0cfd7fc-b":
				case "70c5e8e1-b":
					return "<MAPNGUIDE_API_TOKEN_24>";

				case "68d43360-d":
				case "ec4ffef2-3":
				case "20895600-f":
				case "389a5742-0":
				case "7dc2bce0-a":
				case "94aca2ad-9":
				case "40acc2bd-e":
				case "2c6ffe47-6":
				case "5a75ff59-0":
				case "156b48da-1":
					return "<MAPNGUIDE_API_TOKEN_25>";

				case "669329ce-e":
				case "e05dc40f-1":
				case "f1741fe1-b":
				case "58e28617-0":
				case "983ca824-c":
				case "f04af5ce-7":
				case "5fd1eafc-d":
				case "968c59f9-e":
				case "954240cf-9":
					return "<MAPNGUIDE_API_TOKEN_26>";

				case "f58f6a27-c":
				case "eee1dfa4-2":
				case "2b87a2d3-b":
				case "842a38b9-c":
				case "db653906-5":
				case "758c20e3-6":
				case "75da3014-0":
				case "49425445-d":
				case "8dd20379-c":
					return "<MAPNGUIDE_API_TOKEN_27>";

				case "375c52ec-4":
				case "bd332f4e-5":
				case "c09f0518-3":
				case "22adfefe-5":
				case "30ef206b-4":
				case "92665022-1":
				case "faa17516-0":
					return "<MAPNGUIDE_API_TOKEN_28>";

				case "29185b04-0":
				case "4eea84d0-f":
				case "61ed5fef-1":
				case "503c1d82-0":
				case "fa815bb3-0":
				case "8f5ba911-f":
				case "6176d0ca-0":
				case "296c481e-7":
					return "<MAPNGUIDE_API_TOKEN_29>";

				case "dfa89378-1":
				case "f8451950-f":
				case "dda6a121-8":
				case "0687a874-a":
				case "a23eb4c4-d":
				case "eeeb99b9-0":
				case "e8af2030-e":
				case "30f3c307-d":
					return "<MAPNGUIDE_API_TOKEN_30>";

				case "93dc2aae-4":
				case "9d9dd437-e":
				case "2cba9e59-c":
				case "44c532b7-2":
				case "2168707d-f":
				case "0bc13f38-0":
				case "d50e7f8f-9":
				case "d1579a1c-a":
				case "de113d44-d":
				case "9af0e7d0-c":
				case "ec23e3d1-3":
					return "<MAPNGUIDE_API_TOKEN_31>";

				case "a0f201e8-7":
				case "7c385f03-0":
				case "40e54fae-4":
				case "e98f9acf-9":
				case "488e36de-1":
				case "a038b2af-3":
				case "4f47e292-8":
				case "bac0927f-b":
				case "cb983bfc-9":
				case "eedacd3b-a":
					return "<MAPNGUIDE_API_TOKEN_32>";

				case "00225040-c":
				case "c29efa38-8":
				case "92ccb63d-f":
				case "c455d58a-8":
				case "0601fb1e-b":
				case "e788ee3f-8":
				case "f137a5d7-2":
				case "c7d72cb6-5":
				case "58cee735-4":
					return "<MAPNGUIDE_API_TOKEN_33>";

				case "19715dc4-a":
				case "78c7b500-5":
				case "a423ed7c-a":
				case "26803602-c":
				case "f22ec64d-b":
				case "cf3eca99-d":
				case "03ea69f9-c":
				case "8695f0a5-d":
				case "0b33e8d3-e":
				case "4fe23747-c":
					return "<MAPNGUIDE_API_TOKEN_34>";

				case "6f29be8b-0":
				case "1cd79b14-7":
				case "788deb98-f":
				case "d71beadc-c":
				case "b2c2d82b-8":
				case "90066d40-2":
				case "86984bb5-7":
				case "fdc73f29-9":
					return "<MAPNGUIDE_API_TOKEN_35>";

				case "60594443-c":
				case "77496d82-4":
				case "67e3175b-c":
				case "f9221286-7":
				case "7d31fd68-c":
				case "447926ee-d":
				case "0f28c880-6":
				case "3eb8ee17-1":
				case "46a4d26c-3":
				case "d14a35a4-2":
					return "<MAPNGUIDE_API_TOKEN_36>";

				case "98767b7c-b":
				case "f266f848-2":
				case "24eba80e-4":
				case "3383aedb-e":
				case "a7a7d5ed-b":
				case "0fc18c5a-1":
				case "960be656-5":
				case "bdb50622-d":
				case "65902e9b-5":
					return "<MAPNGUIDE_API_TOKEN_37>";

				case "e837b11c-1":
				case "c3163d6a-c":
				case "bf8628b0-1":
				case "30e553a4-b":
				case "0e94b768-a":
				case "17f0a06a-7":
				case "b361c10c-5":
				case "be2304bd-f":
				case "d7de972a-c":
				case "aaee4521-9":
				case "dffa4d7e-0":
					return "<MAPNGUIDE_API_TOKEN_38>";

				case "9135337a-8":
				case "0b07b676-8":
				case "4bbf01d0-9":
				case "5653dfa3-e":
				case "6ef3ad11-e":
				case "b3b99b43-c":
				case "b2d4cef7-d":
				case "E21AF283-8":
				case "e7fa6b2d-7":
				case "8f6cdfaa-c":
				case "c7d2ec1e-e":
				case "1fa44faa-d":
				case "901840b5-2":
				case "84e5ebec-a":
					return "<MAPNGUIDE_API_TOKEN_39>";

				case "156950a0-0":
				case "5c780bad-f":
				case "5f403637-1":
				case "a00cc3ac-d":
				case "4ddf0915-b":
				case "b073113f-0":
				case "7e559705-e":
				case "ccb39191-4":
				case "546173c7-0":
					return "<MAPNGUIDE_API_TOKEN_40>";

				case "5896940d-6":
				case "06002e4c-2":
				case "3547b14b-0":
				case "522ed25f-c":
				case "096a2303-1":
				case "d15ad2e2-8":
				case "636f9383-f":
					return "<MAPNGUIDE_API_TOKEN_41>";

				case "97be2359-9":
				case "d337ed85-d":
				case "468c5b8c-c":
				case "e44407c6-7":
				case "55ae1531-c":
				case "fe6c0688-9":
				case "98a13324-5":
				case "407462b6-7":
					return "<MAPNGUIDE_API_TOKEN_42>";

				case "b0af3b8d-4":
				case "bdda8719-e":
				case "C48A7363-3":
				case "1dfe7977-b":
				case "c0c619b7-5":
				case "59b5d3ef-a":
				case "53fd7c4e-9":
				case "bd4107aa-0":
				case "952cbb11-d":
				case "f74393eb-0":
					return "<MAPNGUIDE_API_TOKEN_43>";

				case "db7053bc-7":
				case "872116c2-f":
				case "002e76b4-9":
				case "20cd4425-4":
				case "f7415793-4":
				case "88c0bf00-a":
				case "b983ab51-a":
				case "c6140b4a-c":
				case "f84b2e6f-a":
				case "d59b7d5f-3":
					return "<MAPNGUIDE_API_TOKEN_44>";

				case "e4f5feec-7":
				case "3392f89b-a":
				case "82d0f7b2-5":
				case "37656c8f-0":
				case "4ece6165-b":
				case "af200557-7":
				case "b9be8e39-7":
				case "ec352bd7-3":
				case "67bed36e-d":
					return "<MAPNGUIDE_API_TOKEN_45>";

				case "28342917-2":
				case "3e798580-8":
				case "9ec40bd1-2":
				case "83f0c707-0":
				case "35f8556e-2":
				case "1c33cfc3-1":
				case "85635cb0-2":
				case "bf01be08-6":
				case "deb0b31a-d":
				case "7dab02e9-5":
					return "<MAPNGUIDE_API_TOKEN_46>";

				case "386e5b32-7":
				case "5da2c3cf-4":
				case "87b9cf96-e":
				case "20ef8b94-9":
				case "42cff97e-a":
				case "706e0ac2-f":
				case "6276b444-4":
				case "e36a4cad-c":
				case "a197bc01-d":
				case "e10cf457-8":
				case "40e88fcd-b":
				case "423a86f2-b":
				case "b4c19902-2":
					return "<MAPNGUIDE_API_TOKEN_47>";

				case "6ca3967f-7":
				case "ff61d3b4-f":
				case "6737ce2f-6":
				case "203c9501-c":
				case "3b76dbd3-a":
				case "4e9d4146-e":
				case "0b42491b-b":
				case "3832d16b-0":
				case "8e1382f1-0":
				case "056203bf-a":
				case "1a295faf-c":
					return "<MAPNGUIDE_API_TOKEN_48>";

				case "aefe1169-a":
				case "66ead7bd-9":
				case "b61bdf4f-6":
				case "8e89c736-e":
				case "0fdd25f3-1":
				case "9dd02000-a":
				case "84cb9ac1-7":
				case "bf5a4056-f":
				case "e6165224-7":
					return "<MAPNGUIDE_API_TOKEN_49>";

				case "ff82bf77-d":
				case "20470255-2":
				case "89903722-0":
				case "6778c520-5":
				case "95156eac-a":
				case "7b15fa75-2":
				case "f11f45b7-e":
				case "afdad1db-d":
				case "9ab12668-d":
					return "<MAPNGUIDE_API_TOKEN_50>";

				case "a19c40ad-b":
				case "7f717e89-4":
				case "d500c779-f":
				case "180b4976-4":
				case "bbf90168-8":
				case "77780029-1":
				case "38dc39e4-d":
				case "7089b6d4-7":
				case "abe3a2c3-7":
				case "e0d30710-a":
				case "e6e81809-6":
					return "<MAPNGUIDE_API_TOKEN_51>";

				case "ca72fa87-a":
				case "2c853736-e":
				case "429aa7e3-3":
				case "eb0ac859-2":
				case "b80e087d-6":
				case "dfe3910b-f":
				case "c6b242bd-9":
				case "7112019e-0":
				case "a60d07dc-1":
				case "c711be3e-f":
					return "<MAPNGUIDE_API_TOKEN_52>";

				case "41ef9bba-3":
				case "a5359997-8":
				case "f2fd4434-b":
				case "3f2e720b-8":
				case "df3fb19a-4":
				case "f4b2f780-9":
				case "19dd650a-8":
				case "8bd5a41b-0":
					return "<MAPNGUIDE_API_TOKEN_53>";

				case "466f4a36-1":
				case "a93d8141-2":
				case "5b064f90-a":
				case "0dd10baf-5":
				case "30ccb8e1-1":
				case "3d38cae5-d":
				case "70e64880-5":
				case "5c2c7056-1":
				case "b37fab2d-d":
					return "<MAPNGUIDE_API_TOKEN_54>";

				case "21be53ec-8":
				case "2d26aa5e-0":
				case "81ba3870-f":
				case "9b111297-4":
				case "b66ced6e-d":
				case "d748c30e-d":
				case "ed3ef051-4":
				case "9c35664b-4":
				case "3147c805-2":
				case "b8b85db0-5":
				case "b9dd284d-f":
				case "724babc1-6":
				case "0e498d38-8":
				case "9101f07e-6":
				case "082e96b0-a":
					return "<MAPNGUIDE_API_TOKEN_55>";

				case "78417e37-c":
				case "7c0a5e89-e":
				case "04f1e644-a":
				case "b2f93f75-3":
				case "687b63e1-f":
				case "218689fc-4":
				case "62ac4278-5":
				case "ec60349c-8":
				case "b62a5db9-d":
					return "<MAPNGUIDE_API_TOKEN_56>";

				case "44a36641-6":
				case "b18bb625-6":
				case "5d4368b1-f":
				case "df05d64f-8":
				case "7c49ec06-e":
				case "0e136922-2":
				case "43b329ea-5":
				case "6c4b5ec1-0":
				case "36a12146-6":
				case "a07ad04d-9":
				case "aa57c4d0-7":
					return "<MAPNGUIDE_API_TOKEN_57>";

				case "a435613c-2":
				case "d4b64ade-9":
				case "1b92e047-1":
				case "264d2b88-6":
				case "40457261-6":
				case "9a8bb5fc-5":
				case "04b7eeab-3":
				case "bb5a717b-6":
				case "9c403fb3-2":
					return "<MAPNGUIDE_API_TOKEN_58>";

				case "f29c0c92-3":
				case "087daab3-c":
				case "6f2f9ba6-9":
				case "e7d83221-c":
				case "f3575ff2-7":
				case "0300979e-5":
				case "6cdb6fc0-3":
				case "9f55269b-1":
				case "0c163afb-1":
				case "4f4280dd-1":
				case "1b1ce68d-4":
				case "b3f49c6f-5":
				case "461de4a9-0":
					return "<MAPNGUIDE_API_TOKEN_59>";

				case "44957694-f":
				case "3899c366-9":
				case "de6737d9-3":
				case "f9f64286-6":
				case "9455dfbd-e":
				case "75f05650-8":
				case "bb9f99cc-5":
				case "8618a97d-0":
					return "<MAPNGUIDE_API_TOKEN_60>";

				case "cf8e3b81-5":
				case "c28b1a33-e":
				case "c4ec0746-c":
				case "97f87ff7-d":
				case "278c8a6f-1":
				case "2aab65af-0":
				case "cbf5a1a9-2":
				case "f12808cd-9":
				case "855170e5-3":
					return "<MAPNGUIDE_API_TOKEN_61>";

				case "59fc9ec0-8":
				case "c63378b6-8":
				case "2c9beebb-f":
				case "95b065e2-2":
				case "27d17d70-f":
					return "<MAPNGUIDE_API_TOKEN_62>";

				case "a9bf386d-1":
				case "426724ff-7":
				case "885523e9-a":
				case "a398bb8d-5":
				case "e49a93d8-a":
				case "4b455f1b-3":
				case "cb9371d2-5":
				case "e58188cd-1":
					return "<MAPNGUIDE_API_TOKEN_63>";

				case "917efeee-4":
				case "fafa1c25-f":
				case "8e1bb37e-e":
				case "69e83da4-4":
				case "1d2d6b9e-f":
				case "8df3fbd0-b":
				case "9c1e744d-e":
				case "4f137559-9":
				case "d57c58cc-0":
				case "2249d858-a":
					return "<MAPNGUIDE_API_TOKEN_64>";

				case "d510246f-7":
				case "3d772d41-4":
				case "b729ebf9-6":
				case "88bae45b-6":
				case "cc1b232d-5":
				case "d6c64743-4":
				case "7bfb5bbc-4":
				case "0ac79696-2":
				case "13439300-1":
					return "<MAPNGUIDE_API_TOKEN_65>";

				case "d056189e-0":
				case "6825c233-6":
				case "6865beda-8":
				case "c116d7c5-6":
				case "f892c817-0":
				case "e2cc61ab-8":
				case "baabef38-a":
					return "<MAPNGUIDE_API_TOKEN_66>";

				case "09d47b4c-4":
				case "644ad87d-b":
				case "194856f3-f":
				case "39232258-f":
				case "b25f1fc8-3":
				case "70e88239-c":
				case "9aba607d-b":
				case "9911e727-7":
					return "<MAPNGUIDE_API_TOKEN_67>";

				case "dbdfb9db-f":
				case "93ce988c-1":
				case "1fa3f597-e":
				case "dfd3961e-c":
				case "8f3d9955-c":
				case "47a5f229-0":
				case "0a474170-c":
				case "33ec770e-2":
				case "6d6ea555-5":
				case "b9dbafff-5":
				case "c0482d6f-3":
					return "<MAPNGUIDE_API_TOKEN_68>";

				case "091d0b96-0":
				case "f6457a5d-e":
				case "0a1d8c02-6":
				case "0c781677-2":
				case "0ec6a5f8-b":
				case "1cf93fd5-4":
				case "6b07d6c8-8":
				case "93a3d114-0":
				case "982d08a7-9":
				case "b8b14437-1":
				case "c6879f96-b":
				case "eeb275fd-6":
				case "6c586691-e":
				case "ec64050d-d":
				case "0612566d-2":
				case "5059ac1f-1":
					return "<MAPNGUIDE_API_TOKEN_69>";

				case "f735a4ee-8":
				case "312fc42b-0":
				case "e5a6d4f5-6":
				case "8a970b50-3":
				case "5efadff0-b":
				case "da3f890f-c":
				case "8a495c7a-7":
				case "d3600367-d":
				case "3b0434cf-4":
					return "<MAPNGUIDE_API_TOKEN_70>";

				case "f65fd778-8":
				case "cdc10827-6":
				case "38ea7b7b-4":
				case "73043b14-4":
				case "0d099339-f":
				case "7a7e7595-6":
				case "5cfa5138-9":
				case "f19c4ed7-5":
					return "<MAPNGUIDE_API_TOKEN_71>";

				case "74086efe-9":
				case "917b6e88-0":
				case "24ea4705-5":
				case "900690a8-8":
				case "dd259eda-e":
				case "d339758f-b":
				case "3731f9f8-c":
				case "3da53061-c":
					return "<MAPNGUIDE_API_TOKEN_72>";

				case "a69f08b1-b":
				case "d4c78873-2":
				case "8347d550-9":
				case "39aeeb0d-a":
				case "63c01ddb-5":
				case "a20b6152-7":
				case "7603c1cd-0":
				case "1e0d668a-6":
				case "b07eb104-7":
					return "<MAPNGUIDE_API_TOKEN_73>";

				case "27abbd36-4":
				case "1875bbc3-4":
				case "50b55764-7":
				case "1ef8baa3-e":
				case "28c4f107-2":
				case "a8cda342-b":
				case "16bd76fd-1":
				case "9ac1f67b-3":
				case "426ae52c-6":
				case "b97a0340-4":
					return "<MAPNGUIDE_API_TOKEN_74>";

				case "0e345864-e":
				case "39e70b33-c":
				case "b9d62cd3-4":
				case "12a1550a-b":
				case "29b57fa1-a":
				case "8bf08a96-8":
				case "2e1f5bd6-4":
				case "24d6738f-f":
				case "fa7d04af-1":
				case "debe995d-c":
					return "<MAPNGUIDE_API_TOKEN_75>";

				case "1a5c1fe3-4":
				case "0eef94f6-8":
				case "c7205c78-e":
				case "3c43ba66-8":
				case "73f2ec2a-c":
				case "ccd9cfbf-b":
				case "3a9944d1-f":
				case "41ed87a6-f":
				case "b2ef2921-7":
				case "20a3e051-3":
				case "3227a0e3-f":
					return "<MAPNGUIDE_API_TOKEN_76>";

				case "c94181c9-4":
				case "ee158f87-d":
				case "b04269f2-b":
				case "d14a5983-d":
				case "13e71c3e-c":
				case "be246659-9":
				case "5ad278a8-b":
				case "d7238b0f-c":
				case "2d08f049-1":
					return "<MAPNGUIDE_API_TOKEN_77>";

				case "26a34035-9":
				case "2cc3c78e-3":
				case "91f08d58-e":
				case "26c79f6f-7":
				case "919ad1c6-1":
				case "d51525ed-7":
				case "f329c184-1":
				case "e3ee988c-8":
				case "6bdad3ee-7":
					return "<MAPNGUIDE_API_TOKEN_78>";

				case "a7a376c6-0":
				case "e9c4e6bd-1":
				case "d974344f-2":
				case "97bac5cb-e":
				case "318fa9c8-a":
				case "2489a707-f":
				case "80195d1e-6":
				case "4318b14f-f":
				case "127bc11f-e":
					return "<MAPNGUIDE_API_TOKEN_79>";

				case "b2aab3de-1":
				case "d5bc0ce9-2":
				case "545b3fb4-d":
				case "9d946c41-f":
				case "94b4cb79-e":
				case "e3bbf100-7":
				case "16888b78-0":
				case "b9d149a5-f":
				case "9140578b-6":
					return "<MAPNGUIDE_API_TOKEN_80>";

				case "d7eef7ae-4":
				case "3254df79-1":
				case "9b7efe4f-1":
				case "83214a5f-b":
				case "5c17c1fe-9":
				case "a4439276-d":
				case "0d50e82c-d":
				case "c835c935-f":
					return "<MAPNGUIDE_API_TOKEN_81>";

				case "0491f9d4-1":
				case "209a3a8c-b":
				case "92f14a8a-8":
				case "5ffd387f-6":
				case "b20163da-3":
				case "f85d43db-2":
				case "da8c9f4b-2":
				case "e7f5259f-f":
					return "<MAPNGUIDE_API_TOKEN_82>";

				case "c50203e9-8":
				case "ca7f92ca-4":
				case "16a4f585-5":
				case "19debf17-5":
				case "fe934e04-4":
				case "57589e34-d":
				case "2c87781e-f":
				case "435de6a7-d":
				case "852088ee-d":
				case "a940e541-a":
					return "<MAPNGUIDE_API_TOKEN_83>";

				case "bef40bbf-5":
				case "f34365b7-e":
				case "a86b7dfc-8":
				case "08fb56d4-2":
				case "73f42bcc-9":
				case "0343ddc5-a":
				case "30c7ecaa-5":
				case "062ce239-6":
				case "5fc37216-9":
				case "86d23c49-6":
				case "ecbee2fa-6":
				case "8ce514a5-7":
				case "da55ed59-c":
					return "<MAPNGUIDE_API_TOKEN_84>";

				case "7fb2a404-4":
				case "e4e7b5d3-8":
				case "5e9d36a5-f":
				case "3201a023-3":
				case "21df3077-d":
				case "3c09395f-7":
				case "3d6a83d0-a":
				case "1fbc81cc-1":
				case "7135a2d3-6":
					return "<MAPNGUIDE_API_TOKEN_85>";

				case "d75278dc-2":
				case "bc0f9e0c-f":
				case "cfbbf1f0-6":
				case "6e37717d-5":
				case "10c07391-4":
				case "6c2100f6-b":
				case "4c640718-7":
				case "73e0957e-3":
				case "e48eba60-7":
				case "6f6c0d38-a":
					return "<MAPNGUIDE_API_TOKEN_86>";

				case "bf509e82-2":
				case "0b03ea51-8":
				case "80e7742f-a":
				case "c449d9d0-2":
				case "3a1fd795-2":
				case "fbdfe907-6":
				case "c11bb76b-6":
				case "7648c5cc-e":
				case "15fbdc32-2":
					return "<MAPNGUIDE_API_TOKEN_87>";

				case "586db4e1-9":
				case "ddbea863-7":
				case "23eae3f6-6":
				case "a02a9244-4":
				case "20e4b66b-0":
				case "ad10c171-8":
				case "6acb11cd-6":
				case "bc6328c6-9":
				case "75e547b4-7":
				case "5e0b0c21-2":
					return "<MAPNGUIDE_API_TOKEN_88>";

				case "91b3367d-1":
				case "742c4401-e":
				case "fe21ebea-5":
				case "ee7273e1-2":
				case "207d39a7-6":
				case "09561ccf-1":
				case "e76db7ac-c":
				case "77d62b5f-8":
					return "<MAPNGUIDE_API_TOKEN_89>";

				case "bc1d8cbe-e":
				case "611ff272-3":
				case "13fa5875-6":
				case "1947ac60-2":
				case "6f53b104-3":
				case "4dd15640-6":
				case "491f3d81-8":
				case "bc8d0ab2-f":
				case "a75b0809-9":
				case "6912d9ba-0":
					return "<MAPNGUIDE_API_TOKEN_90>";

				// Reached by every prefix not listed above, including any differing only in letter
				// case.
				default:
					return "<MAPNGUIDE_API_TOKEN_DEFAULT>";
			}
		}
	}
}
