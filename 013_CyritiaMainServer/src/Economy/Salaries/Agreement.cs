/*
 * Exposes salary-agreement operations as thin wrappers over named database procedures. Each method
 * packs its arguments into a name/value object array and hands it to the shared IDatabaseAccess.
 * Reads return the procedure's DataSet unchanged, changes return the bool from ExecuteNonQuery,
 * and saves return an integer scalar passed through Util.CheckForNullInteger. Every operation
 * method carries MethodAccess attributes naming the SalaryAgreements access object, some also
 * ECONOMYPERSONALREPORT, each with a level. The class holds no state beyond the injected database
 * access, and every operation takes OFF_Id as its first argument.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Registers.Employees;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Salaries
{
    /// <summary>
    /// Implements IDatabaseAccesssProperty by exposing, through DatabaseAccess, the same access
    /// object the instance was built with.
    /// </summary>
    public class Agreement : IAgreement, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards; every method routes its procedure
        /// call through it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        /// <summary>
        /// The argument is stored as is with no null check, so a null only fails, with a
        /// NullReferenceException, when a method first calls through it.
        /// </summary>
        public Agreement(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }        

        /// <summary>
        /// Read-level method; the procedure's result set is returned untouched, so the table layout
        /// is whatever the procedure yields.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Read)]
        public DataSet GetAllReports(int OFF_Id)
        {
            // The array alternates parameter name and value; adding a parameter means adding both
            // entries together, so every later name stays paired with its own value.
            return _databaseAccess.ExecuteDataSet("k2_saa_get_all_reports",
                new object[]
                {
                    "OFF_Id", OFF_Id
                });
        }

        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Read)]
        public DataSet GetAll(int OFF_Id, bool ShowInactive)
        {
            // ShowInactive is passed straight through; any filtering on it happens in the
            // procedure, not in this method.
            return _databaseAccess.ExecuteDataSet("k2_saa_get_all",
                new object[] 
			    { 
				    "OFF_Id", OFF_Id, 
				    "ShowInactive", ShowInactive
			    });
        }

        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Read)]
        public DataSet GetAllSingle(int OFF_Id, int SAA_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_saa_get_all_single",
                new object[]
                {
                   "OFF_Id", OFF_Id,
                   "SAA_Id", SAA_Id
                });
        }

        /// <summary>
        /// The bool from ExecuteNonQuery is passed back as is, so callers see success or failure
        /// exactly as the access layer reports it.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public bool SetDefault(int OFF_Id, int SAA_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_saa_set_default",
                new object[]
               {
                   "OFF_Id", OFF_Id,
                   "SAA_Id", SAA_Id
               });
        }

        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int SAA_Id, bool SAA_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_saa_set_active",
                new object[]
               {
                   "OFF_Id", OFF_Id,
                   "SAA_Id", SAA_Id,
                   "SAA_Active", SAA_Active
               });
        }

        /// <summary>
        /// SAA_Id goes to the same procedure whether the agreement is new or existing; this method
        /// does not branch on it, and the integer it returns is the procedure's scalar run through
        /// Util.CheckForNullInteger.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public int Save(int OFF_Id, int SAA_Id, int SAA_REP_Id, int SAA_REP_Id_Specification, string SAA_Name, string SAA_Descr, string SAA_PrePayText, string SAA_PostPayText, string SAA_NoWorkText,
            decimal SAA_MonthHours, decimal SAA_OverTimeFactor, decimal SAA_UnderTimeFactor, decimal SAA_PensionFactor, decimal SAA_UnemploymentFactor,
            bool SAA_BalanceWeekly, bool SAA_HourSalaryAgreement, bool SAA_AdjustCommission)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_saa_save",
                new object[]
                { 
				    "OFF_Id", OFF_Id, 
				    "SAA_Id", SAA_Id, 
				    "SAA_REP_Id", SAA_REP_Id,
                    "SAA_REP_Id_Specification", SAA_REP_Id_Specification,
				    "SAA_Name", SAA_Name,
				    "SAA_Descr", SAA_Descr, 
				    "SAA_PrePayText", SAA_PrePayText,
                    "SAA_PostPayText", SAA_PostPayText, 
                    "SAA_NoWorkText", SAA_NoWorkText, 
                    "SAA_MonthHours", SAA_MonthHours,
                    "SAA_OverTimeFactor", SAA_OverTimeFactor, 
                    "SAA_UnderTimeFactor", SAA_UnderTimeFactor, 
                    "SAA_PensionFactor", SAA_PensionFactor,
                    "SAA_UnemploymentFactor", SAA_UnemploymentFactor,
				    "SAA_BalanceWeekly", SAA_BalanceWeekly, 
                    "SAA_HourSalaryAgreement", SAA_HourSalaryAgreement,
                    "SAA_AdjustCommission", SAA_AdjustCommission
			    }));
        }

        /// <summary>
        /// Saves one progressive tax row tied to an agreement by SAP_SAA_Id; SAP_StartRange and
        /// SAP_ProgressiveTaxFactor are forwarded without any range check in this method.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public int SaveProgressiveTax(int OFF_Id, int SAP_Id, int SAP_SAA_Id, decimal SAP_StartRange, decimal SAP_ProgressiveTaxFactor)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_saa_save_progressive_tax",
                new object[]
                { 
				    "OFF_Id", OFF_Id, 
				    "SAP_Id", SAP_Id, 
				    "SAP_SAA_Id", SAP_SAA_Id,
				    "SAP_StartRange", SAP_StartRange,
				    "SAP_ProgressiveTaxFactor", SAP_ProgressiveTaxFactor
			    }));
        }

        /// <summary>
        /// Forwards all sixteen parameters as name/value pairs with no conversion; the string keys
        /// must match the procedure's parameters, so renaming a C# argument still needs its string
        /// key left as it is.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public int SaveWorktypeSalary(int OFF_Id, int SWS_Id, int SWS_SAA_Id, int SWS_WOT_Id, decimal SWS_SalaryFactor, int SWS_PrePayDays, int SWS_PayDays, decimal SWS_PrePayFactor,
            decimal SWS_PostPayFactor, int SWS_MinPrePayInterval, int SWS_MinPayDaysInterval, bool SWS_CalPreDays, bool SWS_CalPayDays, bool SWS_CalMinPre, bool SWS_CalMinPay, bool SWS_UseSessionTimes)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_saa_save_worktype_salary",
                new object[]
                { 
				    "OFF_Id", OFF_Id, 
				    "SWS_Id", SWS_Id, 
				    "SWS_SAA_Id", SWS_SAA_Id,
				    "SWS_WOT_Id", SWS_WOT_Id,
				    "SWS_SalaryFactor", SWS_SalaryFactor,
				    "SWS_PrePayDays", SWS_PrePayDays, 
                    "SWS_PayDays", SWS_PayDays,  
                    "SWS_PrePayFactor", SWS_PrePayFactor,
                    "SWS_PostPayFactor", SWS_PostPayFactor,
                    "SWS_MinPrePayInterval", SWS_MinPrePayInterval,
                    "SWS_MinPayDaysInterval", SWS_MinPayDaysInterval,
				    "SWS_CalPreDays", SWS_CalPreDays, 
                    "SWS_CalPayDays", SWS_CalPayDays, 
                    "SWS_CalMinPre", SWS_CalMinPre,
                    "SWS_CalMinPay", SWS_CalMinPay,
				    "SWS_UseSessionTimes", SWS_UseSessionTimes
			    }));
        }

        /// <summary>
        /// Same pattern as SaveProgressiveTax: a start range and a value for one commission row,
        /// linked to its agreement by SAC_SAA_Id and returned as an integer id.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public int SaveCommission(int OFF_Id, int SAC_Id, int SAC_SAA_Id, decimal SAC_StartRange, decimal SAC_Commission)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_saa_save_commission",
                new object[]
                { 
				    "OFF_Id", OFF_Id, 
				    "SAC_Id", SAC_Id, 
				    "SAC_SAA_Id", SAC_SAA_Id,
				    "SAC_StartRange", SAC_StartRange,
				    "SAC_Commission", SAC_Commission
			    }));
        }

        /// <summary>
        /// Direction is sent as the single Up flag to one procedure; how the agreement moves in the
        /// order is decided there, not here.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int SAA_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_saa_change_order",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SAA_Id", SAA_Id,
                    "Up", Up
                });
        }

        /// <summary>
        /// Takes only the office id, so it acts on the office's agreements as a whole rather than
        /// on one agreement.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_saa_change_order_alpha",
                new object[]
                {
                    "OFF_Id", OFF_Id
                });
        }

        /// <summary>
        /// Carries the same DELETE_PERIOD_ACCESS level as Delete rather than a read level.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.DELETE_PERIOD_ACCESS)]
        public bool CheckDelete(int OFF_Id, int SAA_Id)
        {
            // True only when the checked scalar equals 0; a returned 3, for example, gives false,
            // so any non-zero value reads as not deletable.
            return (Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_saa_check_delete",
                new object[]
					{
						"OFF_Id", OFF_Id,
						"SAA_Id", SAA_Id
					}))==0);
        }

        /// <summary>
        /// Uses the Update level, not the delete level used for whole agreements, and identifies
        /// the row by SAC_Id within the office.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public bool DeleteCommission(int OFF_Id, int SAC_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_saa_delete_commission",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SAC_Id", SAC_Id
                });
        }

        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public bool DeleteProgressiveTax(int OFF_Id, int SAP_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_saa_delete_progressive_tax",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SAP_Id", SAP_Id
                });
        }

        /// <summary>
        /// Nothing here calls CheckDelete first; a caller that wants that guard has to run it
        /// before this.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.DELETE_PERIOD_ACCESS)]
        public bool Delete(int OFF_Id, int SAA_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_saa_delete",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SAA_Id", SAA_Id
                });
        }

        /// <summary>
        /// Three MethodAccess attributes tag it for reading salary agreements and, at two levels,
        /// for the ECONOMYPERSONALREPORT object.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Read)]
        [MethodAccess(Tables.AOB_AccessObject.ECONOMYPERSONALREPORT, Tables.ACL_AccessLevel.DELETE_PERIOD_ACCESS)]
        [MethodAccess(Tables.AOB_AccessObject.ECONOMYPERSONALREPORT, Tables.ACL_AccessLevel.Read)]
        public DataSet GetAgreementStructure(int OFF_Id, int SAA_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_saa_get_agreement_structure",
                new object[]
                {
                    "OFF_Id", OFF_Id, 
                    "SAA_Id", SAA_Id
                });
        }

        /// <summary>
        /// Same three access tags as GetAgreementStructure, but keyed by SAD_Id rather than an
        /// agreement id.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Read)]
        [MethodAccess(Tables.AOB_AccessObject.ECONOMYPERSONALREPORT, Tables.ACL_AccessLevel.DELETE_PERIOD_ACCESS)]
        [MethodAccess(Tables.AOB_AccessObject.ECONOMYPERSONALREPORT, Tables.ACL_AccessLevel.Read)]
        public DataSet GetSalaryDetailTimes(int OFF_Id, int SAD_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_saa_get_salary_detail_times",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SAD_Id", SAD_Id
                });
        }

        /// <summary>
        /// Translates the search-mode enum into the text code sent to the procedure, then passes
        /// the search text and flags through.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Read)]
        public DataSet SearchEmployees(int OFF_Id, int SAA_Id, string SearchText, Model.Registers.Employees.Employee.EmployeeSearchModes SearchMode, bool ShowInactive)
        {
            string sm = null;
            // For example EmployeeNo becomes "EMPNO"; an enum value not listed here leaves sm
            // null, and that null is sent as SearchMode.
            switch (SearchMode)
            {
                case Model.Registers.Employees.Employee.EmployeeSearchModes.CallNumber:
                    sm = "CALLNO";
                    break;
                case Model.Registers.Employees.Employee.EmployeeSearchModes.EmployeeNo:
                    sm = "EMPNO";
                    break;
                case Model.Registers.Employees.Employee.EmployeeSearchModes.FirstName:
                    sm = "FIRSTNAME";
                    break;
                case Model.Registers.Employees.Employee.EmployeeSearchModes.LastName:
                    sm = "LASTNAME";
                    break;
                case Model.Registers.Employees.Employee.EmployeeSearchModes.PersonalNumber:
                    sm = "PERSONALNO";
                    break;
                case Model.Registers.Employees.Employee.EmployeeSearchModes.All:
                    sm = "ALL";
                    break;
            }
			// The search text is sent unmodified; no trimming or wildcard handling is done in this
			// method.
			return _databaseAccess.ExecuteDataSet("k2_saa_search_employees",
				new object[]
				{
					"OFF_Id", OFF_Id,
					"SearchText", SearchText,
					"SearchMode", sm,
                    "ShowInactive", ShowInactive,
					"SAA_Id", SAA_Id
				});
		}

        /// <summary>
        /// The Connected flag selects the state to save, so one procedure call covers both turning
        /// an employee's link to the agreement on and turning it off.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Update)]
        public bool SaveEmployeesConnected(int OFF_Id, int SAA_Id, int EMP_Id, bool Connected)
        {
            return _databaseAccess.ExecuteNonQuery("k2_saa_save_employee_connected",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SAA_Id", SAA_Id,
                    "EMP_Id", EMP_Id,
                    "Connected", Connected
                });
        }

        /// <summary>
        /// Read counterpart to SaveEmployeesConnected, fetching the employees for one agreement
        /// within one office.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SalaryAgreements, Tables.ACL_AccessLevel.Read)]
        public DataSet GetAgreementEmployees(int OFF_Id, int SAA_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_saa_get_agreement_employees",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SAA_Id", SAA_Id
                });
        }
    }
}
