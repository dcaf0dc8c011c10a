/*
 * Declares the transaction trio and three calls over customer reference records belonging to a
 * CUS_Id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface ICustomerReference
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetAll(int OFF_Id, int CUS_Id);
        /// <summary>
        /// Delete returns a DataSet rather than a bool.
        /// </summary>
        DataSet Delete(int OFF_Id, int CUS_Id, int CRE_Id);
        /// <summary>
        /// CRE_Password is typed object rather than string. It is followed by fourteen bool flags
        /// passed by position, so their order must match the signature exactly. The call returns an
        /// int.
        /// </summary>
        int Save(int OFF_Id, int CRE_Id, int CUS_Id, string CRE_Name, string CRE_EmailAddress, string CRE_MobilePhone, string CRE_Phone, object CRE_Password, bool CRE_InetUser, bool CRE_AllowOrder, bool CRE_AllowCalculatePrice, bool CRE_AllowMultiOrder, bool CRE_AllowSearch, bool CRE_AllowAddresses, bool CRE_AllowChangeOrder, bool CRE_AllowInvoices, bool CRE_AllowPOD, bool CRE_AllowMap, bool CRE_AllowSettings, bool CRE_AllowUsers, bool CRE_AllowArrivingDeparting, bool CRE_ShowPrices);
    }
}
