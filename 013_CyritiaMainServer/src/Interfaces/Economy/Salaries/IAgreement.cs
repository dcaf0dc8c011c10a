/*
 * Declares the operations on SAA_Id records and their child rows. It saves the main record,
 * progressive tax ranges, worktype salaries and commission ranges, each returning an int. It also
 * handles ordering, activation, default selection and checked deletion. A second group searches
 * employees and connects or disconnects them from one SAA_Id. Reads return DataSets.
 */
using Cyritia.Main.Model.Registers.Employees;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Salaries
{
    public interface IAgreement
    {
        DataSet GetAllReports(int OFF_Id);
        DataSet GetAll(int OFF_Id, bool ShowInactive);
        DataSet GetAllSingle(int OFF_Id, int SAA_Id);
        bool SetDefault(int OFF_Id, int SAA_Id);
        bool SetActive(int OFF_Id, int SAA_Id, bool SAA_Active);
        /// <summary>
        /// Takes every column of the SAA_Id record separately, including two REP_Id references and
        /// the factors and flags, and returns an int.
        /// </summary>
        int Save(int OFF_Id, int SAA_Id, int SAA_REP_Id, int SAA_REP_Id_Specification, string SAA_Name, string SAA_Descr,
            string SAA_PrePayText, string SAA_PostPayText, string SAA_NoWorkText, decimal SAA_MonthHours,
            decimal SAA_OverTimeFactor, decimal SAA_UnderTimeFactor, decimal SAA_PensionFactor,
            decimal SAA_UnemploymentFactor, bool SAA_BalanceWeekly, bool SAA_HourSalaryAgreement,
            bool SAA_AdjustCommission);
        /// <summary>
        /// Each progressive tax row belongs to an SAA_Id through SAP_SAA_Id and pairs a start range
        /// with a factor.
        /// </summary>
        int SaveProgressiveTax(int OFF_Id, int SAP_Id, int SAP_SAA_Id,
            decimal SAP_StartRange, decimal SAP_ProgressiveTaxFactor);
        /// <summary>
        /// A worktype salary row joins an SAA_Id to a WOT_Id. It carries day counts, intervals and
        /// factors together with flags for each of them.
        /// </summary>
        int SaveWorktypeSalary(int OFF_Id, int SWS_Id, int SWS_SAA_Id, int SWS_WOT_Id, decimal SWS_SalaryFactor,
            int SWS_PrePayDays, int SWS_PayDays, decimal SWS_PrePayFactor, decimal SWS_PostPayFactor,
            int SWS_MinPrePayInterval, int SWS_MinPayDaysInterval, bool SWS_CalPreDays, bool SWS_CalPayDays,
            bool SWS_CalMinPre, bool SWS_CalMinPay, bool SWS_UseSessionTimes);
        /// <summary>
        /// A commission row pairs a start range with a commission value under SAC_SAA_Id. It is
        /// deleted through DeleteCommission by SAC_Id.
        /// </summary>
        int SaveCommission(int OFF_Id, int SAC_Id, int SAC_SAA_Id,
            decimal SAC_StartRange, decimal SAC_Commission);
        bool ChangeOrder(int OFF_Id, int SAA_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id);
        bool CheckDelete(int OFF_Id, int SAA_Id);
        bool DeleteCommission(int OFF_Id, int SAC_Id);
        bool DeleteProgressiveTax(int OFF_Id, int SAP_Id);
        bool Delete(int OFF_Id, int SAA_Id);
        DataSet GetAgreementStructure(int OFF_Id, int SAA_Id);
        DataSet GetSalaryDetailTimes(int OFF_Id, int SAD_Id);
        /// <summary>
        /// The search is scoped to one SAA_Id. It uses Employee.EmployeeSearchModes and can include
        /// inactive employees.
        /// </summary>
        DataSet SearchEmployees(int OFF_Id, int SAA_Id, string SearchText,
            Employee.EmployeeSearchModes SearchMode, bool ShowInactive);
        /// <summary>
        /// The Connected flag chooses whether EMP_Id is linked to or unlinked from SAA_Id.
        /// </summary>
        bool SaveEmployeesConnected(int OFF_Id, int SAA_Id, int EMP_Id, bool Connected);
        DataSet GetAgreementEmployees(int OFF_Id, int SAA_Id);
    }
}
