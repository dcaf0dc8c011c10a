/*
 * Exposes salary operations, covering period handling, salary lookups and a family of saves, as
 * calls that each build a typed parameter object and pass it with a fixed route to the injected
 * ICallerBase. Reads return untyped DataSets, a decimal or ints, while deletes, checks and most
 * saves return bools, and nothing is validated or converted locally. No order between methods is
 * enforced: a check such as CheckDeleteSalary and the matching DeleteSalary are independent calls,
 * so a caller wanting the check must make it first. Dates arrive as DateTime, LocalDate or
 * LocalTime depending on the method and are forwarded in that type.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Model.Economy.Salaries;
using Cyritia.Main.Api.Model.Parameters.Economy.Salaries;

namespace Cyritia.Main.ServerProxy.Economy.Salaries
{
    public class Salary : ISalary
    {
        /// <summary>
        /// Set once in the constructor and shared by every method below.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public Salary(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The enum is written with its full namespace because inside this class the bare name
        /// Salary resolves to the proxy class itself, not to the model class brought in by the
        /// using directive. DateFrom and DateTo go out as given, with no check that DateFrom
        /// precedes DateTo and no handling of their DateTimeKind.
        /// </summary>
        public System.Data.DataSet SearchSalaries(int OFF_Id, Cyritia.Main.Model.Economy.Salaries.Salary.SearchModes SearchMode, string SearchKey, System.DateTime DateFrom, System.DateTime DateTo)
        {

            var parameter = new SalarySearchSalariesParameter
            {
                OFF_Id = OFF_Id,
                SearchMode = SearchMode,
                SearchKey = SearchKey,
                DateFrom = DateFrom,
                DateTo = DateTo
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/SearchSalaries/", parameter);
        }

        /// <summary>
        /// Sends only the OFF_Id and SPI_Id pair; CheckDeleteSalary takes the same pair, but this
        /// method does not call it.
        /// </summary>
        public bool DeleteSalary(int OFF_Id, int SPI_Id)
        {

            var parameter = new SalaryDeleteSalaryParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/DeleteSalary/", parameter);
        }

        /// <summary>
        /// Pairs with CheckDeletePeriod through identical arguments; the two are separate round
        /// trips.
        /// </summary>
        public bool DeleteSalaryPeriod(int OFF_Id, int SAP_Id)
        {

            var parameter = new SalaryDeleteSalaryPeriodParameter
            {
                OFF_Id = OFF_Id,
                SAP_Id = SAP_Id
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/DeleteSalaryPeriod/", parameter);
        }

        /// <summary>
        /// Returns an untyped DataSet for one SPI_Id; its tables and columns are not known at
        /// compile time here.
        /// </summary>
        public System.Data.DataSet GetSalaryInformation(int OFF_Id, int SPI_Id)
        {

            var parameter = new SalaryGetSalaryInformationParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetSalaryInformation/", parameter);
        }

        /// <summary>
        /// AllPeriods is forwarded as is; no period filtering happens in this method.
        /// </summary>
        public System.Data.DataSet GetSalaryPeriods(int OFF_Id, bool AllPeriods)
        {

            var parameter = new SalaryGetSalaryPeriodsParameter
            {
                OFF_Id = OFF_Id,
                AllPeriods = AllPeriods
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetSalaryPeriods/", parameter);
        }

        /// <summary>
        /// Returns the bool from RestCall unchanged; this method makes only the one check call and
        /// triggers no delete from this class.
        /// </summary>
        public bool CheckDeletePeriod(int OFF_Id, int SAP_Id)
        {

            var parameter = new SalaryCheckDeletePeriodParameter
            {
                OFF_Id = OFF_Id,
                SAP_Id = SAP_Id
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/CheckDeletePeriod/", parameter);
        }

        public bool CheckDeleteSalary(int OFF_Id, int SPI_Id)
        {

            var parameter = new SalaryCheckDeleteSalaryParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/CheckDeleteSalary/", parameter);
        }

        /// <summary>
        /// Takes only OFF_Id and SAP_Id, whereas OpenSalaryPeriod also sends a USR_Id.
        /// </summary>
        public bool CloseSalaryPeriod(int OFF_Id, int SAP_Id)
        {

            var parameter = new SalaryCloseSalaryPeriodParameter
            {
                OFF_Id = OFF_Id,
                SAP_Id = SAP_Id
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/CloseSalaryPeriod/", parameter);
        }

        /// <summary>
        /// USR_Id is the one argument that makes this call's parameter shape differ from
        /// CloseSalaryPeriod's.
        /// </summary>
        public bool OpenSalaryPeriod(int OFF_Id, int SAP_Id, int USR_Id)
        {

            var parameter = new SalaryOpenSalaryPeriodParameter
            {
                OFF_Id = OFF_Id,
                SAP_Id = SAP_Id,
                USR_Id = USR_Id
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/OpenSalaryPeriod/", parameter);
        }

        /// <summary>
        /// Sends just OFF_Id and SPI_Id; the bool result is passed back without inspection.
        /// </summary>
        public bool CreateSalaryCreditRows(int OFF_Id, int SPI_Id)
        {

            var parameter = new SalaryCreateSalaryCreditRowsParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/CreateSalaryCreditRows/", parameter);
        }

        /// <summary>
        /// Returns the int produced by RestCall; StartDate and EndDate are plain DateTime values
        /// sent without range checks, unlike the LocalDate that SaveSAR uses.
        /// </summary>
        public int CreateSalaryPeriod(int OFF_Id, System.DateTime StartDate, System.DateTime EndDate)
        {

            var parameter = new SalaryCreateSalaryPeriodParameter
            {
                OFF_Id = OFF_Id,
                StartDate = StartDate,
                EndDate = EndDate
            };

            return _callerBase.RestCall<int>("/EconomySalariesSalary/CreateSalaryPeriod/", parameter);
        }

        /// <summary>
        /// The only method here that sends OFF_Id alone.
        /// </summary>
        public System.Data.DataSet GetHolidayInformation(int OFF_Id)
        {

            var parameter = new SalaryGetHolidayInformationParameter
            {
                OFF_Id = OFF_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetHolidayInformation/", parameter);
        }

        /// <summary>
        /// GetEmployeeProgressiveTaxes, GetEmployeeSchedule and GetEmployeeData share the OFF_Id
        /// and EMP_Id pair and differ only in route and parameter type.
        /// </summary>
        public System.Data.DataSet GetEmployeeProgressiveTaxes(int OFF_Id, int EMP_Id)
        {

            var parameter = new SalaryGetEmployeeProgressiveTaxesParameter
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetEmployeeProgressiveTaxes/", parameter);
        }

        public System.Data.DataSet GetEmployeeSchedule(int OFF_Id, int EMP_Id)
        {

            var parameter = new SalaryGetEmployeeScheduleParameter
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetEmployeeSchedule/", parameter);
        }

        /// <summary>
        /// OFF_Id and EMP_OFF_Id are separate arguments copied to separate properties; nothing here
        /// ties them together, so passing the same value for both is up to the caller.
        /// </summary>
        public System.Data.DataSet GetWorkingSessions(int OFF_Id, int EMP_OFF_Id, int EMP_Id, int SAP_Id)
        {

            var parameter = new SalaryGetWorkingSessionsParameter
            {
                OFF_Id = OFF_Id,
                EMP_OFF_Id = EMP_OFF_Id,
                EMP_Id = EMP_Id,
                SAP_Id = SAP_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetWorkingSessions/", parameter);
        }

        /// <summary>
        /// GetPeriodData and GetEmployeesForPeriod both take OFF_Id and SAP_Id, the same pair as
        /// the period open, close and delete calls.
        /// </summary>
        public System.Data.DataSet GetPeriodData(int OFF_Id, int SAP_Id)
        {

            var parameter = new SalaryGetPeriodDataParameter
            {
                OFF_Id = OFF_Id,
                SAP_Id = SAP_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetPeriodData/", parameter);
        }

        /// <summary>
        /// The only read that returns a decimal instead of a DataSet; RestCall is asked for that
        /// type directly.
        /// </summary>
        public decimal GetGeneratedIncome(int OFF_Id, int SPI_Id)
        {

            var parameter = new SalaryGetGeneratedIncomeParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id
            };

            return _callerBase.RestCall<decimal>("/EconomySalariesSalary/GetGeneratedIncome/", parameter);
        }

        public System.Data.DataSet GetEmployeeData(int OFF_Id, int EMP_Id)
        {

            var parameter = new SalaryGetEmployeeDataParameter
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetEmployeeData/", parameter);
        }

        public System.Data.DataSet GetEmployeesForPeriod(int OFF_Id, int SAP_Id)
        {

            var parameter = new SalaryGetEmployeesForPeriodParameter
            {
                OFF_Id = OFF_Id,
                SAP_Id = SAP_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetEmployeesForPeriod/", parameter);
        }

        /// <summary>
        /// Keyed by SPI_Id like GetSalaryInformation, but sent to its own route and returned as a
        /// separate DataSet.
        /// </summary>
        public System.Data.DataSet GetReportForSalary(int OFF_Id, int SPI_Id)
        {

            var parameter = new SalaryGetReportForSalaryParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomySalariesSalary/GetReportForSalary/", parameter);
        }

        /// <summary>
        /// Copies 33 arguments one-to-one into SalarySaveSPIParameter: five ints, two strings and
        /// 26 decimals. Only SPI_Info and SPI_AgreementName can be null; every computed amount,
        /// including gross and net salary, must be supplied by the caller, as this method derives
        /// none of them. Because so many arguments are decimals, swapping two positional arguments
        /// still compiles, so named arguments keep them aligned. The int result comes straight from
        /// RestCall, and the Save methods below each take an SPI_Id as well.
        /// </summary>
        public int SaveSPI(int OFF_Id, int SPI_Id, int SPI_SAP_Id, int SPI_EMP_Id, int SPI_SAA_Id, string SPI_Info, string SPI_AgreementName, decimal SPI_AgreementMonthHours, decimal SPI_AgreementOverTimeFactor, decimal SPI_AgreementUnderTimeFactor, decimal SPI_AgreementPensionFactor, decimal SPI_AgreementUnemploymentFactor, decimal SPI_MaxNormalHours, decimal SPI_GenIncome, decimal SPI_DeliveryCount, decimal SPI_HourSalary, decimal SPI_BaseSalary, decimal SPI_BalancedOverTime, decimal SPI_BalancedUnderTime, decimal SPI_OverTimeValue, decimal SPI_UnderTimeValue, decimal SPI_PensionFee, decimal SPI_UnemploymentFee, decimal SPI_BonusCompensation, decimal SPI_BonusCompHours, decimal SPI_BonusCompValue, decimal SPI_WorkTypesValue, decimal SPI_AddTimeValue, decimal SPI_CommissionValue, decimal SPI_ProgressiveTaxValue, decimal SPI_GrossSalary, decimal SPI_TaxAdjustment, decimal SPI_NetSalary)
        {

            var parameter = new SalarySaveSPIParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id,
                SPI_SAP_Id = SPI_SAP_Id,
                SPI_EMP_Id = SPI_EMP_Id,
                SPI_SAA_Id = SPI_SAA_Id,
                SPI_Info = SPI_Info,
                SPI_AgreementName = SPI_AgreementName,
                SPI_AgreementMonthHours = SPI_AgreementMonthHours,
                SPI_AgreementOverTimeFactor = SPI_AgreementOverTimeFactor,
                SPI_AgreementUnderTimeFactor = SPI_AgreementUnderTimeFactor,
                SPI_AgreementPensionFactor = SPI_AgreementPensionFactor,
                SPI_AgreementUnemploymentFactor = SPI_AgreementUnemploymentFactor,
                SPI_MaxNormalHours = SPI_MaxNormalHours,
                SPI_GenIncome = SPI_GenIncome,
                SPI_DeliveryCount = SPI_DeliveryCount,
                SPI_HourSalary = SPI_HourSalary,
                SPI_BaseSalary = SPI_BaseSalary,
                SPI_BalancedOverTime = SPI_BalancedOverTime,
                SPI_BalancedUnderTime = SPI_BalancedUnderTime,
                SPI_OverTimeValue = SPI_OverTimeValue,
                SPI_UnderTimeValue = SPI_UnderTimeValue,
                SPI_PensionFee = SPI_PensionFee,
                SPI_UnemploymentFee = SPI_UnemploymentFee,
                SPI_BonusCompensation = SPI_BonusCompensation,
                SPI_BonusCompHours = SPI_BonusCompHours,
                SPI_BonusCompValue = SPI_BonusCompValue,
                SPI_WorkTypesValue = SPI_WorkTypesValue,
                SPI_AddTimeValue = SPI_AddTimeValue,
                SPI_CommissionValue = SPI_CommissionValue,
                SPI_ProgressiveTaxValue = SPI_ProgressiveTaxValue,
                SPI_GrossSalary = SPI_GrossSalary,
                SPI_TaxAdjustment = SPI_TaxAdjustment,
                SPI_NetSalary = SPI_NetSalary
            };

            return _callerBase.RestCall<int>("/EconomySalariesSalary/SaveSPI/", parameter);
        }

        /// <summary>
        /// Sends SPI_Id with a start range, a factor and a value, all decimals; SPP_Value goes out
        /// exactly as passed and is not derived from the other two.
        /// </summary>
        public bool SaveSPP(int OFF_Id, int SPI_Id, decimal SPP_StartRange, decimal SPP_ProgressiveTaxFactor, decimal SPP_Value)
        {

            var parameter = new SalarySaveSPPParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id,
                SPP_StartRange = SPP_StartRange,
                SPP_ProgressiveTaxFactor = SPP_ProgressiveTaxFactor,
                SPP_Value = SPP_Value
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/SaveSPP/", parameter);
        }

        /// <summary>
        /// Mixes a LocalDate for SAR_Date with DateTime values for the start and end times;
        /// SAR_Hours and SAR_OverUnder are sent as passed, not derived from those times or
        /// SAR_Lunch. SAR_Order is forwarded unchanged, so any ordering or uniqueness across calls
        /// is left to the caller.
        /// </summary>
        public bool SaveSAR(int OFF_Id, int SPI_Id, int SAR_Order, NodaTime.LocalDate SAR_Date, string SAR_Comment, System.DateTime SAR_StartTime, System.DateTime SAR_EndTime, decimal SAR_Lunch, decimal SAR_Hours, decimal SAR_OverUnder, bool SAR_InvalidAbsence)
        {

            var parameter = new SalarySaveSARParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id,
                SAR_Order = SAR_Order,
                SAR_Date = SAR_Date,
                SAR_Comment = SAR_Comment,
                SAR_StartTime = SAR_StartTime,
                SAR_EndTime = SAR_EndTime,
                SAR_Lunch = SAR_Lunch,
                SAR_Hours = SAR_Hours,
                SAR_OverUnder = SAR_OverUnder,
                SAR_InvalidAbsence = SAR_InvalidAbsence
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/SaveSAR/", parameter);
        }

        /// <summary>
        /// Same shape as SaveSPP with a commission factor in place of the tax factor; the three
        /// decimals go out unchanged.
        /// </summary>
        public bool SaveSPC(int OFF_Id, int SPI_Id, decimal SPC_StartRange, decimal SPC_CommissionFactor, decimal SPC_Value)
        {

            var parameter = new SalarySaveSPCParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id,
                SPC_StartRange = SPC_StartRange,
                SPC_CommissionFactor = SPC_CommissionFactor,
                SPC_Value = SPC_Value
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/SaveSPC/", parameter);
        }

        /// <summary>
        /// SWO_WeekNo is a plain int with no range check here.
        /// </summary>
        public bool SaveSWO(int OFF_Id, int SPI_Id, int SWO_WeekNo, decimal SWO_Hours)
        {

            var parameter = new SalarySaveSWOParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id,
                SWO_WeekNo = SWO_WeekNo,
                SWO_Hours = SWO_Hours
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/SaveSWO/", parameter);
        }

        /// <summary>
        /// SPA_UsePercent is only a flag in the parameter; SPA_Value is not recomputed from
        /// SPA_Hours, SPA_Addition or that flag in this method.
        /// </summary>
        public bool SaveSPA(int OFF_Id, int SPI_Id, string SPA_Name, decimal SPA_Hours, decimal SPA_Addition, decimal SPA_Value, bool SPA_UsePercent)
        {

            var parameter = new SalarySaveSPAParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id,
                SPA_Name = SPA_Name,
                SPA_Hours = SPA_Hours,
                SPA_Addition = SPA_Addition,
                SPA_Value = SPA_Value,
                SPA_UsePercent = SPA_UsePercent
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/SaveSPA/", parameter);
        }

        /// <summary>
        /// SPW_Value is sent as passed, not computed from SPW_Hours and SPW_SalaryFactor here.
        /// </summary>
        public bool SaveSPW(int OFF_Id, int SPI_Id, string SPW_Name, decimal SPW_Hours, decimal SPW_SalaryFactor, decimal SPW_Value)
        {

            var parameter = new SalarySaveSPWParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id,
                SPW_Name = SPW_Name,
                SPW_Hours = SPW_Hours,
                SPW_SalaryFactor = SPW_SalaryFactor,
                SPW_Value = SPW_Value
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/SaveSPW/", parameter);
        }

        /// <summary>
        /// SPS_StartWork and SPS_EndWork are nullable LocalTime values and go out as null when
        /// unset; SPS_Weekday is a plain int with no range check, and nothing checks that the end
        /// follows the start.
        /// </summary>
        public bool SaveSPS(int OFF_Id, int SPI_Id, int SPS_Weekday, NodaTime.LocalTime? SPS_StartWork, NodaTime.LocalTime? SPS_EndWork, decimal SPS_LunchHours, bool SPS_Generated)
        {

            var parameter = new SalarySaveSPSParameter
            {
                OFF_Id = OFF_Id,
                SPI_Id = SPI_Id,
                SPS_Weekday = SPS_Weekday,
                SPS_StartWork = SPS_StartWork,
                SPS_EndWork = SPS_EndWork,
                SPS_LunchHours = SPS_LunchHours,
                SPS_Generated = SPS_Generated
            };

            return _callerBase.RestCall<bool>("/EconomySalariesSalary/SaveSPS/", parameter);
        }
    }
}
