/*
 * Serves customer lookups. One method hands back the raw DataSet of customers for a spreadsheet
 * export. Four helpers turn a text cell from an imported spreadsheet into the id of an invoice
 * interval, invoice fee, payment condition or interest rate. Each helper returns 0 without calling
 * the database when the text is empty, and the numeric helpers also do so when it is not numeric.
 * Otherwise a get-or-create procedure supplies the id, which passes through
 * Util.CheckForNullInteger.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Registers.Customers
{
    public class Customer : ICustomer, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Customer(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.Api, Tables.ACL_AccessLevel.Access)]
        [MethodAccess(Tables.AOB_AccessObject.Reports, Tables.ACL_AccessLevel.Access)]
        [MethodAccess(Tables.AOB_AccessObject.Superuser, Tables.ACL_AccessLevel.Access)]
        [MethodAccess(Tables.AOB_AccessObject.Hub, Tables.ACL_AccessLevel.Access)]
        [MethodAccess(Tables.AOB_AccessObject.Customers, Tables.ACL_AccessLevel.Access)]
        public DataSet GetAllForExcelExport(int OFF_Id, bool IncludeNonPaying, bool MainCustomers)
        {
            // The DataSet is returned untouched, so its tables and columns are whatever the
            // procedure produces; both flags are forwarded as parameters.
            return _databaseAccess.ExecuteDataSet("k2_cus_get_all_for_excel_export", ["OFF_Id", OFF_Id, "IncludeNonPaying", IncludeNonPaying, "MainCustomers", MainCustomers]);
        }

        [MethodAccess(Tables.AOB_AccessObject.Productions, Tables.ACL_AccessLevel.Access)]
        public int GetOrCreateInvoiceInterval(int OFF_Id, string CII_Name)
        {
            //Special function for the importing of excel files
            if (CII_Name == "") { return 0; }
            // Only the exact empty string is caught above; a null name still reaches the
            // procedure.
            return  Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_imp_get_or_create_invoice_interval",
                                                                           ["OFF_Id", OFF_Id, "CII_Name", CII_Name]));
        }

        [MethodAccess(Tables.AOB_AccessObject.Productions, Tables.ACL_AccessLevel.Access)]
        public int GetOrCreateInvoiceFee(int OFF_Id, string IAF_Fee)
        {
            //Special function for the importing of excel files
            if (IAF_Fee == "") { return 0; }
            // Non-numeric text gives 0, the same result as an empty cell, so a caller cannot tell
            // the two cases apart.
            if (!Util.IsNumeric(IAF_Fee))
            {
                return 0;
            }
            // The fee is sent as a decimal, so the text "12.50" reaches the procedure as 12.50m.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_imp_get_or_create_invoice_fee",
                                                                           ["OFF_Id", OFF_Id, "IAF_Fee", decimal.Parse(IAF_Fee)]));
        }

        [MethodAccess(Tables.AOB_AccessObject.Productions, Tables.ACL_AccessLevel.Access)]
        public int GetOrCreatePaymentCondition(int OFF_Id, string IPC_Days)
        {
            //Special function for the importing of excel files
            if (IPC_Days == "") { return 0; }
            if (!Util.IsNumeric(IPC_Days))
            {
                return 0;
            }
            // Days are parsed as decimal and truncated to whole days, so a value such as "30.5"
            // becomes 30.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_imp_get_or_create_payment_condition",
                                                                           ["OFF_Id", OFF_Id, "IPC_Days", (int)decimal.Parse(IPC_Days)]));
        }

        [MethodAccess(Tables.AOB_AccessObject.Productions, Tables.ACL_AccessLevel.Access)]
        public int GetOrCreateInterestRate(int OFF_Id, string IIR_Interest)
        {
            //Special function for the importing of excel files
            if (IIR_Interest == "") { return 0; }
            // Follows the same flow as the fee: the text "4.5" passes the numeric check, is parsed
            // to 4.5m and sent on, and the returned id becomes the method's result.
            if (!Util.IsNumeric(IIR_Interest))
            {
                return 0;
            }
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_imp_get_or_create_interest_rate",
                                                                           ["OFF_Id", OFF_Id, "IIR_Interest", decimal.Parse(IIR_Interest)]));
        }
    }
}
