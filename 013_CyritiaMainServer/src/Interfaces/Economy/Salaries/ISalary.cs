/*
 * Declares the salary workflow over periods identified by SAP_Id and salary records identified by
 * SPI_Id. Periods are created from a date range and can be opened or closed. Deletes of periods
 * and salaries each have a separate check. A group of readers returns DataSets with employee,
 * schedule, session and period data. Saving writes an SPI_Id record through SaveSPI and its detail
 * rows through the SaveSPP to SaveSPS methods, each of which takes that SPI_Id.
 */
using Cyritia.Main.Model.Economy.Salaries;
using System;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Salaries
{
    public interface ISalary
    {
        /// <summary>
        /// Uses Salary.SearchModes together with a search key and a DateTime range.
        /// </summary>
        DataSet SearchSalaries(int OFF_Id, Salary.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo);
        bool DeleteSalary(int OFF_Id, int SPI_Id);
        bool DeleteSalaryPeriod(int OFF_Id, int SAP_Id);
        DataSet GetSalaryInformation(int OFF_Id, int SPI_Id);
        DataSet GetSalaryPeriods(int OFF_Id, bool AllPeriods);
        bool CheckDeletePeriod(int OFF_Id, int SAP_Id);
        bool CheckDeleteSalary(int OFF_Id, int SPI_Id);
        /// <summary>
        /// Closing takes only the SAP_Id, while OpenSalaryPeriod also takes a USR_Id.
        /// </summary>
        bool CloseSalaryPeriod(int OFF_Id, int SAP_Id);
        bool OpenSalaryPeriod(int OFF_Id, int SAP_Id, int USR_Id);
        bool CreateSalaryCreditRows(int OFF_Id, int SPI_Id);
        int CreateSalaryPeriod(int OFF_Id, DateTime StartDate, DateTime EndDate);
        DataSet GetHolidayInformation(int OFF_Id);
        DataSet GetEmployeeProgressiveTaxes(int OFF_Id, int EMP_Id);
        DataSet GetEmployeeSchedule(int OFF_Id, int EMP_Id);
        /// <summary>
        /// Takes EMP_OFF_Id separately from OFF_Id, so the employee's scope can differ from the
        /// caller's.
        /// </summary>
        DataSet GetWorkingSessions(int OFF_Id, int EMP_OFF_Id, int EMP_Id, int SAP_Id);
        DataSet GetPeriodData(int OFF_Id, int SAP_Id);
        /// <summary>
        /// The only reader here that returns a single decimal instead of a DataSet.
        /// </summary>
        decimal GetGeneratedIncome(int OFF_Id, int SPI_Id);
        DataSet GetEmployeeData(int OFF_Id, int EMP_Id);
        DataSet GetEmployeesForPeriod(int OFF_Id, int SAP_Id);
        DataSet GetReportForSalary(int OFF_Id, int SPI_Id);
        /// <summary>
        /// Takes every SPI_Id column separately, from agreement snapshot values through base,
        /// overtime, fees, commission and tax to net salary, and returns an int. Argument order
        /// must match exactly.
        /// </summary>
        int SaveSPI(int OFF_Id, int SPI_Id, int SPI_SAP_Id, int SPI_EMP_Id, int SPI_SAA_Id, string SPI_Info, string SPI_AgreementName, decimal SPI_AgreementMonthHours, decimal SPI_AgreementOverTimeFactor, decimal SPI_AgreementUnderTimeFactor, decimal SPI_AgreementPensionFactor, decimal SPI_AgreementUnemploymentFactor, decimal SPI_MaxNormalHours, decimal SPI_GenIncome, decimal SPI_DeliveryCount, decimal SPI_HourSalary, decimal SPI_BaseSalary, decimal SPI_BalancedOverTime, decimal SPI_BalancedUnderTime, decimal SPI_OverTimeValue, decimal SPI_UnderTimeValue, decimal SPI_PensionFee, decimal SPI_UnemploymentFee, decimal SPI_BonusCompensation, decimal SPI_BonusCompHours, decimal SPI_BonusCompValue, decimal SPI_WorkTypesValue, decimal SPI_AddTimeValue, decimal SPI_CommissionValue, decimal SPI_ProgressiveTaxValue, decimal SPI_GrossSalary, decimal SPI_TaxAdjustment, decimal SPI_NetSalary);
        bool SaveSPP(int OFF_Id, int SPI_Id, decimal SPP_StartRange, decimal SPP_ProgressiveTaxFactor, decimal SPP_Value);
        /// <summary>
        /// Mixes NodaTime.LocalDate for the row date with DateTime for the start and end times.
        /// SAR_Order places the row within the SPI_Id.
        /// </summary>
        bool SaveSAR(int OFF_Id, int SPI_Id, int SAR_Order, NodaTime.LocalDate SAR_Date, string SAR_Comment, DateTime SAR_StartTime, DateTime SAR_EndTime, decimal SAR_Lunch, decimal SAR_Hours, decimal SAR_OverUnder, bool SAR_InvalidAbsence);
        bool SaveSPC(int OFF_Id, int SPI_Id, decimal SPC_StartRange, decimal SPC_CommissionFactor, decimal SPC_Value);
        bool SaveSWO(int OFF_Id, int SPI_Id, int SWO_WeekNo, decimal SWO_Hours);
        bool SaveSPA(int OFF_Id, int SPI_Id, string SPA_Name, decimal SPA_Hours, decimal SPA_Addition, decimal SPA_Value, bool SPA_UsePercent);
        bool SaveSPW(int OFF_Id, int SPI_Id, string SPW_Name, decimal SPW_Hours, decimal SPW_SalaryFactor, decimal SPW_Value);
        /// <summary>
        /// The work start and end are nullable NodaTime.LocalTime values. SPS_Generated is a flag
        /// for each weekday row.
        /// </summary>
        bool SaveSPS(int OFF_Id, int SPI_Id, int SPS_Weekday, NodaTime.LocalTime? SPS_StartWork, NodaTime.LocalTime? SPS_EndWork, decimal SPS_LunchHours, bool SPS_Generated);
    }
}
