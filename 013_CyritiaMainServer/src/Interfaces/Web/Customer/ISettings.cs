/*
 * Declares customer-reference settings reads and Save; GetCustomerReferenceSettings has the same
 * signature as in IOrder.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface ISettings : ISoaService
    {
        DataSet GetCustomerReferenceSettings(int OFF_Id, int CRE_Id);
        DataSet GetInternetFrequentAddresses(int OFF_Id, int CRE_Id);
        int Save(int OFF_Id, int CRE_Id, int CRE_IFA_Id_From, int CRE_IFA_Id_To, int CRE_REG_Id_WebOrder, int CRE_NumberOfDaysToAddToDate, bool CRE_ManualOrderDate, string CRE_AutomaticInternetOrderMessage);
    }
}
