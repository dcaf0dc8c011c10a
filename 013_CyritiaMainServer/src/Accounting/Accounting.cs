/*
 * Loads accounting data from stored procedures through the injected IDatabaseAccess and turns each
 * result set of the returned DataSet into model objects: invoices, supplier bills, orders with
 * their price parts, accounting rules, tax rates and accounting types. The three order-and-price
 * readers share LoadOrdersAndPrices, which depends on its procedures returning ten result sets in
 * a fixed order. Consignments and orders are built before the child rows that look them up by
 * DEL_Id. Postings go through LocalSaveTransaction, which checks that the items balance in both
 * the base and the customer currency, packs them into a table-valued parameter and saves them,
 * optionally inside a caller's SqlTransaction. DeleteAndSaveBillTransactions opens its own
 * transaction around a delete followed by a save.
 */
using Microsoft.Data.SqlClient;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Accounting;
using AccountingRule = Cyritia.Main.Model.Accounting.AccountingRule;
using InvoiceHeader = Cyritia.Main.Model.Accounting.InvoiceHeader;
using PriceAccountingType = Cyritia.Main.Model.Accounting.PriceAccountingType;
using SupplierBill = Cyritia.Main.Model.Accounting.SupplierBill;
using SupplierBillAddition = Cyritia.Main.Model.Accounting.SupplierBillAddition;
using InvoiceRowManual = Cyritia.Main.Model.Accounting.InvoiceRowManual;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Accounting;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Cyritia.Main.Server.Accounting;

/// <summary>
/// Every public method carries MethodAccess attributes naming the access object and level it needs,
/// while the internal helpers GetOrderAndPricesForReceipt and LocalSaveTransaction carry none.
/// </summary>
public class Accounting(IDatabaseAccess databaseAccess) : IAccounting
{
    /// <summary>
    /// The only state the class holds; every query and save goes through this instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    /// <summary>
    /// Expects four result sets in this order: header, header taxes, manual rows and reminder fees,
    /// each child set belonging to that one header.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
    public InvoiceHeader? GetInvoice(int OFF_Id, int INH_Id, int ASC_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_inv_slt_get_invoice",
            "OFF_Id",
            OFF_Id,
            "INH_Id",
            INH_Id,
            "ASC_Id",
            ASC_Id);

        // With no header row the method returns before it reads tables 1 to 3, so a missing
        // invoice gives null and not an exception.
        if (ds.Tables[0].Rows.Count == 0)
            return null;

        // Only the first header row is used; any further rows in table 0 are ignored.
        InvoiceHeader invoiceHeader = new(ds.Tables[0].Rows[0]);
        foreach (DataRow row in ds.Tables[1].Rows)
            invoiceHeader.InvoiceHeaderTaxes.Add(new InvoiceHeaderTax(row));
        foreach (DataRow row in ds.Tables[2].Rows)
            invoiceHeader.InvoiceRowManuals.Add(new InvoiceRowManual(row));
        foreach (DataRow row in ds.Tables[3].Rows)
            invoiceHeader.InvoiceReminderFees.Add(new InvoiceReminderFee(row));

        return invoiceHeader;
    }

    /// <summary>
    /// Reads a bill and its children from three result sets: the bill itself, its additions and its
    /// taxes.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Suppliers, ACL_AccessLevel.Write)]
    public SupplierBill? GetSupplierBill(int OFF_Id, int SBI_Id, int ASC_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_sbi_slt_get_supplier_bill",
            "OFF_Id",
            OFF_Id,
            "SBI_Id",
            SBI_Id,
            "ASC_Id",
            ASC_Id);

        // As with invoices, an empty first result set means no bill and gives null.
        if (ds.Tables[0].Rows.Count == 0)
            return null;

        SupplierBill supplierBill = new(ds.Tables[0].Rows[0]);
        foreach (DataRow row in ds.Tables[1].Rows)
            supplierBill.BillAdditions.Add(new SupplierBillAddition(row));
        foreach (DataRow row in ds.Tables[2].Rows)
            supplierBill.BillTaxes.Add(new SupplierBillTax(row));

        return supplierBill;
    }

    /// <summary>
    /// Builds a dictionary of orders keyed by DEL_Id and a flat price list from result sets 0 to 9.
    /// Dictionary.Add throws on a duplicate DEL_Id. Every child row in tables 3 to 9 must name an
    /// order present in table 2, or the indexer throws KeyNotFoundException.
    /// </summary>
    private static (Dictionary<int, Delivery> orders, List<Price> prices) LoadOrdersAndPrices(DataSet ds)
    {
        // prices

        List<Price> prices = [];

        // Table 0 holds prices. Optional links are read through CheckForNullInteger, while ids,
        // amounts and the tax rate are cast directly, so a database null in those columns throws
        // InvalidCastException.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Price price = new()
            {
                OFF_Id = (int)dr["OFF_Id"],
                PRI_TAX_Id = (int)dr["PRI_TAX_Id"],
                PRI_DEL_Id = (int)dr["PRI_DEL_Id"],
                PRI_PIT_Id = Util.CheckForNullInteger(dr["PRI_PIT_Id"]),
                PRI_PAS_Id = Util.CheckForNullInteger(dr["PRI_PAS_Id"]),
                PRI_PEX_Id = Util.CheckForNullInteger(dr["PRI_PEX_Id"]),
                PRI_DEX_Id = Util.CheckForNullInteger(dr["PRI_DEX_Id"]),
                PRI_SHI_Id = Util.CheckForNullInteger(dr["PRI_SHI_Id"]),
                PRI_ADR_Id = Util.CheckForNullInteger(dr["PRI_ADR_Id"]),
                PRI_RCU_Id = Util.CheckForNullInteger(dr["PRI_RCU_Id"]),
                PRI_PLI_Id = Util.CheckForNullInteger(dr["PRI_PLI_Id"]),
                PRI_PCC_Id = Util.CheckForNullInteger(dr["PRI_PCC_Id"]),
                PRI_PPT_Id = (int)dr["PRI_PPT_Id"],
                PRI_RPC_Id = (int)dr["PRI_RPC_Id"],
                PRI_CUR_Id_Customer = (int)dr["PRI_CUR_Id_Customer"],
                PRI_Price_Standard = (decimal)dr["PRI_Price_Standard"],
                PRI_ResourceValue_Standard = (decimal)dr["PRI_ResourceValue_Standard"],
                PRI_Tax_Standard = (decimal)dr["PRI_Tax_Standard"],
                PRI_Price_Customer = (decimal)dr["PRI_Price_Customer"],
                PRI_ResourceValue_Customer = (decimal)dr["PRI_ResourceValue_Customer"],
                PRI_Tax_Customer = (decimal)dr["PRI_Tax_Customer"],
                PRI_TaxRate = (decimal)dr["PRI_TaxRate"],
                PCC_PAE_Id = Util.CheckForNullInteger(dr["PCC_PAE_Id"])
            };
            prices.Add(price);
        }

        // orders and consignments

        Dictionary<int, Delivery> consignments = [];
        // Consignments from table 1 are kept only for lookup; they are not returned and can be
        // reached only through Shipment.Consignment. They have to be loaded before table 6 is
        // read.
        foreach (DataRow dr in ds.Tables[1].Rows)
        {
            Delivery consignment = new();
            LoadDelivery(consignment, dr);
            consignments.Add(consignment.DEL_Id, consignment);
        }

        // Orders from table 2 are the parents that tables 3 to 9 attach to.
        Dictionary<int, Delivery> orders = [];
        foreach (DataRow dr in ds.Tables[2].Rows)
        {
            Delivery order = new();
            LoadDelivery(order, dr);
            orders.Add(order.DEL_Id, order);
        }

        // orders

        foreach (DataRow dr in ds.Tables[3].Rows)
        {
            // Table 3 rows carry their owning order in PAS_DEL_Id.
            int DEL_Id = (int)dr["PAS_DEL_Id"];
            PriceAddService priceAddService = new()
            {
                PAS_Id = (int)dr["PAS_Id"],
                PAS_PAT_Id = (int)dr["PAS_PAT_Id"],
                PAS_SHI_Id = Util.CheckForNullInteger(dr["PAS_SHI_Id"])
            };
            orders[DEL_Id].PriceAddServices.Add(priceAddService);
        }

        // Table 4 price expenses are attached to the order named in PEX_DEL_Id.
        foreach (DataRow dr in ds.Tables[4].Rows)
        {
            int DEL_Id = (int)dr["PEX_DEL_Id"];
            PriceExpense priceExpense = new()
            {
                PEX_Id = (int)dr["PEX_Id"],
                PEX_PET_Id = (int)dr["PEX_PET_Id"]
            };
            orders[DEL_Id].PriceExpenses.Add(priceExpense);
        }

        // Table 5 price items. PIT_RCU_Id is filled from the column named RCU_Id, not from a
        // PIT_RCU_Id column.
        foreach (DataRow dr in ds.Tables[5].Rows)
        {
            int DEL_Id = (int)dr["PIT_DEL_Id"];
            PriceItem priceItem = new()
            {
                PIT_Id = (int)dr["PIT_Id"],
                PIT_ACR_Id = Util.CheckForNullInteger(dr["PIT_ACR_Id"]),
                PIT_PCC_Id = (int)dr["PIT_PCC_Id"],
                PIT_RCU_Id = Util.CheckForNullInteger(dr["RCU_Id"]),
                PIT_MAS_Id = Util.CheckForNullInteger(dr["PIT_MAS_Id"]),
                PCC_PAE_Id = Util.CheckForNullInteger(dr["PCC_PAE_Id"]),
                ORP_ACC_Id = Util.CheckForNullInteger(dr["ORP_ACC_Id"])
            };
            orders[DEL_Id].PriceItems.Add(priceItem);
        }

        // consignments

        foreach (DataRow dr in ds.Tables[6].Rows)
        {
            // Table 6 shipments attach by SHI_DEL_Id. SHI_SharingFactor is cast directly and must
            // not be null.
            int DEL_Id = (int)dr["SHI_DEL_Id"];
            Shipment shipment = new()
            {
                SHI_Id = (int)dr["SHI_Id"],
                SHI_ROU_Id = Util.CheckForNullInteger(dr["SHI_ROU_Id"]),
                SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]),
                SHI_STY_Id = (int)dr["SHI_STY_Id"],
                SHI_TRA_Id = Util.CheckForNullInteger(dr["SHI_TRA_Id"]),
                SHI_SharingFactor = (decimal)dr["SHI_SharingFactor"],
                SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"])
            };
            // A result of 0 is taken to mean the shipment has no consignment. Any other id must
            // exist in table 1, and all shipments naming the same id share one Delivery instance.
            if (shipment.SHI_DEL_Id_Consignment != 0)
                shipment.Consignment = consignments[shipment.SHI_DEL_Id_Consignment];

            orders[DEL_Id].Shipments.Add(shipment);
        }

        foreach (DataRow dr in ds.Tables[7].Rows)
        {
            // Table 7 addresses. Unlike the shipment factor, ADR_SharingFactor goes through
            // CheckForNullDecimal, so a null there does not throw.
            int DEL_Id = (int)dr["ADR_DEL_Id"];
            Address address = new()
            {
                ADR_Id = (int)dr["ADR_Id"],
                ADR_HUB_Id = Util.CheckForNullInteger(dr["ADR_HUB_Id"]),
                ADR_SharingFactor = Util.CheckForNullDecimal(dr["ADR_SharingFactor"]),
            };
            orders[DEL_Id].Addresses.Add(address);
        }

        foreach (DataRow dr in ds.Tables[8].Rows)
        {
            // Table 8 resource crediting units. Only RCU_Id and RCU_CreditPart are required; the
            // other links are optional.
            int DEL_Id = (int)dr["RCU_DEL_Id"];
            ResourceCreditingUnit rcu = new()
            {
                RCU_Id = (int)dr["RCU_Id"],
                RCU_SHI_Id = Util.CheckForNullInteger(dr["RCU_SHI_Id"]),
                RCU_PAS_Id = Util.CheckForNullInteger(dr["RCU_PAS_Id"]),
                RCU_PIT_Id = Util.CheckForNullInteger(dr["RCU_PIT_Id"]),
                RCU_ADR_Id = Util.CheckForNullInteger(dr["RCU_ADR_Id"]),
                RCU_RCT_Id = Util.CheckForNullInteger(dr["RCU_RCT_Id"]),
                RCU_CreditPart = (decimal)dr["RCU_CreditPart"],
                RCU_OFF_Id_Resource = Util.CheckForNullInteger(dr["RCU_OFF_Id_Resource"]),
                RCU_SCO_Id = Util.CheckForNullInteger(dr["RCU_SCO_Id"]),
                RCU_EMP_Id = Util.CheckForNullInteger(dr["RCU_EMP_Id"]),
                RCU_VHC_Id = Util.CheckForNullInteger(dr["RCU_VHC_Id"]),
                ORP_ACC_Id = Util.CheckForNullInteger(dr["ORP_ACC_Id"])
            };
            orders[DEL_Id].ResourceCreditingUnits.Add(rcu);
        }

        // In table 9 the row's DEL_Id names the order the entry is attached to, and DEL_Id_orig
        // names the original delivery.
        foreach (DataRow dr in ds.Tables[9].Rows)
        {
            int DEL_Id = (int)dr["DEL_Id"];
            ConsignmentOriginalShipment consignmentOriginalShipment = new();
            // used for orders
            LoadDelivery(consignmentOriginalShipment.Delivery, dr);
            // This must run after LoadDelivery, which has just set Delivery.DEL_Id from the row's
            // DEL_Id. For example, with DEL_Id 10 and DEL_Id_orig 7, the entry goes to order 10
            // while Delivery.DEL_Id ends as 7.
            consignmentOriginalShipment.Delivery.DEL_Id = (int)dr["DEL_Id_orig"];
            // used for consignments
            consignmentOriginalShipment.DEL_Id = (int)dr["DEL_Id_orig"];
            consignmentOriginalShipment.SHI_ROU_Id = Util.CheckForNullInteger(dr["SHI_ROU_Id"]);
            consignmentOriginalShipment.SHI_TRA_Id = Util.CheckForNullInteger(dr["SHI_TRA_Id"]);
            consignmentOriginalShipment.SHI_STY_Id = (int)dr["SHI_STY_Id"];
            consignmentOriginalShipment.SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]);
            // Distance, pricing weight and income are read as nullable decimals, because the
            // original shipment may lack them.
            consignmentOriginalShipment.DistanceKM = Util.CheckForNullDecimal(dr["SHI_CalculatedDistanceKM"]);
            consignmentOriginalShipment.PricingWeight = Util.CheckForNullDecimal(dr["DEL_PricingWeight"]);
            consignmentOriginalShipment.TotalOrderIncome = Util.CheckForNullDecimal(dr["RCU_Income"]);
            orders[DEL_Id].ConsignedOriginalShipments.Add(consignmentOriginalShipment);
        }

        // Prices are not linked to the order objects; callers have to match them through
        // PRI_DEL_Id.
        return (orders, prices);
    }

    /// <summary>
    /// Loads the orders and prices that belong to one invoice of the given office.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
    public (Dictionary<int, Delivery> orders, List<Price> prices) GetOrdersAndPricesForInvoice(int OFF_Id, int INH_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_slt_get_orders_and_prices_for_invoice",
            "OFF_Id",
            OFF_Id,
            "INH_Id",
            INH_Id);

        return LoadOrdersAndPrices(ds);
    }

    /// <summary>
    /// Runs inside the caller's transaction, so it can see rows that the transaction has written
    /// but not yet committed.
    /// </summary>
    internal (Dictionary<int, Delivery> orders, List<Price> prices) GetOrderAndPricesForReceipt(int OFF_Id, int REC_Id, SqlTransaction transaction)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            new ExecuteSettings { Transaction = transaction },
            "k2_slt_get_orders_and_prices_for_receipt",
            "OFF_Id",
            OFF_Id,
            "REC_Id",
            REC_Id);

        return LoadOrdersAndPrices(ds);
    }

    /// <summary>
    /// The same loader used for a supplier bill. It needs Suppliers write access, matching the
    /// other supplier-bill methods.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Suppliers, ACL_AccessLevel.Write)]
    public (Dictionary<int, Delivery> orders, List<Price> prices) GetOrdersAndPricesForSupplierBill(int OFF_Id, int SBI_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_slt_get_orders_and_prices_for_supplier_bill",
            "OFF_Id",
            OFF_Id,
            "SBI_Id",
            SBI_Id);

        return LoadOrdersAndPrices(ds);
    }

    /// <summary>
    /// Shared by tables 1, 2 and 9, so each of those result sets must provide every column read
    /// here.
    /// </summary>
    private static void LoadDelivery(Delivery delivery, DataRow dr)
    {
        delivery.OFF_Id = (int)dr["OFF_Id"];
        delivery.DEL_Id = (int)dr["DEL_Id"];
        delivery.DEL_OrderDate = (DateTime)dr["DEL_OrderDate"];
        delivery.DEL_APR_Id = Util.CheckForNullInteger(dr["DEL_APR_Id"]);
        delivery.DEL_CPR_Id = Util.CheckForNullInteger(dr["DEL_CPR_Id"]);
        delivery.DEL_CUS_Id = (int)dr["DEL_CUS_Id"];
        delivery.DEL_MAS_Id = Util.CheckForNullInteger(dr["DEL_MAS_Id"]);
        delivery.DEL_PLI_Id = (int)dr["DEL_PLI_Id"];
        delivery.DEL_PST_Id = (int)dr["DEL_PST_Id"];
        delivery.DEL_PVT_Id = (int)dr["DEL_PVT_Id"];
        delivery.DEL_REG_Id = Util.CheckForNullInteger(dr["DEL_REG_Id"]);
        delivery.DEL_TRA_Id = Util.CheckForNullInteger(dr["DEL_TRA_Id"]);
        delivery.CON_Id = Util.CheckForNullInteger(dr["CON_Id"]);
        int CNT_CCS_Id = Util.CheckForNullInteger(dr["CNT_CCS_Id"]);
        // CCS_Id is set only for a non-zero CNT_CCS_Id; when it is zero or null, the Delivery
        // keeps its current CCS_Id.
        if (CNT_CCS_Id != 0)
            delivery.CCS_Id = (CCS_ConsignmentCostSplit)CNT_CCS_Id;
    }

    [MethodAccess(AOB_AccessObject.Suppliers, ACL_AccessLevel.Write)]
    public bool DeleteAndSaveBillTransactions(int OFF_Id,
                                              int SBI_Id,
                                              int SLT_SLB_Id,
                                              int SLT_REG_Id,
                                              LocalDate SLT_Date,
                                              List<TransactionItem> transactionItems)
    {
        // Execute a transaction that is not nested inside an existing transaction and that does not have its own nested subtransactions.

        SqlTransaction transaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();
        // The delete and the save share one transaction, so the old postings of the bill are
        // removed only if the new ones are saved too.
        try
        {
            bool success = _databaseAccess.ExecuteNonQuery(
                new ExecuteSettings { Transaction = transaction },
                "k2_sbi_slt_delete_transactions",
                "OFF_Id",
                OFF_Id,
                "SBI_Id",
                SBI_Id);

            // The &= operator still calls LocalSaveTransaction when the delete returned false; the
            // combined flag then forces a rollback.
            success &= LocalSaveTransaction(
                OFF_Id,
                SLT_SLB_Id,
                SLT_REG_Id,
                SLT_Date,
                transactionItems,
                transaction);

            // Commits only when both steps report success. A save that inserts no rows rolls back
            // the delete as well.
            if (success)
            {
                _databaseAccess.CommitTransactionAndCloseConnection(transaction);
                return true;
            }
            else
            {
                _databaseAccess.RollbackTransactionAndCloseConnection(transaction);
                return false;
            }
        }
        catch (Exception)
        {
            // Any exception also undoes the delete, including the balance check failing in
            // LocalSaveTransaction, before it is rethrown to the caller.
            _databaseAccess.RollbackTransactionAndCloseConnection(transaction);
            throw;
        }
    }

    /// <summary>
    /// Passes a null transaction, so the save runs without an explicit SqlTransaction from this
    /// class.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
    public bool SaveTransaction(int OFF_Id, int SLT_SLB_Id, int SLT_REG_Id, LocalDate SLT_Date, List<TransactionItem> transactionItems)
    {
        return LocalSaveTransaction(OFF_Id, SLT_SLB_Id, SLT_REG_Id, SLT_Date, transactionItems, null);
    }

    /// <summary>
    /// Cuts a string to at most maxLen UTF-16 characters; null and empty strings come back
    /// unchanged. For example, a 60-character comment with maxLen 50 keeps its first 50 characters.
    /// </summary>
    private string? Shorten(string? s, int maxLen)
    {
        if (string.IsNullOrEmpty(s))
            return s;

        if (s.Length > maxLen)
            return s.Substring(0, maxLen);

        return s;
    }

    /// <summary>
    /// Throws before it touches the database if the items do not balance. It returns true only when
    /// the procedure reports more than zero inserted rows, and it never commits or rolls back
    /// itself; that is left to whoever owns the transaction.
    /// </summary>
    internal bool LocalSaveTransaction(int OFF_Id,
                                       int SLT_SLB_Id,
                                       int SLT_REG_Id,
                                       LocalDate SLT_Date,
                                       List<TransactionItem> transactionItems,
                                       SqlTransaction? transaction)
    {
        // check that transaction items balance
        decimal sum = transactionItems.Sum(t => t.Credit - t.Debet);
        // The match is exact: a credit of 100.00 against debets of 60.00 and 39.99 leaves 0.01 and
        // throws.
        if (sum != 0.0m)
            throw new InvalidOperationException($"Transaction does not balance. Balance is {sum}");

        // Missing customer-currency amounts count as zero, so items without them leave this second
        // check unaffected.
        sum = transactionItems.Sum(t => (t.Credit_Customer ?? 0.0m) - (t.Debet_Customer ?? 0.0m));
        if (sum != 0.0m)
            throw new InvalidOperationException($"Transaction does not balance in customer currency. Balance is {sum}");

        // create transaction items table

        DataTable TransactionItems = new();

        // NOTE! can not be NULL!
        TransactionItems.Columns.Add("OFF_Id", typeof(int));
        // Rows.Add below fills these columns by position, so adding, removing or reordering a
        // column must be matched in the value list.
        TransactionItems.Columns.Add("SIT_Id", typeof(int));
        TransactionItems.Columns.Add("ACC_Id", typeof(int));

        // NOTE! can be NULL!
        TransactionItems.Columns.Add("TAX_Id", typeof(int));
        TransactionItems.Columns.Add("REG_Id", typeof(int));
        TransactionItems.Columns.Add("EU1_Id", typeof(int));
        TransactionItems.Columns.Add("EU2_Id", typeof(int));
        TransactionItems.Columns.Add("EU3_Id", typeof(int));
        TransactionItems.Columns.Add("EU4_Id", typeof(int));
        TransactionItems.Columns.Add("EU5_Id", typeof(int));
        TransactionItems.Columns.Add("INH_Id", typeof(int));
        TransactionItems.Columns.Add("POC_Id", typeof(int));
        TransactionItems.Columns.Add("SBI_Id", typeof(int));
        TransactionItems.Columns.Add("REC_Id", typeof(int));
        TransactionItems.Columns.Add("OFF_Id_Content", typeof(int));
        TransactionItems.Columns.Add("DEL_Id", typeof(int));
        TransactionItems.Columns.Add("SHI_Id", typeof(int));
        TransactionItems.Columns.Add("PAS_Id", typeof(int));
        TransactionItems.Columns.Add("PEX_Id", typeof(int));
        TransactionItems.Columns.Add("DEX_Id", typeof(int));
        TransactionItems.Columns.Add("PIT_Id", typeof(int));
        TransactionItems.Columns.Add("DEL_Id_Consignment", typeof(int));
        TransactionItems.Columns.Add("SBA_Id", typeof(int));
        TransactionItems.Columns.Add("USR_Id", typeof(int));
        TransactionItems.Columns.Add("CUR_Id_Customer", typeof(int));
        TransactionItems.Columns.Add("Debet", typeof(decimal));
        TransactionItems.Columns.Add("Credit", typeof(decimal));
        TransactionItems.Columns.Add("Debet_Customer", typeof(decimal));
        TransactionItems.Columns.Add("Credit_Customer", typeof(decimal));
        TransactionItems.Columns.Add("Comment", typeof(string));

        // Optional ids pass through NullIfZeroOrEmpty. OFF_Id, SIT_Id, ACC_Id and USR_Id go in
        // exactly as given, and comments are cut to 50 characters.
        foreach (TransactionItem ti in transactionItems)
        {
            TransactionItems.Rows.Add(
                ti.OFF_Id,
                ti.SIT_Id,
                ti.ACC_Id,
                _databaseAccess.NullIfZeroOrEmpty(ti.TAX_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.REG_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.EU1_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.EU2_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.EU3_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.EU4_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.EU5_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.INH_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.POC_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.SBI_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.REC_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.OFF_Id_Content),
                _databaseAccess.NullIfZeroOrEmpty(ti.DEL_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.SHI_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.PAS_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.PEX_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.DEX_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.PIT_Id),
                _databaseAccess.NullIfZeroOrEmpty(ti.DEL_Id_Consignment),
                _databaseAccess.NullIfZeroOrEmpty(ti.SBA_Id),
                ti.USR_Id,
                _databaseAccess.NullIfZeroOrEmpty(ti.CUR_Id_Customer),
                ti.Debet,
                ti.Credit,
                ti.Debet_Customer,
                ti.Credit_Customer,
                Shorten(ti.Comment, 50));
        }

        // The table is passed with the tabletype:SLI suffix in the parameter name, the same style
        // GetRulesForOrders uses for its tables. The scalar result is cast to int, so it must come
        // back as an integer.
        int inserted = (int)_databaseAccess.ExecuteScalar(
            new ExecuteSettings { Transaction = transaction },
            "k2_slt_save_transaction",
            "OFF_Id",
            OFF_Id,
            "SLT_SLB_Id",
            SLT_SLB_Id,
            "SLT_REG_Id",
            _databaseAccess.NullIfZeroOrEmpty(SLT_REG_Id),
            "SLT_Date",
            SLT_Date,
            "TransactionItems=tabletype:SLI",
            TransactionItems);

        // A count of zero gives false, leaving the open transaction for the caller to roll back.
        if (inserted > 0)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Looks up accounting rules for the given products, customers, price lists and contracts. Each
    /// list is sent as an office-and-id table, and the procedure returns stored rules plus rows for
    /// the extra rules built below.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.Suppliers, ACL_AccessLevel.Write)]
    [MethodAccess(AOB_AccessObject.Api, ACL_AccessLevel.Full)]
    public List<AccountingRule> GetRulesForOrders(List<OfficeIdAndId> PCC_Ids,
                                                  List<OfficeIdAndId> CUS_Ids,
                                                  List<OfficeIdAndId> PLI_Ids,
                                                  List<OfficeIdAndId> CPR_Ids)
    {
        // Converts an id list into a two-column table. An empty list gives an empty table that
        // still has both columns.
        static DataTable listToDataTable(List<OfficeIdAndId> list)
        {
            DataTable table = new();
            table.Columns.Add("OFF_Id", typeof(int));
            table.Columns.Add("XXX_Id", typeof(int));
            foreach (var v in list)
                table.Rows.Add(v.OFF_Id, v.Id);
            return table;
        }

        DataTable PCC_Ids_Table = listToDataTable(PCC_Ids);
        DataTable CUS_Ids_Table = listToDataTable(CUS_Ids);
        DataTable PLI_Ids_Table = listToDataTable(PLI_Ids);
        DataTable CPR_Ids_Table = listToDataTable(CPR_Ids);

        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_slt_get_rules_for_orders",
            "PCC_Ids=tabletype:OfficeIdAndId",
            PCC_Ids_Table,
            "CUS_Ids=tabletype:OfficeIdAndId",
            CUS_Ids_Table,
            "PLI_Ids=tabletype:OfficeIdAndId",
            PLI_Ids_Table,
            "CPR_Ids=tabletype:OfficeIdAndId",
            CPR_Ids_Table);

        // The list is sized for the stored rules only; the extra rules from table 1 may make it
        // grow.
        List<AccountingRule> accountingRules = new(ds.Tables[0].Rows.Count);
        foreach (DataRow dr in ds.Tables[0].Rows)
            accountingRules.Add(new AccountingRule(dr));

        // The new rule's ACR_Order is one more than the highest order in its scheme. For example,
        // a maximum of 4 gives 5, so it sorts after that scheme's stored rules.
        foreach (DataRow dr in ds.Tables[1].Rows)
        {
            // add accounting rule that was not in the database to net out the account from the other accounting rules
            var accountingRule = new AccountingRule
            {
                ACR_ART_Id = ART_AccountingRuleTarget.DirectExpense,
                ACR_ACC_Id_DirectExpense = (int)dr["ASC_ACC_Id_DirectExpense"],
                ACR_ASC_Id = (int)dr["ASC_Id"],
                ACR_PAE_Id = 13,
                PAE_Order = (int)dr["PAE_Order"],
                ACR_Order = (int)dr["MaxAccountingSchemeRuleOrder"] + 1,
            };
            accountingRules.Add(accountingRule);
        }

        return accountingRules;
    }

    [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.Suppliers, ACL_AccessLevel.Write)]
    [MethodAccess(AOB_AccessObject.Api, ACL_AccessLevel.Full)]
    public List<Taxrate> GetTaxrates()
    {
        // Maps each row of the procedure's result to a Taxrate through ExecuteModels.
        return _databaseAccess.ExecuteModels<Taxrate>("k2_slt_get_taxrates");
    }

    [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.Suppliers, ACL_AccessLevel.Write)]
    [MethodAccess(AOB_AccessObject.Api, ACL_AccessLevel.Full)]
    public List<PriceAccountingType> GetAccountingTypes()
    {
        // Returns the price accounting types from k2_slt_get_accounting_types, mapped the same
        // way.
        return _databaseAccess.ExecuteModels<PriceAccountingType>("k2_slt_get_accounting_types");
    }
}
