using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    /// <summary>
    /// Mixes NodaTime LocalDate and DateTime parameters, so check which one each member takes.
    /// </summary>
    public interface IOrder
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetDeliveryMinimal(int OFF_Id, int DEL_Id);
        decimal GetAddServiceTypeOffTimeFactor(int OFF_Id, int PLI_Id, int PAT_Id);
        DataSet GetAddServiceTypes(int OFF_Id, int PLI_Id);
        DataSet GetExpenseTypes(int OFF_Id, int PLI_Id);
        DataSet GetCurrencies(int OFF_Id);
        /// <summary>
        /// DateFrom and DateTo are LocalDate here, while GetCollectionFreights uses DateTime.
        /// </summary>
        DataSet GetContainersAvailable(int OFF_Id, int CON_COT_Id, LocalDate DateFrom, LocalDate DateTo);
        int GetOfficeIdForDelivery(int OFF_Id, int DEL_Id);
        bool SetAsPayingCustomer(int OFF_Id, int CUS_Id);
        DataSet GetCollectionFreights(int OFF_Id, DateTime DateFrom, DateTime DateTo);
        string GetPackageId(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id);
        /// <summary>
        /// Takes the same keys as GetPackageId plus NumberOfPackageIds, so several ids come from
        /// one call instead of a loop.
        /// </summary>
        List<string> GetPackageIds(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id, int NumberOfPackageIds);
        /// <summary>
        /// CheckDeleteAddService and CheckDeleteExpense only answer whether deleting is allowed.
        /// </summary>
        bool CheckDeleteAddService(int OFF_Id, int PAS_Id);
        bool CheckDeleteExpense(int OFF_Id, int PEX_Id);

        /// <summary>
        /// Verifies that the given direct expense can be deleted from a transport
        /// </summary>
        /// <param name="OFF_Id">Database identifier</param>
        /// <param name="DEX_Id">Direct Expense identifier</param>
        /// <returns>true / false</returns>
        bool CheckDeleteDirectExpense(int OFF_Id, int DEX_Id);

        /// <summary>
        /// Gets all customer that has credit information
        /// </summary>
        /// <param name="OFF_Id">Database identifier</param>
        /// <param name="CUS_Id">Customer identifier</param>
        DataSet CheckCustomerCredit(int OFF_Id, int CUS_Id);

        /// <summary>
        /// Gets information about a work session
        /// </summary>
        /// <param name="OFF_Id">Database identifier</param>
        /// <param name="WSE_Id">Work session identifier</param>
        DataSet GetWorkingSessionById(int OFF_Id, int WSE_Id);

        /// <summary>
        /// Gets the last work session for a certain employee or vehicle
        /// </summary>
        /// <param name="OFF_Id">Database identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id);

        /// <summary>
        /// Register payment of an order
        /// </summary>
        /// <param name="OFF_Id">Database identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="BAA_Id">Bank account identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="REC_PaymentDate">The date of the payment</param>
        List<DeliveryReceiptInformation> RegisterDirectPayment(int OFF_Id, int DEL_Id, int BAA_Id, int USR_Id, LocalDate REC_PaymentDate);

        /// <summary>
        /// Delete payment of an order
        /// </summary>
        /// <param name="OFF_Id">Database identifier</param>
        /// <param name="REC_Id">Receipt identifier</param>
        /// <param name="USR_Id">User identifier</param>
        List<DeliveryReceiptInformation> DeleteDirectPayment(int OFF_Id, int REC_Id, int USR_Id);
    }

}
