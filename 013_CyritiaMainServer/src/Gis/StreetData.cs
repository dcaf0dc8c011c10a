/*
 * Runs address lookups against the database. One returns the position data for an address as a raw
 * DataSet, and the other resolves a country name to its id through a scalar query.
 */
using Cyritia.Main.Model.Tables;
using System.Data;

namespace Cyritia.Main.Server.Gis
{
    public class StreetData(IDatabaseAccess databaseAccess) : Interfaces.Gis.IStreetData, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        [Model.MethodAccess(AOB_AccessObject.Itella)]
        public DataSet GetCoordinateForAddress(int OFF_Id, int COU_Id, string? ADA_Street, string? ADA_StreetNo, string? ADA_Zipcode, string? ADA_City, string? ADA_Country)
        {
            // Only the street is cleaned, while street number, zip code and city go as given. Each
            // value is sent under an ADR_ name rather than its ADA_ parameter name.
            return _databaseAccess.ExecuteDataSet("k2_ods_get_address_position", new object[] { "OFF_Id", OFF_Id, "COU_Id", COU_Id, "ADR_Street", CleanStreet(ADA_Street), "ADR_StreetNo", ADA_StreetNo, "ADR_Zipcode", ADA_Zipcode, "ADR_City", ADA_City });
        }

        [Model.MethodAccess(AOB_AccessObject.Itella)]
        public int GetCountryId(
            int OFF_Id,
            string COU_Name)
        {
            return Utility.Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_get_country_id",
                new object[] { "OFF_Id", OFF_Id, "COU_Name", COU_Name }));
        }

        /// <summary>
        /// Trims surrounding whitespace; a null street stays null through the ?. operator.
        /// </summary>
        private static string? CleanStreet(string? str)
        {
            return str?.Trim();
        }
    }
}
