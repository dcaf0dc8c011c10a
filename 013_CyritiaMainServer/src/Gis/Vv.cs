/*
 * Asks the database for the distance between two places given by city and zip code, returning the
 * scalar as a nullable decimal.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Gis
{
    public class Vv(IDatabaseAccess databaseAccess) : Interfaces.Gis.IVv, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        [Model.MethodAccess(AOB_AccessObject.Itella)]
        public decimal? DistanceBetween(
            int OFF_Id,
            string? cityFrom,
            string? cityTo,
            string? zipCodeFrom,
            string? zipCodeTo)
        {
            // Any of the four place values may be null and each is sent as given; this method
            // carries the Itella access object tag.
            return Cyritia.Main.Utility.Util.CheckForNullableDecimal(_databaseAccess.ExecuteScalar("k2_gis_vv_get_zipcode_distance",
                new object[] { "OFF_Id", OFF_Id, "CityFrom", cityFrom, "CityTo", cityTo, "ZipCodeFrom", zipCodeFrom, "ZipCodeTo", zipCodeTo }));
        }
    }
}
