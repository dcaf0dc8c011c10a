/*
 * Declares assorted order lookups and checks: minimal delivery data, price list factors and
 * expense types, currencies, container availability, package id retrieval, delete checks, customer
 * credit, working sessions and direct payment handling. Each member takes OFF_Id first.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IOrder
    {
        System.Data.DataSet GetDeliveryMinimal(int OFF_Id, Int32 DEL_Id);
        decimal GetAddServiceTypeOffTimeFactor(int OFF_Id, int PLI_Id, int PAT_Id);
        System.Data.DataSet GetExpenseTypes(int OFF_Id, int PLI_Id);
        System.Data.DataSet GetCurrencies(int OFF_Id);
        System.Data.DataSet GetContainersAvailable(int OFF_Id, int CON_COT_Id, LocalDate DateFrom, LocalDate DateTo);
        int GetOfficeIdForDelivery(int OFF_Id, Int32 DEL_Id);
        bool SetAsPayingCustomer(int OFF_Id, int CUS_Id);
        System.Data.DataSet GetCollectionFreights(int OFF_Id, System.DateTime DateFrom, System.DateTime DateTo);
        string GetPackageId(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id);
        /// <summary>
        /// Takes a count and returns a list, where GetPackageId returns one string for the same
        /// ids.
        /// </summary>
        List<string> GetPackageIds(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id, int NumberOfPackageIds);
        bool CheckDeleteAddService(int OFF_Id, Int32 PAS_Id);
        bool CheckDeleteExpense(int OFF_Id, Int32 PEX_Id);
        bool CheckDeleteDirectExpense(int OFF_Id, Int32 DEX_Id);
        System.Data.DataSet CheckCustomerCredit(int OFF_Id, Int32 CUS_Id);
        /// <summary>
        /// Working sessions are fetched either by WSE_Id or by an employee and vehicle pair.
        /// </summary>
        System.Data.DataSet GetWorkingSessionById(int OFF_Id, int WSE_Id);
        System.Data.DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id);
        /// <summary>
        /// Both register methods share one signature and return DeliveryReceiptInformation lists,
        /// as does DeleteDirectPayment, which works by REC_Id.
        /// </summary>
        List<DeliveryReceiptInformation> RegisterDirectPaymentOld(int OFF_Id, Int32 DEL_Id, Int32 BAA_Id, Int32 USR_Id, LocalDate REC_PaymentDate);
        List<DeliveryReceiptInformation> RegisterDirectPayment(int OFF_Id, Int32 DEL_Id, Int32 BAA_Id, Int32 USR_Id, LocalDate REC_PaymentDate);
        List<DeliveryReceiptInformation> DeleteDirectPayment(int OFF_Id, Int32 REC_Id, Int32 USR_Id);
    }
}
