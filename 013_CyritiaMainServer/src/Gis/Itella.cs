/*
 * Looks up the distance between two zip codes for an office by calling one stored procedure and
 * returning its scalar as a nullable decimal.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Gis
{
    public class Itella(IDatabaseAccess databaseAccess) : Interfaces.Gis.IItella, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        [Model.MethodAccess(AOB_AccessObject.Itella)]
        public decimal? DistanceBetween(
            int OFF_Id,
            string ZID_ZipCodeFrom,
            string ZID_ZipCodeTo)
        {
            // Both zip codes are passed unchanged; the scalar goes through
            // CheckForNullableDecimal.
            return Cyritia.Main.Utility.Util.CheckForNullableDecimal(_databaseAccess.ExecuteScalar("k2_gis_itella_get_zipcode_distance",
                new object[] { "OFF_Id", OFF_Id, "ZID_ZipCodeFrom", ZID_ZipCodeFrom, "ZID_ZipCodeTo", ZID_ZipCodeTo }));
        }
    }
}
