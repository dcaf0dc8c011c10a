/*
 * Declares the country register, with the shared default, active, delete, ordering, search, fetch
 * and save members. It adds three saves for an address hierarchy of country, city and zip code,
 * each returning an int.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ICountry
    {
        Country GetNew(int OFF_Id);
        List<Country> SetDefault(int OFF_Id, int COU_Id);
        bool SetActive(int OFF_Id, int COU_Id, bool COU_Active);
        bool CheckDelete(int OFF_Id, int COU_Id);
        bool Delete(int OFF_Id, int COU_Id);
        bool ChangeOrder(int OFF_Id, int COU_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Country> Search(int OFF_Id, bool activeOnly);
        Country GetSingle(int OFF_Id, int COU_Id);
        void Save(Country mod);
        /// <summary>
        /// ACO_Default and ACO_Order are passed directly here rather than through SetDefault and
        /// ChangeOrder.
        /// </summary>
        int SaveAddressCountry(int OFF_Id, int ACO_Id, string ACO_Name, bool ACO_Default, int ACO_Order);
        /// <summary>
        /// ACI_ACO_Id links the city to an address country. Latitude and longitude are nullable
        /// decimals.
        /// </summary>
        int SaveAddressCity(int OFF_Id, int ACI_Id, int ACI_ACO_Id, string ACI_Name, decimal? ACI_Latitude, decimal? ACI_Longitude);
        /// <summary>
        /// Carries both AZI_ACO_Id and AZI_ACI_Id, so a zip code row is tied to a country and a
        /// city at once.
        /// </summary>
        int SaveAddressZipCode(int OFF_Id, int AZI_Id, int AZI_ACO_Id, int AZI_ACI_Id, string AZI_ZipCode, decimal? AZI_Latitude, decimal? AZI_Longitude);
    }
}
