/*
 * Declares salary agreement operations keyed by SAA_Id: listing, single reads, default and active
 * flags, saving the agreement and its progressive tax, work type salary and commission rows,
 * reordering, deletion and connecting employees. The child saves take SAP_SAA_Id, SWS_SAA_Id or
 * SAC_SAA_Id, so an SAA_Id value must be at hand before those rows are saved.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Salaries
{
    using System.Data;

    using Cyritia.Main.Model.Registers.Employees;

    public interface IAgreement
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        DataSet GetAllReports(int OFF_Id);

        DataSet GetAll(int OFF_Id, bool ShowInactive);

        DataSet GetAllSingle(int OFF_Id, int SAA_Id);

        bool SetDefault(int OFF_Id, int SAA_Id);

        bool SetActive(int OFF_Id, int SAA_Id, bool SAA_Active);

        /// <summary>
        /// Takes two separate REP_Id values and returns an int; the hour and factor values are
        /// plain decimals whose range the signature does not limit.
        /// </summary>
        int Save(int OFF_Id, int SAA_Id, int SAA_REP_Id, int SAA_REP_Id_Specification, string SAA_Name, string SAA_Descr, string SAA_PrePayText, string SAA_PostPayText, string SAA_NoWorkText, decimal SAA_MonthHours, decimal SAA_OverTimeFactor, decimal SAA_UnderTimeFactor, decimal SAA_PensionFactor, decimal SAA_UnemploymentFactor, bool SAA_BalanceWeekly, bool SAA_HourSalaryAgreement, bool SAA_AdjustCommission);

        int SaveProgressiveTax(int OFF_Id, int SAP_Id, int SAP_SAA_Id, decimal SAP_StartRange, decimal SAP_ProgressiveTaxFactor);

        int SaveWorktypeSalary(int OFF_Id, int SWS_Id, int SWS_SAA_Id, int SWS_WOT_Id, decimal SWS_SalaryFactor, int SWS_PrePayDays, int SWS_PayDays, decimal SWS_PrePayFactor, decimal SWS_PostPayFactor, int SWS_MinPrePayInterval, int SWS_MinPayDaysInterval, bool SWS_CalPreDays, bool SWS_CalPayDays, bool SWS_CalMinPre, bool SWS_CalMinPay, bool SWS_UseSessionTimes);

        int SaveCommission(int OFF_Id, int SAC_Id, int SAC_SAA_Id, decimal SAC_StartRange, decimal SAC_Commission);

        bool ChangeOrder(int OFF_Id, int SAA_Id, bool Up);

        /// <summary>
        /// Unlike ChangeOrder, takes no item id or direction, only OFF_Id.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id);

        bool CheckDelete(int OFF_Id, int SAA_Id);

        /// <summary>
        /// Commission and progressive tax rows are deleted by their own SAC_Id or SAP_Id, without
        /// an SAA_Id.
        /// </summary>
        bool DeleteCommission(int OFF_Id, int SAC_Id);

        bool DeleteProgressiveTax(int OFF_Id, int SAP_Id);

        bool Delete(int OFF_Id, int SAA_Id);

        DataSet GetAgreementStructure(int OFF_Id, int SAA_Id);

        DataSet GetSalaryDetailTimes(int OFF_Id, int SAD_Id);

        /// <summary>
        /// SearchMode is an Employee.EmployeeSearchModes value from the employee model.
        /// </summary>
        DataSet SearchEmployees(int OFF_Id, int SAA_Id, string SearchText, Employee.EmployeeSearchModes SearchMode, bool ShowInactive);

        /// <summary>
        /// One call with a Connected flag covers both states for an EMP_Id and SAA_Id pair.
        /// </summary>
        bool SaveEmployeesConnected(int OFF_Id, int SAA_Id, int EMP_Id, bool Connected);

        DataSet GetAgreementEmployees(int OFF_Id, int SAA_Id);
    }
}
