/*
 * Declares customer frequent-address lookups and edits plus a default-country lookup, all under
 * OFF_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface IInternetFrequentAddress : ISoaService
    {
        DataSet GetAll(int OFF_Id, int CUS_Id);
        DataSet GetAddresses(int OFF_Id, string keyWord);
        DataSet GetSingle(int OFF_Id, int CUS_Id, int IFA_Id);
        int Save(int OFF_Id, int IFA_Id, int IFA_CUS_Id, int IFA_CRE_Id, int IFA_COU_Id, int IFA_HUB_Id, string IFA_AddrLine1, string IFA_AddrLine2, string IFA_AddrLine3, string IFA_Company, string IFA_Street, string IFA_StreetNo, string IFA_ZipCode, string IFA_City, string IFA_State, string IFA_EntreCode, string IFA_Phone, string IFA_EmailAddress, string IFA_Instructions, string IFA_ExternalCode);
        /// <summary>
        /// Takes IFA_Id before CUS_Id, the reverse of GetSingle; both are int, so a swap still
        /// compiles.
        /// </summary>
        bool Delete(int OFF_Id, int IFA_Id, int CUS_Id);
        int GetDefaultCountry(int OFF_Id);
    }
}
