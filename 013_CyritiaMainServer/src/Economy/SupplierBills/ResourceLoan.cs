/*
 * Wraps the office's resource-loan stored procedures (all named k2_rlo_*) behind an interface,
 * passing named parameters through the injected IDatabaseAccess. Each operation method carries a
 * MethodAccess attribute naming an access object and level. Most use SupplierBill; creating down
 * payments uses ResourceLoanBill. Some methods hand back raw DataSets. Search, GetSingle2 and
 * SaveResourceLoan instead map rows to and from the Cyritia.Main.Model.ResourceLoan model. The
 * only state is the database access reference, which the constructor sets and nothing changes
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.SupplierBills
{
    /// <summary>
    /// Implements the editor, resource-loan and database-property interfaces on one object, so all
    /// three views share the same database access.
    /// </summary>
    public class ResourceLoan : IEditorDataAccess, IResourceLoan, IDatabaseAccesssProperty
    {
        // container
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Hands out the same instance the query methods use, as the database-property interface
        /// requires.
        /// </summary>
        public IDatabaseAccess DatabaseAccess {
            get { return _databaseAccess; }
        }


        public ResourceLoan(IDatabaseAccess databaseAccess)
        {
            // Stored exactly as received; nothing else in the class assigns it.
            _databaseAccess = databaseAccess;

        }

        /// <summary>
        /// checks if the ResourceLoan is used durign deletion
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int RLO_Id)
        {
            // Reads the procedure's "Number" output parameter, converts it with
            // Util.CheckForNullInteger and compares it with 0. The loan counts as deletable only
            // when the value is exactly 0; a value of 3, for example, gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteNonQueryParameterResult("k2_rlo_check_delete", "Number",
                "OFF_Id", OFF_Id,
                "RLO_Id", RLO_Id)) == 0;
        }

        /// <summary>
        /// Saves the changes to the database
        /// Returns the new or updated ID
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.Update)]
        public int Save(int OFF_Id, int RLO_Id, int USR_Id, int RLO_SCO_Id, int RLO_SUP_Id, int RLO_EMP_Id, int RLO_VHC_Id, int RLO_BAT_Id_DownPayment, int RLO_BAT_Id_Interest, string RLO_Descr, decimal RLO_Value, decimal RLO_InterestRate, int RLO_DownPaymentCount, decimal? RLO_DownPaymentAmount, LocalDate RLO_StartDate)
        {
            // Passes every argument unchanged, so a zero id is sent as 0 rather than null.
            // SaveResourceLoan maps zeros to null and also sends RLO_REG_Id, which this overload
            // does not. The scalar result goes through Util.CheckForNullInteger before being
            // returned.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_rlo_save",
                "OFF_Id", OFF_Id,
                "RLO_Id", RLO_Id,
                "USR_Id", USR_Id,
                "RLO_SCO_Id", RLO_SCO_Id,
                "RLO_SUP_Id", RLO_SUP_Id,
                "RLO_EMP_Id", RLO_EMP_Id,
                "RLO_VHC_Id", RLO_VHC_Id,
                "RLO_BAT_Id_DownPayment", RLO_BAT_Id_DownPayment,
                "RLO_BAT_Id_Interest", RLO_BAT_Id_Interest,
                "RLO_Descr", RLO_Descr,
                "RLO_Value", RLO_Value,
                "RLO_InterestRate", RLO_InterestRate,
                "RLO_DownPaymentCount", RLO_DownPaymentCount,
                "RLO_DownPaymentAmount", RLO_DownPaymentAmount,
                "RLO_StartDate", RLO_StartDate));
        }


        /// <summary>
        /// Get a single resource load
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public DataSet GetSingle(int OFF_Id, int RLO_Id)
        {
            // Uses the same procedure as GetSingle2. That method reads table 0 as the loan row and
            // table 1 as its log rows.
            return _databaseAccess.ExecuteDataSet("k2_rlo_get_single", "OFF_Id", OFF_Id, "RLO_Id", RLO_Id);
        }

        /// <summary>
        /// Get the history of the single Resource Load
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public DataSet GetHistory(int OFF_Id, int RLO_Id)
        {
            // Returns the procedure's DataSet untouched; no rows are inspected here.
            return _databaseAccess.ExecuteDataSet("k2_rlo_get_history", "OFF_Id", OFF_Id, "RLO_Id", RLO_Id);
        }

        /// <summary>
        /// get the dependents
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public DataSet GetDependent(int OFF_Id)
        {
            // Filters by office only; no loan id is passed.
            return _databaseAccess.ExecuteDataSet("k2_rlo_get_dependent", "OFF_Id", OFF_Id);
        }


        /// <summary>
        /// Search for ResourceLoan
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public DataSet GetAll(int OFF_Id, DateTime? fromDate, DateTime? untilDate, Cyritia.Main.Model.Economy.SupplierBills.ResourceLoan.SearchMode mode)
        {
            // Maps the search mode enum to the text flag the procedure expects.
            string filterString;
            switch (mode)
            {
                case Cyritia.Main.Model.Economy.SupplierBills.ResourceLoan.SearchMode.AllActive: filterString = "ALLACTIVE"; break;
                case Cyritia.Main.Model.Economy.SupplierBills.ResourceLoan.SearchMode.Date: filterString = "DATE"; break;
                // Any mode other than AllActive or Date sends an empty string, so the procedure
                // receives no named filter.
                default:
                    filterString = "";
                    break;
            }
            // Both dates are passed whatever the mode, including null when absent.
            return _databaseAccess.ExecuteDataSet("k2_rlo_get_all", "OFF_Id", OFF_Id, "SearchMode", filterString, "DateFrom", fromDate, "DateTo", untilDate);
        }

        /// <summary>
        /// Gets a list of ResourceLoans
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public DataSet GetAllForExport(int OFF_Id, DateTime? fromDate, DateTime? untilDate)
        {
            // Unlike GetAll, there is no search mode here; only the office and the nullable date
            // range reach the procedure.
            return _databaseAccess.ExecuteDataSet("k2_rlo_get_all_for_export", "OFF_Id", OFF_Id, "DateFrom", fromDate, "DateTo", untilDate);
        }

        /// <summary>
        /// Gets a single ResourceLoan with all its linked values
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public DataSet GetAllSingle(int OFF_Id, int RLO_Id)
        {
            // Returns the raw DataSet from a procedure separate from GetSingle, without
            // interpreting its tables.
            return _databaseAccess.ExecuteDataSet("k2_rlo_get_all_single", "OFF_Id", OFF_Id, "RLO_Id", RLO_Id);
        }

        /// <summary>
        /// Deletes a resource loan
        /// </summary>
        /// <returns>
        /// True if the deletion was successful 
        /// </returns>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int RLO_Id)
        {
            // Does not call CheckDelete itself, so a caller wanting that guard must call it first.
            // The result is whatever ExecuteNonQuery reports.
            return _databaseAccess.ExecuteNonQuery("k2_rlo_delete", "OFF_Id", OFF_Id, "RLO_Id", RLO_Id);
        }

        /// <summary>
        /// Creates the resource load down payments based on the given date and until date
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.ResourceLoanBill, Tables.ACL_AccessLevel.Update)]
        public bool CreateResourceLoanDownPayments(int OFF_Id, int USR_Id, LocalDate UntilDate, LocalDate BillDate)
        {
            // Guarded by the ResourceLoanBill access object rather than SupplierBill, so a
            // different permission is needed here. Both dates go through as LocalDate values.
            return _databaseAccess.ExecuteNonQuery("k2_rlo_create_down_payments", "OFF_Id", OFF_Id, "USR_Id", USR_Id, "UntilDate", UntilDate, "BillDate", BillDate);
        }

        /// <summary>
        /// Get a new resource loan
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public Cyritia.Main.Model.ResourceLoan GetNew(int OFF_Id)
        {
            // Builds the model without touching the database; only OFF_Id is set and every other
            // property keeps its model default.
            var mod = new Cyritia.Main.Model.ResourceLoan { OFF_Id = OFF_Id };
            return mod;
        }

        /// <summary>
        /// Gets all loans from a office
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public List<Cyritia.Main.Model.ResourceLoan> Search(int OFF_Id, bool activeOnly)
        {
            // Uses k2_rlo_get_all2, a different procedure from GetAll, and passes activeOnly as a
            // plain boolean.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_rlo_get_all2"
                , "OFF_Id", OFF_Id
                , "ActiveOnly", activeOnly);
            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table of the DataSet. Each row becomes one model filled by
        /// LoadAsSearchResult, so an empty table gives an empty list.
        /// </summary>
        private static List<Cyritia.Main.Model.ResourceLoan> FillModelList(DataSet ds)
        {
            var modelList = new List<Cyritia.Main.Model.ResourceLoan>();
            // Indexing Tables[0] throws if the DataSet has no tables at all.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var mod = new Cyritia.Main.Model.ResourceLoan();
                mod.LoadAsSearchResult(row);
                modelList.Add(mod);
            }
            return modelList;
        }



        /// <summary>
        /// Gets a single Resource Load, wtih Vehicle, OfficeEmployee and suppplier
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.View)]
        public Cyritia.Main.Model.ResourceLoan GetSingle2(int OFF_Id, int RLO_Id)
        {
            // The procedure is called before the id is examined; its result is read only for a
            // nonzero id.
            var dsMenu = _databaseAccess.ExecuteDataSet("k2_rlo_get_single"
                , "OFF_Id", OFF_Id
                , "RLO_Id", RLO_Id);
            var modMenu = new Cyritia.Main.Model.ResourceLoan();
            // An id of 0 yields an empty model carrying just the office, matching GetNew.
            if (RLO_Id == 0)
            {
                modMenu.OFF_Id = OFF_Id;
            }
            else
            {
                // Table 0 must hold at least one row, otherwise Rows[0] throws. The loan's own
                // fields come from that first row.
                modMenu.Load(dsMenu.Tables[0].Rows[0]);
                // Each row of table 1 becomes a ResourceLoanLog appended in row order to the
                // model's ResourceLoanLogs.
                foreach (DataRow dr in dsMenu.Tables[1].Rows)
                {
                    var mod = new ResourceLoanLog();
                    mod.Load(dr);
                    modMenu.ResourceLoanLogs.Add(mod);
                }
            }
            return modMenu;
        }

        /// <summary>
        /// Saves the model, and sets the returned ID on it
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void SaveResourceLoan(Cyritia.Main.Model.ResourceLoan mod, int USR_Id)
        {
            // Foreign-key ids pass through NullIfZeroOrEmpty, while amounts, description and dates
            // go through as they are. The scalar is cast straight to int and written back onto the
            // caller's model. For a new model with RLO_Id 0 where the procedure returns 57, the
            // same object afterwards has RLO_Id 57.
            mod.RLO_Id = (int)_databaseAccess.ExecuteScalar("k2_rlo_save"
                , "OFF_Id", mod.OFF_Id
                , "RLO_Id", mod.RLO_Id
                , "RLO_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(mod.RLO_SCO_Id)
                , "RLO_SUP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.RLO_SUP_Id)
                , "RLO_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.RLO_EMP_Id)
                , "RLO_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.RLO_VHC_Id)
                , "RLO_BAT_Id_DownPayment", _databaseAccess.NullIfZeroOrEmpty(mod.RLO_BAT_Id_DownPayment)
                , "RLO_BAT_Id_Interest", _databaseAccess.NullIfZeroOrEmpty(mod.RLO_BAT_Id_Interest)
                , "RLO_REG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.RLO_REG_Id)
                , "RLO_Descr", mod.RLO_Descr
                , "RLO_Value", mod.RLO_Value
                , "RLO_InterestRate", mod.RLO_InterestRate
                , "RLO_DownPaymentCount", mod.RLO_DownPaymentCount
                , "RLO_DownPaymentAmount", mod.RLO_DownPaymentAmount
                , "RLO_StartDate", mod.RLO_StartDate 
                , "USR_Id", USR_Id);
        }

        /// <summary>
        /// Changes the alphabetical order of the described object
        /// </summary>
        /// <param name="OFF_Id">office id</param>
        /// <param name="falling">sort by namefalling or rising</param>
        /// <returns>true if successfull</returns>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Changes the order of the described object
        /// </summary>
        /// <param name="OFF_Id">office id</param>
        /// <param name="itemId">item id</param>
        /// <param name="up">sort by up or down</param>
        /// <returns>true if successfull</returns>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int itemId, bool up)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sets active state of the described object
        /// </summary>
        /// <param name="OFF_Id">office id</param>
        /// <param name="itemId">item id</param>
        /// <param name="active">active sate</param>
        /// <returns>true if successful</returns>
        [MethodAccess(Tables.AOB_AccessObject.SupplierBill, Tables.ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int itemId, bool active)
        {
            throw new NotImplementedException();
        }
    }
}
