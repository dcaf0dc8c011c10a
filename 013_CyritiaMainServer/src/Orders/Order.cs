/*
 * Server-side order operations, each forwarding its arguments to one stored procedure through the
 * injected IDatabaseAccess. Results come back as a raw DataSet, a converted scalar, or a list of
 * model objects loaded row by row. Optional ids are routed through NullIfZeroOrEmpty before
 * sending, and the CheckDelete methods turn an output parameter into a yes-or-no answer.
 * RegisterDirectPayment is the one multi-step path. It opens its own connection and transaction,
 * registers the payment, loads the receipts, has AccountingCreator book the accounting inside the
 * same transaction, and commits only when that step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Accounting;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Server.Orders
{
    /// <summary>
    /// Its only state is the read-only database access passed to the constructor. It is exposed
    /// through DatabaseAccess and handed on to AccountingCreator by RegisterDirectPayment.
    /// </summary>
    public class Order : IOrder, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Order(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.ReadOnly)]
        public DataSet GetDeliveryMinimal(int OFF_Id, int DEL_Id)
        {
            return _databaseAccess.ExecuteDataSet(
                    "k2_ord_get_delivery_minimal",
                    "OFF_Id", OFF_Id,
                    "DEL_Id", DEL_Id);
        }

        [MethodAccess(AOB_AccessObject.OrderAddServices, ACL_AccessLevel.ReadOnly)]
        public decimal GetAddServiceTypeOffTimeFactor(int OFF_Id, int PLI_Id, int PAT_Id)
        {
            // Converts the procedure's scalar with CheckForNullDecimal, so the caller receives a
            // decimal rather than a raw database value.
            return Util.CheckForNullDecimal(_databaseAccess.ExecuteScalar(
                                               "k2_ord_get_add_service_type_off_time_factor",
                                               "OFF_Id", OFF_Id,
                                               "PLI_Id", PLI_Id,
                                               "PAT_Id", PAT_Id));
        }

        [MethodAccess(AOB_AccessObject.OrderAddServices, ACL_AccessLevel.ReadOnly)]
        public DataSet GetExpenseTypes(int OFF_Id, int PLI_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ord_get_expense_types",
                    "OFF_Id", OFF_Id,
                    "PLI_Id", PLI_Id);
        }

        [MethodAccess(AOB_AccessObject.OrderAddServices, ACL_AccessLevel.ReadOnly)]
        public DataSet GetCurrencies(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ord_get_currencies",
                "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.OrderDiary, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.ReadOnly)]
        public DataSet GetContainersAvailable(int OFF_Id, int CON_COT_Id, LocalDate DateFrom, LocalDate DateTo)
        {
            // Both bounds are sent as LocalDate values; whether each end of the range is inclusive
            // is decided by the procedure.
            return _databaseAccess.ExecuteDataSet("k2_ord_get_containers_available",
                "OFF_Id", OFF_Id,
                "CON_COT_Id", CON_COT_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo);
        }

        [MethodAccess(AOB_AccessObject.OrderDisposition, ACL_AccessLevel.ReadOnly)]
        public int GetOfficeIdForDelivery(int OFF_Id, int DEL_Id)
        {
            // Converts the procedure's scalar for the given delivery to int with
            // CheckForNullInteger.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ord_get_office_id_for_delivery",
                   "OFF_Id", OFF_Id,
                   "DEL_Id", DEL_Id));
        }

        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.ReadOnly)]
        public bool SetAsPayingCustomer(int OFF_Id, int CUS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ord_set_as_paying_customer",
                                      "OFF_Id", OFF_Id,
                                      "CUS_Id", CUS_Id);
        }

        [MethodAccess(AOB_AccessObject.LogisticsCollectionFrt, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.ReadOnly)]
        public DataSet GetCollectionFreights(int OFF_Id, DateTime DateFrom, DateTime DateTo)
        {
            // Unlike the other date ranges in this class, this one takes DateTime values, and it
            // calls a k2_del procedure rather than a k2_ord one.
            return _databaseAccess.ExecuteDataSet(
                "k2_del_get_collection_freights",
                "OFF_Id", OFF_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo);
        }

        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.ReadOnly)]
        public string GetPackageId(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id)
        {
            // PCA_Id goes through NullIfZeroOrEmpty, and the scalar is converted with
            // CheckForNullString.
            return Util.CheckForNullString(_databaseAccess.ExecuteScalar("k2_ord_get_package_id",
                                               "OFF_Id", OFF_Id,
                                               "CUS_Id",CUS_Id,
                                               "PST_Id",PST_Id,
                                               "PCA_Id", _databaseAccess.NullIfZeroOrEmpty(PCA_Id)));
        }

        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.ReadOnly)]
        public List<string> GetPackageIds(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id, int NumberOfPackageIds)
        {
            // Requests NumberOfPackageIds ids in one call; only the first table of the result is
            // read.
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ord_get_package_id_multiple",
                                    "OFF_Id", OFF_Id,
                                    "CUS_Id", CUS_Id,
                                    "PST_Id", PST_Id,
                                    "PCA_Id", _databaseAccess.NullIfZeroOrEmpty(PCA_Id),
                                    "NumberOfPackageIds", NumberOfPackageIds);

            List<string> packageIds = new List<string>();

            // An empty DataSet leaves the list empty rather than null.
            if (!Util.DataSetEmpty(dataSet))
            {
                // Each row's PackageId column is turned into a string with ToString before it is
                // added.
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    var package = dataRow["PackageId"].ToString();
                    packageIds.Add(package);
                }

                // Reverses the row order before returning, so rows A, B, C come back as C, B, A.
                packageIds.Reverse();
            }

            return packageIds;
        }

        [MethodAccess(AOB_AccessObject.OrderAddServices, ACL_AccessLevel.Delete)]
        public bool CheckDeleteAddService(int OFF_Id, int PAS_Id)
        {
            // Reads the Result output parameter and treats zero or less as deletable: Result 0
            // gives true, while Result 2 gives false. The two methods that follow apply the same
            // rule to expenses and direct expenses.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteNonQueryParameterResult("k2_ord_check_delete_add_service",
                       "Result", "OFF_Id", OFF_Id,
                       "PAS_Id", PAS_Id)) <= 0;
        }

        [MethodAccess(AOB_AccessObject.OrderAddServices, ACL_AccessLevel.Delete)]
        public bool CheckDeleteExpense(int OFF_Id, int PEX_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteNonQueryParameterResult("k2_ord_check_delete_expense",
                       "Result", "OFF_Id", OFF_Id,
                       "PEX_Id", PEX_Id)) <= 0;
        }

        [MethodAccess(AOB_AccessObject.OrderAddServices, ACL_AccessLevel.Delete)]
        public bool CheckDeleteDirectExpense(int OFF_Id, int DEX_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteNonQueryParameterResult("k2_ord_check_delete_direct_expense",
                       "Result", "OFF_Id", OFF_Id,
                       "DEX_Id", DEX_Id)) <= 0;
        }

        [MethodAccess(AOB_AccessObject.OrderExpenseCreditWarning, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.OrderDiary, ACL_AccessLevel.ReadOnly)]
        public DataSet CheckCustomerCredit(int OFF_Id, int CUS_Id)
        {
            // Returns the credit check result as a raw DataSet for the caller to read.
            return _databaseAccess.ExecuteDataSet("k2_ord_check_customer_credit",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id);
        }

        [MethodAccess(AOB_AccessObject.OrderDisposition, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.LogisticsWorkingSession, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.LogisticsCollectionFrt, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.LogisticsHazardousGoods, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.OrderDiary, ACL_AccessLevel.ReadOnly)]
        public DataSet GetWorkingSessionById(int OFF_Id, int WSE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ord_get_working_session_by_id",
                "OFF_Id", OFF_Id,
                "WSE_Id", WSE_Id);
        }

        [MethodAccess(AOB_AccessObject.OrderDisposition, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.ReadOnly)]
        public DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id)
        {
            // EMP_Id and VHC_Id both pass through NullIfZeroOrEmpty before they are sent.
            return _databaseAccess.ExecuteDataSet("k2_ord_get_working_session",
                "OFF_Id", OFF_Id,
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id)
                );
        }

        [MethodAccess(AOB_AccessObject.OrderDiary, ACL_AccessLevel.Edit)]
        public List<DeliveryReceiptInformation> RegisterDirectPaymentOld(int OFF_Id, int DEL_Id, int BAA_Id, int USR_Id, LocalDate REC_PaymentDate)
        {
            // Runs without an explicit transaction and reads Tables[0] without the emptiness check
            // used elsewhere, so the procedure must return at least one table.
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ord_dp_register_direct_payment_old",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id,
                "BAA_Id", BAA_Id,
                "USR_Id", USR_Id,
                "REC_PaymentDate", REC_PaymentDate
            );

            List<DeliveryReceiptInformation> rows = new List<DeliveryReceiptInformation>();

            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                rows.Add(new DeliveryReceiptInformation());
                // rows[^1] is the item just added, so each data row loads into its own new object.
                rows[^1].Load(dataRow);
            }

            return rows;
        }

        [MethodAccess(AOB_AccessObject.OrderDiary, ACL_AccessLevel.Edit)]
        public List<DeliveryReceiptInformation> RegisterDirectPayment(int OFF_Id, int DEL_Id, int BAA_Id, int USR_Id, LocalDate REC_PaymentDate)
        {
            // Created before the transaction starts so that the filled list can be returned after
            // commit.
            List<DeliveryReceiptInformation> rows = new List<DeliveryReceiptInformation>();

            // Opens a dedicated connection and transaction. Every exit path below ends it, either
            // by commit or by rollback.
            SqlTransaction sqlTransaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();

            try
            {
                // Passing the transaction through ExecuteSettings puts the payment registration in
                // the same unit of work that the accounting step joins.
                DataSet dataSet = _databaseAccess.ExecuteDataSet(new ExecuteSettings { Transaction = sqlTransaction }, "k2_ord_dp_register_direct_payment",
                    "OFF_Id", OFF_Id,
                    "DEL_Id", DEL_Id,
                    "BAA_Id", BAA_Id,
                    "USR_Id", USR_Id,
                    "REC_PaymentDate", REC_PaymentDate
                );


                // Row 0 of table 0 carries the receipt id and the office accounting settings. If
                // that row is missing, the indexing throws and the catch block rolls back.
                DataRow firstRow = dataSet.Tables[0].Rows[0];
                int REC_Id = (int)firstRow["REC_Id"];
                int OFF_CUR_Id_Domestic = (int)firstRow["OFF_CUR_Id"];
                int OFF_ASC_Id_Domestic = (int)firstRow["OFF_ASC_Id"];
                int OFF_MRT_Id_Domestic = (int)firstRow["OFF_MRT_Id"];
                bool OFF_AccountingUseOrderRegion = (bool)firstRow["OFF_AccountingUseOrderRegion"];

                bool OFF_EnableInternalCustomers = (bool)firstRow["OFF_EnableInternalCustomers"];
                bool CUS_InternalCustomer = (bool)firstRow["CUS_InternalCustomer"];
                int ACC_Id_BankAccount = (int)firstRow["ACC_Id_BankAccount"];

                // Table 1 holds the receipt rows that are returned to the caller.
                foreach (DataRow dataRow in dataSet.Tables[1].Rows)
                {
                    rows.Add(new DeliveryReceiptInformation());
                    rows[^1].Load(dataRow);
                }

                AccountingCreator accountingCreator = new AccountingCreator(_databaseAccess, null);

                // The internal-customer argument is true only when the office enables internal
                // customers and this customer is internal. For example, true and false give false.
                // The bank account from table 0 and the payment date are passed on as well.
                bool accountingResult = accountingCreator.CreateDirectPaymentAccounting(
                        OFF_Id, USR_Id, REC_Id,
                        OFF_ASC_Id_Domestic, OFF_MRT_Id_Domestic, OFF_CUR_Id_Domestic, OFF_EnableInternalCustomers && CUS_InternalCustomer, OFF_AccountingUseOrderRegion,
                        REC_PaymentDate, ACC_Id_BankAccount, sqlTransaction);

                // A false result undoes the registration and returns an empty list instead of the
                // receipts already loaded.
                if (!accountingResult)
                {
                    _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);
                    return new List<DeliveryReceiptInformation>();
                }

                _databaseAccess.CommitTransactionAndCloseConnection(sqlTransaction);
            }
            catch (Exception)
            {
                // Any exception, including one from the accounting step, rolls back the
                // transaction and is rethrown unchanged.
                _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);
                throw;
            }

            return rows;

        }

        [MethodAccess(AOB_AccessObject.OrderDiary, ACL_AccessLevel.Delete)]
        [MethodAccess(AOB_AccessObject.OrderDiary, ACL_AccessLevel.ReadOnly)]
        public List<DeliveryReceiptInformation> DeleteDirectPayment(int OFF_Id, int REC_Id, int USR_Id)
        {
            // Deletes the payment in a single call without a client-side transaction. The receipt
            // rows are read from the first table of the result.
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ord_dp_delete_direct_payment",
                "OFF_Id", OFF_Id,
                "REC_Id", REC_Id,
                "USR_Id", USR_Id
                );

            List<DeliveryReceiptInformation> rows = new List<DeliveryReceiptInformation>();

            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                rows.Add(new DeliveryReceiptInformation());
                rows[^1].Load(dataRow);
            }
            return rows;
        }
    }
}
