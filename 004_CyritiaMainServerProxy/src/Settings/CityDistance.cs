/*
 * Proxies city and distance operations through the injected ICallerBase. Reads come back as
 * ADO.NET DataSet objects rather than typed models, SaveCity returns an int, and the remaining
 * writes return bool. Each method wraps its arguments in its own parameter object and calls
 * RestCall with a /SettingsCityDistance/ route and a null third argument.
 */
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model.Settings;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class CityDistance:ICityDistance
    {
        private readonly ICallerBase _callerBase;
        public CityDistance(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataSet GetAll( int OFF_Id, string searchText, Model.Settings.CityDistance.SearchMode mode)
        {
            // searchText and mode, an enum nested in Model.Settings.CityDistance, are passed as
            // given, null text included. This method filters nothing itself.
            return _callerBase.RestCall<DataSet>("/SettingsCityDistance/GetAll/", new CityDistanceGetAllParameter() {OFF_Id=OFF_Id, searchText=searchText, mode=mode},null);
        }
        public DataSet GetAllSingle( int OFF_Id, int CIT_Id)
        {
            return _callerBase.RestCall<DataSet>("/SettingsCityDistance/GetAllSingle/", new CityDistanceGetAllSingleParameter() {OFF_Id=OFF_Id, CIT_Id=CIT_Id},null);
        }
        public DataSet GetSingle( int OFF_Id, int CIT_Id)
        {
            return _callerBase.RestCall<DataSet>("/SettingsCityDistance/GetSingle/", new CityDistanceGetSingleParameter() {OFF_Id=OFF_Id, CIT_Id=CIT_Id},null);
        }
        public int SaveCity( int OFF_Id, int CIT_Id, string CIT_Name, string CIT_ZipCode)
        {
            // The int result is returned exactly as RestCall yields it. CIT_Id and both strings go
            // into the parameter unchanged.
            return _callerBase.RestCall<int>("/SettingsCityDistance/SaveCity/", new CityDistanceSaveCityParameter() {OFF_Id=OFF_Id, CIT_Id=CIT_Id, CIT_Name=CIT_Name, CIT_ZipCode=CIT_ZipCode},null);
        }
        public bool DeleteDistance( int OFF_Id, int CDI_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsCityDistance/DeleteDistance/", new CityDistanceDeleteDistanceParameter() {OFF_Id=OFF_Id, CDI_Id=CDI_Id},null);
        }
        public bool SaveDistance(
            int OFF_Id,
            int CDI_Id,
            int CDI_CIT_Id_From,
            int CDI_CIT_Id_To,
            decimal? CDI_UserDistance)
        {
            // CDI_UserDistance is nullable, and a null is placed in the parameter as null rather
            // than being turned into zero.
            return _callerBase.RestCall<bool>("/SettingsCityDistance/SaveDistance/", new CityDistanceSaveDistanceParameter() {OFF_Id=OFF_Id, CDI_Id=CDI_Id, CDI_CIT_Id_From=CDI_CIT_Id_From, CDI_CIT_Id_To=CDI_CIT_Id_To, CDI_UserDistance=CDI_UserDistance},null);
        }
        public bool DeleteCity( int OFF_Id, int CIT_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsCityDistance/DeleteCity/", new CityDistanceDeleteCityParameter() {OFF_Id=OFF_Id, CIT_Id=CIT_Id},null);
        }
    }
}
