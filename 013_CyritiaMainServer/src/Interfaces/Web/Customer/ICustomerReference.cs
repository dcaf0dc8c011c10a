/*
 * Declares per-customer reference management under OFF_Id and CUS_Id: listing, deleting by CRE_Id
 * and saving. Save takes CRE_Id plus the name, contact details, password and a fixed set of
 * CRE_Allow and display flags, and returns an int. Delete returns a DataSet rather than a bool.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface ICustomerReference : ISoaService
    {
        DataSet GetAll(int OFF_Id, int CUS_Id);
        DataSet Delete(int OFF_Id, int CUS_Id, int CRE_Id);
        int Save(int OFF_Id, int CRE_Id, int CUS_Id, string CRE_Name, string CRE_EmailAddress, string CRE_MobilePhone, string CRE_Phone, string CRE_Password, bool CRE_InetUser, bool CRE_AllowOrder, bool CRE_AllowCalculatePrice, bool CRE_AllowMultiOrder, bool CRE_AllowSearch, bool CRE_AllowAddresses, bool CRE_AllowChangeOrder, bool CRE_AllowInvoices, bool CRE_AllowPOD, bool CRE_AllowMap, bool CRE_AllowSettings, bool CRE_AllowUsers, bool CRE_AllowArrivingDeparting, bool CRE_ShowPrices, bool CRE_ShowOnlyReferenceDeliveries);
    }
}
