/*
 * Handles manual invoices and manual corrections for an office through stored procedures: it finds
 * or opens an invoice period, saves a header, clears and adds rows, completes the header, and
 * loads a header with its manual rows. The class holds no state besides the database access, so
 * the order of calls rests with the caller. The methods are linked by INH_Id, which the header,
 * row and completion methods all take.
 */
using Cyritia.Main.Utility;
using Microsoft.Data.SqlClient;
using NodaTime;
using Cyritia.Main.Model;
using System.Data;
using Cyritia.Main.Model.Tables;
using ModelInvoiceHeader = Cyritia.Main.Model.InvoiceHeader;
using ModelInvoiceRowManual = Cyritia.Main.Model.InvoiceRowManual;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class ManualInvoice : IManualInvoice, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public ManualInvoice(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// The optional REG_Id goes through NullIfZeroOrEmpty, and the DataSet is returned
        /// unchanged for the caller to read.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceSpecification, ACL_AccessLevel.Read)]
        public DataSet GetOpenOrCreateInvoicePeriod(int OFF_Id, int REG_Id, int USR_Id, bool IsManualCorrection)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_man_get_open_or_create_invoice_period",
                  "OFF_Id", OFF_Id,
                  "USR_Id", USR_Id,
                  "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                  "IsManualCorrection", IsManualCorrection);
        }

        /// <summary>
        /// CPR_Id is the only argument passed through NullIfZeroOrEmpty. The invoice date is a
        /// NodaTime LocalDate and goes to the database layer as is.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceSpecification, ACL_AccessLevel.Create)]
        public DataSet SaveInvoiceHeader(int OFF_Id, int INH_Id, int USR_Id, int CUS_Id, int INP_Id, int CUR_Id, int CPR_Id,
           bool IsManualCorrection, string CUS_Reference, LocalDate INH_InvoiceDate, string INH_Text)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_man_save_invoice_header",
                  "OFF_Id", OFF_Id,
                  "INH_Id", INH_Id,
                  "USR_Id", USR_Id,
                  "CUS_Id", CUS_Id,
                  "INP_Id", INP_Id,
                  "CUR_Id", CUR_Id,
                  "CPR_Id", _databaseAccess.NullIfZeroOrEmpty(CPR_Id),
                  "IsManualCorrection", IsManualCorrection,
                  "CUS_Reference", CUS_Reference,
                  "INH_InvoiceDate", INH_InvoiceDate,
                  "INH_Text", INH_Text);
        }


        /// <summary>
        /// IRM_Amount is forwarded next to quantity and price, not computed from them here. For 3
        /// units at 20.00, the amount sent is whatever value the caller passes.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceSpecification, ACL_AccessLevel.Read)]
        public bool AddRow(int OFF_Id, int INH_Id, int INI_Id, string IRM_Descr, decimal IRM_UnitQuantity, decimal IRM_UnitPrice, decimal IRM_Amount)
        {
            return _databaseAccess.ExecuteNonQuery("k2_inv_man_add_row",
                              "OFF_Id", OFF_Id,
                              "INH_Id", INH_Id,
                              "INI_Id", INI_Id,
                              "IRM_Descr", IRM_Descr,
                              "IRM_UnitQuantity", IRM_UnitQuantity,
                              "IRM_UnitPrice", IRM_UnitPrice,
                              "IRM_Amount", IRM_Amount);

        }

        /// <summary>
        /// Carries four MethodAccess attributes, covering the specification and the invoice-marking
        /// and transaction lists. ApplyFee is an int passed as is, together with the final text and
        /// invoice date.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceSpecification, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ListInvoicesMarking, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ListInvoicesMarking, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.ListTransactions, ACL_AccessLevel.Create)]
        public bool CompleteInvoiceHeader(int OFF_Id, int INH_Id, int CUS_Id, bool IsManualCorrection, int ApplyFee, string INH_Text, LocalDate INH_InvoiceDate)
        {
            return _databaseAccess.ExecuteNonQuery("k2_inv_man_complete_invoice_header",
                              "OFF_Id", OFF_Id,
                              "INH_Id", INH_Id,
                              "CUS_Id", CUS_Id,
                              "IsManualCorrection", IsManualCorrection,
                              "ApplyFee", ApplyFee,
                              "INH_Text", INH_Text,
                              "INH_InvoiceDate", INH_InvoiceDate);
        }

        /// <summary>
        /// Removes the header's rows; AddRow is the method here that adds rows back.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceSpecification, ACL_AccessLevel.Read)]
        public bool ClearRows(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_inv_man_clear_rows",
                             "OFF_Id", OFF_Id,
                             "INH_Id", INH_Id);
        }

        /// <summary>
        /// Id 0 gives a new blank header with only OFF_Id set, although the procedure still runs
        /// first. Any other id loads the first row of table 0, throwing if there is none. It then
        /// adds one InvoiceRowManual per row of table 1, in row order.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceSpecification, ACL_AccessLevel.Read)]
        public ModelInvoiceHeader GetSingle(int OFF_Id, int INH_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_inh_get_single",
                                                        "OFF_Id", OFF_Id,
                                                        "INH_Id", INH_Id);

            ModelInvoiceHeader result = new ModelInvoiceHeader();
            if (INH_Id == 0)
            {
                result.OFF_Id = OFF_Id;
            }
            else
            {
                result.Load(ds.Tables[0].Rows[0]);
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    ModelInvoiceRowManual invoiceManual = new ModelInvoiceRowManual();
                    invoiceManual.Load(row);
                    result.InvoiceRowManuals.Add(invoiceManual);
                }
            }
            return result;
        }

    }
}
