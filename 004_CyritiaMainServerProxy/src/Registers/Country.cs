/*
 * Sends country register operations to endpoints under /RegistersCountry/ through the injected
 * ICallerBase. It offers the same GetNew, SetDefault, SetActive, delete, order, Search, GetSingle
 * and Save calls as Bank, plus three address saves. Each method wraps its arguments in its own
 * parameter type and returns the typed reply. The address saves take plain values instead of a
 * model and return an int from the server.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class Country : IEditorDataAccess, ICountry
    {
        /// <summary>
        /// Shared by every call and assigned only in the constructor.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public Country(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Main.Model.Country GetNew(int OFF_Id) => _callerBase.RestCall<Main.Model.Country>(@"/RegistersCountry/GetNew/", new CountryGetNewParameter { OFF_Id = OFF_Id });
        /// <summary>
        /// SetDefault returns a list of Country rather than a bool.
        /// </summary>
        public List<Main.Model.Country> SetDefault(int OFF_Id, int COU_Id) => _callerBase.RestCall<List<Main.Model.Country>>(@"/RegistersCountry/SetDefault/", new CountrySetDefaultParameter { OFF_Id = OFF_Id, COU_Id = COU_Id });
        public bool SetActive(int OFF_Id, int COU_Id, bool COU_Active) => _callerBase.RestCall<bool>(@"/RegistersCountry/SetActive/", new CountrySetActiveParameter { OFF_Id = OFF_Id, COU_Id = COU_Id, COU_Active = COU_Active });
        public bool CheckDelete(int OFF_Id, int COU_Id) => _callerBase.RestCall<bool>(@"/RegistersCountry/CheckDelete/", new CountryCheckDeleteParameter { OFF_Id = OFF_Id, COU_Id = COU_Id });
        public bool Delete(int OFF_Id, int COU_Id) => _callerBase.RestCall<bool>(@"/RegistersCountry/Delete/", new CountryDeleteParameter { OFF_Id = OFF_Id, COU_Id = COU_Id });
        public bool ChangeOrder(int OFF_Id, int COU_Id, bool Up) => _callerBase.RestCall<bool>(@"/RegistersCountry/ChangeOrder/", new CountryChangeOrderParameter { OFF_Id = OFF_Id, COU_Id = COU_Id, Up = Up });
        /// <summary>
        /// Only OFF_Id and falling are sent; no COU_Id is included.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling) => _callerBase.RestCall<bool>(@"/RegistersCountry/ChangeOrderAlpha/", new CountryChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        public List<Main.Model.Country> Search(int OFF_Id, bool activeOnly) => _callerBase.RestCall<List<Main.Model.Country>>(@"/RegistersCountry/Search/", new CountrySearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        public Main.Model.Country GetSingle(int OFF_Id, int COU_Id) => _callerBase.RestCall<Main.Model.Country>(@"/RegistersCountry/GetSingle/", new CountryGetSingleParameter { OFF_Id = OFF_Id, COU_Id = COU_Id });
        public void Save(Main.Model.Country mod) => _callerBase.RestCall<NoResult>(@"/RegistersCountry/Save/", new CountrySaveParameter { mod = mod });
        /// <summary>
        /// Sends the five ACO_ values as separate fields rather than as a model object. The int
        /// result is whatever the endpoint returns.
        /// </summary>
        public int SaveAddressCountry(int OFF_Id, int ACO_Id, string ACO_Name, bool ACO_Default, int ACO_Order) => _callerBase.RestCall<int>(@"/RegistersCountry/SaveAddressCountry/", new CountrySaveAddressCountryParameter { OFF_Id = OFF_Id, ACO_Id = ACO_Id, ACO_Name = ACO_Name, ACO_Default = ACO_Default, ACO_Order = ACO_Order });
        /// <summary>
        /// ACI_Latitude and ACI_Longitude are nullable decimals, so a null coordinate is placed in
        /// the parameter object as is, and the city can be saved without coordinates.
        /// </summary>
        public int SaveAddressCity(int OFF_Id, int ACI_Id, int ACI_ACO_Id, string ACI_Name, decimal? ACI_Latitude, decimal? ACI_Longitude) => _callerBase.RestCall<int>(@"/RegistersCountry/SaveAddressCity/", new CountrySaveAddressCityParameter { OFF_Id = OFF_Id, ACI_Id = ACI_Id, ACI_ACO_Id = ACI_ACO_Id, ACI_Name = ACI_Name, ACI_Latitude = ACI_Latitude, ACI_Longitude = ACI_Longitude });
        /// <summary>
        /// Carries both AZI_ACO_Id and AZI_ACI_Id alongside AZI_ZipCode. The coordinates are
        /// nullable like those in SaveAddressCity, and the int reply is returned unchanged.
        /// </summary>
        public int SaveAddressZipCode(int OFF_Id, int AZI_Id, int AZI_ACO_Id, int AZI_ACI_Id, string AZI_ZipCode, decimal? AZI_Latitude, decimal? AZI_Longitude) => _callerBase.RestCall<int>(@"/RegistersCountry/SaveAddressZipCode/", new CountrySaveAddressZipCodeParameter { OFF_Id = OFF_Id, AZI_Id = AZI_Id, AZI_ACO_Id = AZI_ACO_Id, AZI_ACI_Id = AZI_ACI_Id, AZI_ZipCode = AZI_ZipCode, AZI_Latitude = AZI_Latitude, AZI_Longitude = AZI_Longitude });
    }
}
