/*
 * Declares server-proxy calls for a customer's frequent addresses: listing, keyword lookup, single
 * fetch, save and delete, plus geo-zone and default-country lookups.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface IInternetFrequentAddress
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetAll(int OFF_Id, int CUS_Id);
        DataSet GetAddresses(int OFF_Id, string keyWord);
        DataSet GetSingle(int OFF_Id, int CUS_Id, int IFA_Id);
        /// <summary>
        /// Takes nineteen values by position, five ints followed by fourteen strings, and returns
        /// an int.
        /// </summary>
        int Save(int OFF_Id, int IFA_Id, int IFA_CUS_Id, int IFA_CRE_Id, int IFA_COU_Id, string IFA_AddrLine1, string IFA_AddrLine2, string IFA_AddrLine3, string IFA_Company, string IFA_Street, string IFA_StreetNo, string IFA_ZipCode, string IFA_City, string IFA_State, string IFA_EntreCode, string IFA_Phone, string IFA_EmailAddress, string IFA_Instructions, string IFA_ExternalCode);
        /// <summary>
        /// Delete takes IFA_Id before CUS_Id, the reverse of GetSingle's CUS_Id, IFA_Id order.
        /// </summary>
        bool Delete(int OFF_Id, int IFA_Id, int CUS_Id);
        /// <summary>
        /// FindGeoZone and GetDefaultCountry return plain ints.
        /// </summary>
        int FindGeoZone(int OFF_Id, int PLI_Id, int PST_Id, int COU_Id, string ADR_ZipCity, string ADR_ZipCode);
        int GetDefaultCountry(int OFF_Id);
    }
}
