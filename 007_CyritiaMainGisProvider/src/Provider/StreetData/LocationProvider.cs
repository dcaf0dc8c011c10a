/*
 * Geocodes one address through the IStreetData service. A missing country id is looked up first.
 * The coordinate query then returns a DataSet whose first row gives accuracy, latitude and
 * longitude, and these are written onto the passed address itself. The OFF_Id from the constructor
 * or property goes into every service call.
 */
namespace Cyritia.Main.GisProvider.Provider.StreetData
{
    using Cyritia.Main.GisProvider.Data;
    using Cyritia.Main.GisProvider.Interfaces;
    using Cyritia.Main.Model;
    using Cyritia.Main.Model.Tables;
    using Cyritia.Main.Server.Interfaces.Gis;
    using Cyritia.Main.Utility;

    /// <summary>
    /// Street data location provider
    /// </summary>
    [ClassAccess(AOB_AccessObject.GeoInformation)]
    public class LocationProvider : ILocationProvider
    {
        protected readonly ICyritiaLogger _cyritiaLogger;

        private int _OFF_Id = 0;

        /// <summary>
        /// Property OFF-Id
        /// </summary>  
        public int OFF_Id
        {
            get
            {
                return _OFF_Id;
            }
            set
            {
                _OFF_Id = value;
            }
        }

        /// <summary>Street data location service
        /// </summary>
        protected readonly IStreetData _address;

        public LocationProvider(IStreetData address, ICyritiaLogger cyritiaLogger)
        {
            _address = address;
            _cyritiaLogger = cyritiaLogger;
        }
        public LocationProvider(IStreetData address, ICyritiaLogger cyritiaLogger, int OFF_Id)
        {
            _cyritiaLogger = cyritiaLogger;
            _OFF_Id = OFF_Id;
            _address = address;
        }


        public List<Address> GetSuggestionsFromAddress(Address adr, LocationParameters parameters)
        {
            // Returns a one-element list; when the query finds no row, that element is null rather
            // than the list being empty.
            return [GetCoordinateFromAddress(adr, parameters)];
        }
        public Address GetCoordinateFromAddress(Address address, LocationParameters parameters)
        {
            try
            {

                // A COU_Id of 0 is resolved from the country name, and the resolved id stays on
                // the caller's address.
                if (address.COU_Id == 0) // not set
                {
                    address.COU_Id = _address.GetCountryId(_OFF_Id, address.Country);
                }

                var coordinateResults = _address.GetCoordinateForAddress(_OFF_Id, address.COU_Id, address.Street, address.StreetNo, address.ZipCode, address.City, address.Country);

                // No rows means no coordinate, so null is returned.
                if (Util.DataSetEmpty(coordinateResults))
                {
                    return null;
                }

                var coordinateRow = coordinateResults.Tables[0].Rows[0];

                // A null APA_Id gives a null accuracy; the null-forgiving operators do not check
                // latitude or longitude.
                address.Coordinate = new Coordinate((APA_AddressPositionAccuracy?)Util.CheckForNullableInteger(coordinateRow["APA_Id"]), Util.CheckForNullDecimal(coordinateRow["ADR_Latitude"])!, Util.CheckForNullDecimal(coordinateRow["ADR_Longitude"])!);
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so the caller gets the address with
                // whatever was set before the failure, for example a filled COU_Id but the old
                // Coordinate.
                _cyritiaLogger.LogError(e, "");
            }

            return address;
        }
    }
}
