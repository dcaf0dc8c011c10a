/*
 * Declares salary operations: searching and reading salaries, creating, opening, closing and
 * deleting salary periods, reading schedule, session, holiday, tax and period data, and saving a
 * salary through SaveSPI plus child saves. Each child save (SaveSPP, SaveSAR, SaveSPC, SaveSWO,
 * SaveSPA, SaveSPW, SaveSPS) takes an SPI_Id and returns bool, so an SPI_Id must be known before
 * its rows are written.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Salaries
{
    using System;
    using System.Data;

    using NodaTime;

    using Cyritia.Main.Model.Economy.Salaries;

    public interface ISalary
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Takes a Salary.SearchModes value from the salary model, a text key and a DateTime range.
        /// </summary>
        DataSet SearchSalaries(int OFF_Id, Salary.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo);

        bool DeleteSalary(int OFF_Id, int SPI_Id);

        bool DeleteSalaryPeriod(int OFF_Id, int SAP_Id);

        DataSet GetSalaryInformation(int OFF_Id, int SPI_Id);

        DataSet GetSalaryPeriods(int OFF_Id, bool AllPeriods);

        /// <summary>
        /// Pairs with DeleteSalaryPeriod by the same SAP_Id, as CheckDeleteSalary pairs with
        /// DeleteSalary by SPI_Id.
        /// </summary>
        bool CheckDeletePeriod(int OFF_Id, int SAP_Id);

        bool CheckDeleteSalary(int OFF_Id, int SPI_Id);

        bool CloseSalaryPeriod(int OFF_Id, int SAP_Id);

        /// <summary>
        /// Takes a USR_Id, which CloseSalaryPeriod does not.
        /// </summary>
        bool OpenSalaryPeriod(int OFF_Id, int SAP_Id, int USR_Id);

        bool CreateSalaryCreditRows(int OFF_Id, int SPI_Id);

        int CreateSalaryPeriod(int OFF_Id, DateTime StartDate, DateTime EndDate);

        DataSet GetHolidayInformation(int OFF_Id);

        DataSet GetEmployeeProgressiveTaxes(int OFF_Id, int EMP_Id);

        DataSet GetEmployeeSchedule(int OFF_Id, int EMP_Id);

        /// <summary>
        /// EMP_OFF_Id is passed separately from OFF_Id, so the two values need not match.
        /// </summary>
        DataSet GetWorkingSessions(int OFF_Id, int EMP_OFF_Id, int EMP_Id, int SAP_Id);

        DataSet GetPeriodData(int OFF_Id, int SAP_Id);

        decimal GetGeneratedIncome(int OFF_Id, int SPI_Id);

        DataSet GetEmployeeData(int OFF_Id, int EMP_Id);

        DataSet GetEmployeesForPeriod(int OFF_Id, int SAP_Id);

        DataSet GetReportForSalary(int OFF_Id, int SPI_Id);

        /// <summary>
        /// Takes the agreement name and factors as their own SPI_Agreement values beside
        /// SPI_SAA_Id, with every amount as a decimal; it returns an int, while the child saves
        /// return bool.
        /// </summary>
        int SaveSPI(int OFF_Id, int SPI_Id, int SPI_SAP_Id, int SPI_EMP_Id, int SPI_SAA_Id, string SPI_Info, string SPI_AgreementName, decimal SPI_AgreementMonthHours, decimal SPI_AgreementOverTimeFactor, decimal SPI_AgreementUnderTimeFactor, decimal SPI_AgreementPensionFactor, decimal SPI_AgreementUnemploymentFactor, decimal SPI_MaxNormalHours, decimal SPI_GenIncome, decimal SPI_DeliveryCount, decimal SPI_HourSalary, decimal SPI_BaseSalary, decimal SPI_BalancedOverTime, decimal SPI_BalancedUnderTime, decimal SPI_OverTimeValue, decimal SPI_UnderTimeValue, decimal SPI_PensionFee, decimal SPI_UnemploymentFee, decimal SPI_BonusCompensation, decimal SPI_BonusCompHours, decimal SPI_BonusCompValue, decimal SPI_WorkTypesValue, decimal SPI_AddTimeValue, decimal SPI_CommissionValue, decimal SPI_ProgressiveTaxValue, decimal SPI_GrossSalary, decimal SPI_TaxAdjustment, decimal SPI_NetSalary);

        bool SaveSPP(int OFF_Id, int SPI_Id, decimal SPP_StartRange, decimal SPP_ProgressiveTaxFactor, decimal SPP_Value);

        /// <summary>
        /// SAR_Date is a NodaTime LocalDate while the start and end times are DateTime, so callers
        /// supply the date and the times in different types.
        /// </summary>
        bool SaveSAR(int OFF_Id, int SPI_Id, int SAR_Order, LocalDate SAR_Date, string SAR_Comment, DateTime SAR_StartTime, DateTime SAR_EndTime, decimal SAR_Lunch, decimal SAR_Hours, decimal SAR_OverUnder, bool SAR_InvalidAbsence);

        bool SaveSPC(int OFF_Id, int SPI_Id, decimal SPC_StartRange, decimal SPC_CommissionFactor, decimal SPC_Value);

        bool SaveSWO(int OFF_Id, int SPI_Id, int SWO_WeekNo, decimal SWO_Hours);

        bool SaveSPA(int OFF_Id, int SPI_Id, string SPA_Name, decimal SPA_Hours, decimal SPA_Addition, decimal SPA_Value, bool SPA_UsePercent);

        bool SaveSPW(int OFF_Id, int SPI_Id, string SPW_Name, decimal SPW_Hours, decimal SPW_SalaryFactor, decimal SPW_Value);

        /// <summary>
        /// The start and end are nullable LocalTime values, so a weekday row can be saved without
        /// work times.
        /// </summary>
        bool SaveSPS(int OFF_Id, int SPI_Id, int SPS_Weekday, LocalTime? SPS_StartWork, LocalTime? SPS_EndWork, decimal SPS_LunchHours, bool SPS_Generated);
    }
}
