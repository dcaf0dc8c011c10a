/*
 * Customer web settings: reads reference settings and frequent addresses for an office and CRE id,
 * and saves the settings, returning an int, alongside begin/commit/rollback transaction methods.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface ISettings
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetCustomerReferenceSettings(int OFF_Id, int CRE_Id);
        DataSet GetInternetFrequentAddresses(int OFF_Id, int CRE_Id);
        int Save(int OFF_Id, int CRE_Id, int CRE_IFA_Id_From, int CRE_IFA_Id_To, int CRE_REG_Id_WebOrder, int CRE_NumberOfDaysToAddToDate, bool CRE_ManualOrderDate, string CRE_AutomaticInternetOrderMessage);
    }
}
