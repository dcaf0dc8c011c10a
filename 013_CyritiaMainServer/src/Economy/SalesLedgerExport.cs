/*
 * Reads and manages sales ledger exports and their transform settings through stored procedures on
 * the injected IDatabaseAccess. Most methods take an office and an export id (SLE_Id) and return
 * the procedure's DataSet unchanged. CheckCreateExport and CreateExport send the same seven
 * arguments; the first returns a boolean and the second returns an int scalar. GetExportTransform
 * and Save work as a pair on a SalesLedgerExportTransform: the first builds or loads the model,
 * and the second writes it back and stores the returned STR_Id on it.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy;

namespace Cyritia.Main.Server.Economy
{
    /// <summary>
    /// Represents the SalesLedgerExport Class.
    /// </summary>
    public class SalesLedgerExport : ISalesLedgerExport, IDatabaseAccesssProperty
    {
        #region properties (including implements of IDatabaseAccesssProperty interface)
        /// <summary>
        /// Assigned once in the constructor and shared by every method.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Gets encapsulated DatabaseAccess object.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        #endregion

        #region constructors
        /// <summary>
        /// Create an instance of the SalesLedgerExport class.
        /// </summary>
        /// <param name="databaseAccess">Instance of database connection through which database stored procedures are called.</param>
        public SalesLedgerExport(IDatabaseAccess databaseAccess)
        {
            // No null check, so a null argument only surfaces as a NullReferenceException on the
            // first call.
            _databaseAccess = databaseAccess;
        }
        #endregion

        #region methods
        /// <summary>
        /// Tagged with both View and Update on the export access object, whereas the other read
        /// methods here carry View only.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.Update)]
        public DataSet GetExportHeader(int OFF_Id, int SLE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_exp_get_export_header", new object[] {
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id
            });
        }

        /// <summary>
        /// Filters by register rather than by export id. REG_Id goes through NullIfZeroOrEmpty, as
        /// it does in SalesLedger.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetExports(int OFF_Id, int REG_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_exp_get_exports", new object[] {
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id)
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetExportBaseData(int OFF_Id, int SLE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_exp_get_export_base_data", new object[] {
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetExportSummary(int OFF_Id, int SLE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_exp_get_export_summary", new object[] {
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetExportTransactions(int OFF_Id, int SLE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_exp_get_export_transactions", new object[] {
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetExportSummaryPerDay(int OFF_Id, int SLE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_exp_get_export_summary_per_day", new object[] {
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id
            });
        }

        /// <summary>
        /// Generates a ledger export summary per month.
        /// </summary>
        /// <param name="OFF_Id">Identifier for the Office database.</param>
        /// <param name="SLE_Id">Identifier for the sales Ledger Export.</param>
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetExportSummaryPerMonth(int OFF_Id, int SLE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_exp_get_export_summary_per_month", new object[] {
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetExportsNetvisor(int OFF_Id, int SLE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_exp_get_netvisor_export", new object[] {
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id
            });
        }

        /// <summary>
        /// Sends the same seven pairs, in the same order, as CheckCreateExport, so a check answers
        /// for exactly the inputs a following create would receive. Changing one argument list
        /// without the other breaks that match.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.Update)]
        public int CreateExport(int OFF_Id, int SLE_REG_Id, int SLE_USR_Id, bool SLE_Invoices, bool SLE_Payments, bool SLE_CreditNotes, NodaTime.LocalDate SLE_UntilDate)
        {
            // The scalar is converted with Util.CheckForNullInteger, not cast directly as in Save.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_slt_exp_create_export", new object[] {
                "OFF_Id", OFF_Id,
                "SLE_REG_Id", _databaseAccess.NullIfZeroOrEmpty(SLE_REG_Id),
                "SLE_USR_Id", SLE_USR_Id,
                "SLE_Invoices", SLE_Invoices,
                "SLE_Payments", SLE_Payments,
                "SLE_CreditNotes", SLE_CreditNotes,
                "SLE_UntilDate", SLE_UntilDate
            }));
        }

        /// <summary>
        /// Indicates whether an export can be created with a set of parameters, without the intent to actually create the export.
        /// </summary>
        /// <param name="OFF_Id">Identifier for the Office Database.</param>
        /// <param name="SLE_REG_Id">Identifier of a Register.</param>
        /// <param name="SLE_USR_Id">Identifier of a user.</param>
        /// <param name="SLE_Invoices">Indicates whether the export contains invoices.</param>
        /// <param name="SLE_Payments">Indicates whether the export contains payments.</param>
        /// <param name="SLE_CreditNotes">Indicates whether the export contains credit notes.</param>
        /// <param name="SLE_UntilDate">Specifies until which date bills should be included in the export.</param>
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public bool CheckCreateExport(int OFF_Id, int SLE_REG_Id, int SLE_USR_Id, bool SLE_Invoices, bool SLE_Payments, bool SLE_CreditNotes, NodaTime.LocalDate SLE_UntilDate)
        {
            // Tagged View where CreateExport is tagged Update. The scalar goes through
            // Util.CheckForNullBool rather than a cast.
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_slt_exp_check_create_export", new object[] {
                "OFF_Id", OFF_Id,
                "SLE_REG_Id", _databaseAccess.NullIfZeroOrEmpty(SLE_REG_Id),
                "SLE_USR_Id", SLE_USR_Id,
                "SLE_Invoices", SLE_Invoices,
                "SLE_Payments", SLE_Payments,
                "SLE_CreditNotes", SLE_CreditNotes,
                "SLE_UntilDate", SLE_UntilDate
            }));
        }

        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.Update)]
        public SalesLedgerExportTransform GetExportTransform(int OFF_Id, int STR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_slt_exp_get_transform", new object[] {
                                                            "OFF_Id", OFF_Id, 
                                                            "STR_Id", _databaseAccess.NullIfZeroOrEmpty(STR_Id)
                                                        });
            SalesLedgerExportTransform mod = new SalesLedgerExportTransform();
            // An STR_Id of 0 yields a fresh model carrying only the office id, which Save later
            // sends back with STR_Id 0. Any other id loads the model from the first row of the
            // first result table.
            if (STR_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // If the procedure returns no table or no row for the id, Tables[0] or Rows[0]
                // throws IndexOutOfRangeException rather than yielding an empty model.
                mod.Load(ds.Tables[0].Rows[0]);
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Save(SalesLedgerExportTransform mod)
        {
            // The scalar is unboxed straight to int, so a null result throws
            // NullReferenceException and a DBNull result throws InvalidCastException. On success
            // the id is written back onto the passed model, so a model sent with STR_Id 0 carries
            // the id the procedure returned. STR_Id is sent as given here, while
            // GetExportTransform routes it through NullIfZeroOrEmpty.
            mod.STR_Id = (int)_databaseAccess.ExecuteScalar("k2_str_save", new object[] {
                "OFF_Id", mod.OFF_Id,
                "STR_Id", mod.STR_Id,
                "STR_Path", mod.STR_Path,
                "STR_Encoding", mod.STR_Encoding,
                "STR_TransformTemplate", mod.STR_TransformTemplate
            });

        }
        #endregion
    }
}
