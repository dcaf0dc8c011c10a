/*
 * Exposes city records and user-set distances between pairs of cities, returning raw DataSets or
 * simple results, with each call mapping to one stored procedure. Cities and distances are
 * addressed by their own ids: every method takes OFF_Id, but none passes it to its procedure.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
namespace Cyritia.Main.Server.Settings
{
    public class CityDistance : ICityDistance, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public CityDistance(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.CityDistance, ACL_AccessLevel.AccessLevel1)]
        [MethodAccess(AOB_AccessObject.SettingsUser, ACL_AccessLevel.AccessLevel1)]
        public System.Data.DataSet GetAll(int OFF_Id, string searchText, Model.Settings.CityDistance.SearchMode mode)
        {
            // GetAll carries two MethodAccess attributes, one for CityDistance and one for
            // SettingsUser; the switch turns the mode into the text code sent as SearchMode, and
            // any mode not listed falls back to ALL.
            string strMode = "";

            switch (mode)
            {
                case Model.Settings.CityDistance.SearchMode.CityName:
                    strMode = "CITYNAME";
                    break;
                case Model.Settings.CityDistance.SearchMode.CityIsUserData:
                    strMode = "CITYISUSERDATA";
                    break;
                case Model.Settings.CityDistance.SearchMode.CityHasUserDistances:
                    strMode = "CITYHASUSERDISTANCES";
                    break;
                default:
                    strMode = "ALL";
                    break;
            }
            return _databaseAccess.ExecuteDataSet("k2_cit_get_all", "SearchText", searchText, "SearchMode", strMode);
        }

        [MethodAccess(AOB_AccessObject.CityDistance, ACL_AccessLevel.AccessLevel1)]
        public System.Data.DataSet GetAllSingle(int OFF_Id, int CIT_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cit_get_all_single", "CIT_Id", CIT_Id);
        }

        [MethodAccess(AOB_AccessObject.CityDistance, ACL_AccessLevel.AccessLevel1)]
        public System.Data.DataSet GetSingle(int OFF_Id, int CIT_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cit_get_single", "CIT_Id", CIT_Id);
        }

        [MethodAccess(AOB_AccessObject.CityDistance, ACL_AccessLevel.AccessLevel2)]
        public int SaveCity(int OFF_Id, int CIT_Id, string CIT_Name, string CIT_ZipCode)
        {
            // Returns the city id produced by the procedure, passed through
            // Util.CheckForNullInteger.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cit_save_city", "CIT_Id", CIT_Id, "CIT_Name", CIT_Name, "CIT_ZipCode", CIT_ZipCode));
        }

        [MethodAccess(AOB_AccessObject.CityDistance, ACL_AccessLevel.AccessLevel2)]
        public bool DeleteDistance(int OFF_Id, int CDI_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cdi_delete", "CDI_Id", CDI_Id);
        }

        [MethodAccess(AOB_AccessObject.CityDistance, ACL_AccessLevel.AccessLevel2)]
        public bool SaveDistance(int OFF_Id, int CDI_Id, int CDI_CIT_Id_From, int CDI_CIT_Id_To, decimal? CDI_UserDistance)
        {
            // A null CDI_UserDistance is sent as 0 rather than as a database null.
            return _databaseAccess.ExecuteNonQuery("k2_cdi_save", "CDI_Id", CDI_Id, "CDI_CIT_Id_From", CDI_CIT_Id_From, "CDI_CIT_Id_To", CDI_CIT_Id_To, "CDI_UserDistance", CDI_UserDistance ?? 0);
        }

        [MethodAccess(AOB_AccessObject.CityDistance, ACL_AccessLevel.AccessLevel3)]
        public bool DeleteCity(int OFF_Id, int CIT_Id)
        {
            // Deleting a city needs AccessLevel3, whereas deleting a distance needs AccessLevel2.
            return _databaseAccess.ExecuteNonQuery("k2_cit_delete_city", "CIT_Id", CIT_Id);
        }
    }
}
