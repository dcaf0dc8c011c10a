/*
 * Gives the server access to salary data (salary periods, per-employee salary records and the rows
 * attached to them) by forwarding each call to one named stored procedure through the injected
 * IDatabaseAccess. Every public method passes its arguments as alternating parameter-name and
 * value pairs, then returns the resulting DataSet, the success flag, or a scalar converted to int,
 * bool or decimal by a Util helper. The only state is the database access object given to the
 * constructor, which every method uses. Each method carries one or two MethodAccess attributes
 * naming the Slutlön access object and a Behörighet level. Data changes only in three places: the
 * search mode enum is turned into a keyword string, search dates pass through NullIfZeroOrEmpty,
 * and the start and end times of SAR rows pass through the private NullIfNewDateElseTime helper.
 */
using System;
using NodaTime;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Salaries;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Server.Economy.Salaries
{
    /// <summary>
    /// Adds no logic of its own beyond building parameter lists, so every rule about what is valid,
    /// which rows exist and what a call changes is decided by the stored procedures it names.
    /// </summary>
    public class Salary : ISalary, IDatabaseAccesssProperty
    {
        /// <summary>
        /// The single dependency, set once in the constructor and read by every method and by the
        /// DatabaseAccess property.
        /// </summary>
        readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Satisfies IDatabaseAccesssProperty by handing out the same instance this class uses, so
        /// callers share its state.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        /// <summary>
        /// The reference is stored as given; every method calls through it, so it must be usable
        /// before any method runs.
        /// </summary>
        public Salary(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Guarded at Behörighet1, while the delete methods below are marked Behörighet3.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet SearchSalaries(int OFF_Id, Model.Economy.Salaries.Salary.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo)
        {
            // Stays null if SearchMode matches none of the four cases below, and that null is then
            // passed as the SearchMode parameter.
            string SearchModeStr = null;
            switch (SearchMode)
            {
                // Each enum member maps to one fixed keyword the procedure compares against, so
                // renaming a keyword here without changing the procedure breaks that search mode.
                case Model.Economy.Salaries.Salary.SearchModes.EmpFirstName:
                    SearchModeStr = "EMPFIRSTNAME"; break;
                case Model.Economy.Salaries.Salary.SearchModes.EmpLastName:
                    SearchModeStr = "EMPLASTNAME"; break;
                case Model.Economy.Salaries.Salary.SearchModes.SAP_Id:
                    SearchModeStr = "SAPID"; break;
                case Model.Economy.Salaries.Salary.SearchModes.AllInDatespan:
                    SearchModeStr = "ALLINDATESPAN"; break;
            }
            // The argument list is read in pairs, name then value, so names and values must stay
            // in step; both dates go through NullIfZeroOrEmpty instead of being passed raw.
            return _databaseAccess.ExecuteDataSet("k2_sal_search_salaries",
                "OFF_Id", OFF_Id,
                "SearchMode", SearchModeStr,
                "SearchKey", SearchKey,
                "DateFrom", _databaseAccess.NullIfZeroOrEmpty(DateFrom),
                "DateTo", _databaseAccess.NullIfZeroOrEmpty(DateTo));
        }

        /// <summary>
        /// Returns whatever ExecuteNonQuery reports for the call; what counts as success is decided
        /// inside IDatabaseAccess.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        public bool DeleteSalary(int OFF_Id, int SPI_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_delete_salary", "OFF_Id", OFF_Id, "SPI_Id", SPI_Id);
        }

        /// <summary>
        /// Deletes by SAP_Id, the period key, while DeleteSalary above deletes by SPI_Id, the key
        /// of a single salary record.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        public bool DeleteSalaryPeriod(int OFF_Id, int SAP_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_delete_salary_period", "OFF_Id", OFF_Id, "SAP_Id", SAP_Id);
        }

        /// <summary>
        /// Guarded at Behörighet3, unlike most other read methods here, which are also marked with
        /// Behörighet1.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        public DataSet GetSalaryInformation(int OFF_Id, int SPI_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_salary_information",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id);
        }

        /// <summary>
        /// AllPeriods is passed through as a flag; which periods are left out when it is false is
        /// decided by the procedure.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetSalaryPeriods(int OFF_Id, bool AllPeriods)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_salary_periods",
                "OFF_Id", OFF_Id,
                "AllPeriods", AllPeriods);
        }

        /// <summary>
        /// The procedure returns a single scalar, turned into a bool by Util.CheckForNullBool; a
        /// caller can check this before calling DeleteSalaryPeriod.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        public bool CheckDeletePeriod(int OFF_Id, int SAP_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sal_check_delete_period", "OFF_Id", OFF_Id, "SAP_Id", SAP_Id));
        }

        /// <summary>
        /// Same pattern as CheckDeletePeriod, keyed by SPI_Id and pairing with DeleteSalary.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        public bool CheckDeleteSalary(int OFF_Id, int SPI_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sal_check_delete_salary", "OFF_Id", OFF_Id, "SPI_Id", SPI_Id));
        }

        /// <summary>
        /// Closing is marked at Behörighet2 and reopening at Behörighet3; only reopening records a
        /// USR_Id.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public bool CloseSalaryPeriod(int OFF_Id, int SAP_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_close_salary_period", "OFF_Id", OFF_Id, "SAP_Id", SAP_Id);
        }

        /// <summary>
        /// USR_Id is passed to the procedure along with the period key.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        public bool OpenSalaryPeriod(int OFF_Id, int SAP_Id, int USR_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_open_salary_period",
                "OFF_Id", OFF_Id,
                "SAP_Id", SAP_Id,
                "USR_Id", USR_Id);
        }

        /// <summary>
        /// Two MethodAccess attributes on one method compile only because the attribute allows
        /// multiple use; how the two levels are combined is decided where the attributes are read.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public bool CreateSalaryCreditRows(int OFF_Id, int SPI_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_create_salary_credit_rows",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id);
        }

        /// <summary>
        /// The new period's key comes back as a scalar and is turned into an int by
        /// Util.CheckForNullInteger; StartDate and EndDate are passed unconverted, unlike the
        /// search dates.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public int CreateSalaryPeriod(int OFF_Id, DateTime StartDate, DateTime EndDate) =>
            Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sal_create_salary_period",
                               "OFF_Id", OFF_Id,
                               "StartDate", StartDate,
                               "EndDate", EndDate));

        #region SPI

        /// <summary>
        /// Takes only OFF_Id, so the result is not tied to an employee or period.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetHolidayInformation(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_holiday_information",
                "OFF_Id", OFF_Id);
        }
        #endregion

        #region SPP
        /// <summary>
        /// Reads per employee by EMP_Id, while SaveSPP below writes rows keyed by SPI_Id.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetEmployeeProgressiveTaxes(int OFF_Id, int EMP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_employee_progressive_taxes",
                "OFF_Id", OFF_Id,
                "EMP_Id", EMP_Id);
        }
        #endregion

        #region SPS
        /// <summary>
        /// Reads the schedule by EMP_Id; SaveSPS writes schedule rows against an SPI_Id.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetEmployeeSchedule(int OFF_Id, int EMP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_employee_schedule",
                "OFF_Id", OFF_Id,
                "EMP_Id", EMP_Id);
        }
        #endregion

        #region SWO
        /// <summary>
        /// Takes both OFF_Id and EMP_OFF_Id, so the employee's own OFF value is sent separately
        /// from the caller's.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetWorkingSessions(int OFF_Id, int EMP_OFF_Id, int EMP_Id, int SAP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_working_sessions",
                "OFF_Id", OFF_Id,
                "EMP_OFF_Id", EMP_OFF_Id,
                "EMP_Id", EMP_Id,
                "SAP_Id", SAP_Id);
        }
        #endregion

        #region SAP
        /// <summary>
        /// Returns the period data for one SAP_Id as a DataSet.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetPeriodData(int OFF_Id, int SAP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_period_data",
                    "OFF_Id", OFF_Id,
                    "SAP_Id", SAP_Id);
        }
        #endregion

        #region GeneratedIncome
        /// <summary>
        /// The scalar result is turned into a decimal by Util.CheckForNullDecimal.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public decimal GetGeneratedIncome(int OFF_Id, int SPI_Id) =>
            Util.CheckForNullDecimal(_databaseAccess.ExecuteScalar("k2_sal_get_generated_income",
                    "OFF_Id", OFF_Id,
                    "SPI_Id", SPI_Id));
        #endregion

        #region Employee
        /// <summary>
        /// Employee details read by EMP_Id.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetEmployeeData(int OFF_Id, int EMP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_employee_data",
                    "OFF_Id", OFF_Id,
                    "EMP_Id", EMP_Id);
        }
        #endregion

        #region Employee
        /// <summary>
        /// Lists employees for one period; guarded by Behörighet1 only.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetEmployeesForPeriod(int OFF_Id, int SAP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_employees_for_period",
                    "OFF_Id", OFF_Id,
                    "SAP_Id", SAP_Id);
        }
        #endregion

        #region Report
        /// <summary>
        /// Report data for one salary record, keyed by SPI_Id.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet1)]
        public DataSet GetReportForSalary(int OFF_Id, int SPI_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sal_get_report_for_salary",
                    "OFF_Id", OFF_Id,
                    "SPI_Id", SPI_Id);
        }
        #endregion

        /// <summary>
        /// Saves one salary record with all of its agreement values and computed amounts in a
        /// single call and returns the key the procedure reports, via Util.CheckForNullInteger.
        /// That key is the SPI_Id the SaveSPP, SaveSAR, SaveSPC, SaveSWO, SaveSPA, SaveSPW and
        /// SaveSPS calls below take to attach their rows.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public int SaveSPI(int OFF_Id, int SPI_Id, int SPI_SAP_Id, int SPI_EMP_Id, int SPI_SAA_Id, string SPI_Info,
            string SPI_AgreementName, decimal SPI_AgreementMonthHours, decimal SPI_AgreementOverTimeFactor, decimal SPI_AgreementUnderTimeFactor,
            decimal SPI_AgreementPensionFactor, decimal SPI_AgreementUnemploymentFactor,
            decimal SPI_MaxNormalHours, decimal SPI_GenIncome, decimal SPI_DeliveryCount, decimal SPI_HourSalary, decimal SPI_BaseSalary, decimal SPI_BalancedOverTime,
            decimal SPI_BalancedUnderTime, decimal SPI_OverTimeValue, decimal SPI_UnderTimeValue, decimal SPI_PensionFee, decimal SPI_UnemploymentFee,
            decimal SPI_BonusCompensation, decimal SPI_BonusCompHours, decimal SPI_BonusCompValue, decimal SPI_WorkTypesValue, decimal SPI_AddTimeValue,
            decimal SPI_CommissionValue, decimal SPI_ProgressiveTaxValue, decimal SPI_GrossSalary, decimal SPI_TaxAdjustment, decimal SPI_NetSalary)
        {
            // The name strings must match the procedure's parameter names exactly; a new field
            // needs both a method parameter and a name and value pair added here in step.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                "k2_sal_save_spi", 
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id,
                "SPI_SAP_Id", SPI_SAP_Id,
                "SPI_EMP_Id", SPI_EMP_Id,
                "SPI_SAA_Id", SPI_SAA_Id,
                "SPI_Info", SPI_Info,
                "SPI_AgreementName", SPI_AgreementName,
                "SPI_AgreementMonthHours", SPI_AgreementMonthHours,
                "SPI_AgreementOverTimeFactor", SPI_AgreementOverTimeFactor,
                "SPI_AgreementUnderTimeFactor", SPI_AgreementUnderTimeFactor,
                "SPI_AgreementPensionFactor", SPI_AgreementPensionFactor,
                "SPI_AgreementUnemploymentFactor", SPI_AgreementUnemploymentFactor,
                "SPI_MaxNormalHours", SPI_MaxNormalHours,
                "SPI_GenIncome", SPI_GenIncome,
                "SPI_DeliveryCount", SPI_DeliveryCount,
                "SPI_HourSalary", SPI_HourSalary,
                "SPI_BaseSalary", SPI_BaseSalary,
                "SPI_BalancedOverTime", SPI_BalancedOverTime,
                "SPI_BalancedUnderTime", SPI_BalancedUnderTime,
                "SPI_OverTimeValue", SPI_OverTimeValue,
                "SPI_UnderTimeValue", SPI_UnderTimeValue,
                "SPI_PensionFee", SPI_PensionFee,
                "SPI_UnemploymentFee", SPI_UnemploymentFee,
                "SPI_BonusCompensation", SPI_BonusCompensation,
                "SPI_BonusCompHours", SPI_BonusCompHours,
                "SPI_BonusCompValue", SPI_BonusCompValue,
                "SPI_WorkTypesValue", SPI_WorkTypesValue,
                "SPI_AddTimeValue", SPI_AddTimeValue,
                "SPI_CommissionValue", SPI_CommissionValue,
                "SPI_ProgressiveTaxValue", SPI_ProgressiveTaxValue,
                "SPI_GrossSalary", SPI_GrossSalary,
                "SPI_TaxAdjustment", SPI_TaxAdjustment,
                "SPI_NetSalary", SPI_NetSalary
                ));
        }

        /// <summary>
        /// Writes one progressive tax row for the record identified by SPI_Id; for several ranges,
        /// call it once per range.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public bool SaveSPP(int OFF_Id, int SPI_Id, decimal SPP_StartRange, decimal SPP_ProgressiveTaxFactor, decimal SPP_Value)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_save_spp",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id,
                "SPP_StartRange", SPP_StartRange,
                "SPP_ProgressiveTaxFactor", SPP_ProgressiveTaxFactor,
                "SPP_Value", SPP_Value);
        }

        /// <summary>
        /// LocalDate SAR_Date is passed as is, while both times are converted first.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public bool SaveSAR(int OFF_Id, int SPI_Id, int SAR_Order, LocalDate SAR_Date, string SAR_Comment, DateTime SAR_StartTime, DateTime SAR_EndTime, decimal SAR_Lunch,
            decimal SAR_Hours, decimal SAR_OverUnder, bool SAR_InvalidAbsence)
        {
            // Converting the times first replaces a default DateTime with DBNull.Value and rebases
            // dates outside the 1753 to 9999 bounds to 1900-01-01, keeping only the time of day.
            return _databaseAccess.ExecuteNonQuery("k2_sal_save_sar",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id,
                "SAR_Order", SAR_Order,
                "SAR_Date", SAR_Date,
                "SAR_Comment", SAR_Comment,
                "SAR_StartTime", NullIfNewDateElseTime(SAR_StartTime),
                "SAR_EndTime", NullIfNewDateElseTime(SAR_EndTime),
                "SAR_Lunch", SAR_Lunch,
                "SAR_Hours", SAR_Hours,
                "SAR_OverUnder", SAR_OverUnder, 
                "SAR_InvalidAbsence", SAR_InvalidAbsence);
        }

        /// <summary>
        /// Same pattern as SaveSPP, with a commission factor per start range.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public bool SaveSPC(int OFF_Id, int SPI_Id, decimal SPC_StartRange, decimal SPC_CommissionFactor, decimal SPC_Value)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_save_spc",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id,
                "SPC_StartRange", SPC_StartRange,
                "SPC_CommissionFactor", SPC_CommissionFactor,
                "SPC_Value", SPC_Value);
        }

        /// <summary>
        /// One row per week number with its hours.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public bool SaveSWO(int OFF_Id, int SPI_Id, int SWO_WeekNo, decimal SWO_Hours)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_save_swo",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id,
                "SWO_WeekNo", SWO_WeekNo,
                "SWO_Hours", SWO_Hours);
        }

        /// <summary>
        /// SPA_UsePercent is sent along with SPA_Addition; how the two are combined is decided by
        /// the procedure.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public bool SaveSPA(int OFF_Id, int SPI_Id, string SPA_Name, decimal SPA_Hours, decimal SPA_Addition, decimal SPA_Value, bool SPA_UsePercent)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_save_spa",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id,
                "SPA_Name", SPA_Name,
                "SPA_Hours", SPA_Hours,
                "SPA_Addition", SPA_Addition,
                "SPA_Value", SPA_Value, 
                "SPA_UsePercent", SPA_UsePercent);
        }

        /// <summary>
        /// One row per named work type, with its hours, salary factor and value.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public bool SaveSPW(int OFF_Id, int SPI_Id, string SPW_Name, decimal SPW_Hours, decimal SPW_SalaryFactor, decimal SPW_Value)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_save_spw",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id,
                "SPW_Name", SPW_Name,
                "SPW_Hours", SPW_Hours,
                "SPW_SalaryFactor", SPW_SalaryFactor,
                "SPW_Value", SPW_Value);
        }

        /// <summary>
        /// Start and end are nullable LocalTime values passed without conversion, unlike the
        /// DateTime times in SaveSAR.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet3)]
        [MethodAccess(Tables.AOB_AccessObject.Slutlön, Tables.ACL_AccessLevel.Behörighet2)]
        public bool SaveSPS(int OFF_Id, int SPI_Id, int SPS_Weekday, LocalTime? SPS_StartWork, LocalTime? SPS_EndWork, decimal SPS_LunchHours, bool SPS_Generated)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sal_save_sps",
                "OFF_Id", OFF_Id,
                "SPI_Id", SPI_Id,
                "SPS_Weekday", SPS_Weekday,
                "SPS_StartWork", SPS_StartWork,
                "SPS_EndWork", SPS_EndWork,
                "SPS_LunchHours", SPS_LunchHours, 
                "SPS_Generated", SPS_Generated);
        }

        /// <summary>
        /// Returns object so it can give back either DBNull.Value or a DateTime. Example:
        /// 0001-01-01 08:30:00 is not the default value but falls before 1753, so it becomes
        /// 1900-01-01 08:30:00; 2024-03-05 16:00 is returned unchanged.
        /// </summary>
        private static object NullIfNewDateElseTime(DateTime dat)
        {
            // Convert.ToDateTime(null) yields DateTime.MinValue, so only the exact default value
            // 0001-01-01 00:00:00 becomes DBNull.
            if (dat == Convert.ToDateTime(null))
                return DBNull.Value;

            // The comparison is inclusive, so 1753-01-01 00:00 itself is rebased; seconds are kept
            // but fractions of a second are dropped.
            if (dat <= Convert.ToDateTime("1753-01-01"))
                return new DateTime(1900, 1, 1, dat.Hour, dat.Minute, dat.Second);

            // Anything at or after midnight on 9999-12-31 gets the same 1900-01-01 rebasing as
            // very early dates.
            if (dat >= Convert.ToDateTime("9999-12-31"))
                return new DateTime(1900, 1, 1, dat.Hour, dat.Minute, dat.Second);

            // A value between the two bounds keeps both its date and its time.
            return dat;
        }
    }
}
