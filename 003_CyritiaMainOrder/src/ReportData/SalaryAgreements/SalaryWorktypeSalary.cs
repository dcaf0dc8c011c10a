namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

    /// <summary>
    /// handels all variables and functions for a SalaryWorktypeSalary
    /// </summary>
    public class SalaryWorktypeSalary : SalaryAgreementObject {
        protected readonly IAgreement _salaryAgreementDataSource;

        /// <summary>
        /// Pay settings for one work type within an agreement.
        /// </summary>
        public int SWS_Id;
        public int SWS_WOT_Id;
        public string WOT_Name;
        public decimal SWS_SalaryFactor;
        public int SWS_PrePayDays;
        public int SWS_PayDays;
        public decimal SWS_PrePayFactor;
        public decimal SWS_PostPayFactor;
        public int SWS_MinPrePayInterval;
        public int SWS_MinPayDaysInterval;
        public bool SWS_CalPreDays;
        public bool SWS_CalPayDays;
        public bool SWS_CalMinPre;
        public bool SWS_CalMinPay;
        public bool SWS_UseSessionTimes;

        /// <summary>
        /// Fields prefixed calc_ hold running calculation state; they are not saved and are reset
        /// by Clean.
        /// </summary>
        public decimal calc_RemainingPrePayDays;
        public decimal calc_RemainingPayDays;
        public decimal calc_DaysSinceLastPeriod_Pay;
        public decimal calc_DaysSinceLastPeriod_Pre;
        public decimal calc_TimeToday;
        public bool calc_TodayIsPre;
        public bool calc_TodayIsPost;

        public decimal calc_TotalPre;
        public decimal calc_TotalPost;
        public decimal calc_TimeSum;

        public SalaryWorktypeSalary(IAgreement salaryAgreementDataSource) {
            _salaryAgreementDataSource = salaryAgreementDataSource;
        }

        /// <summary>
        /// clears the calculation variables
        /// </summary>
        public void Clean() {
            calc_RemainingPrePayDays = 0;
            calc_RemainingPayDays = 0;
            calc_DaysSinceLastPeriod_Pay = 0;
            calc_DaysSinceLastPeriod_Pre = 0;
            calc_TimeToday = 0;
            calc_TodayIsPre = false;
            calc_TodayIsPost = false;
            calc_TotalPre = 0;
            calc_TotalPost = 0;
            calc_TimeSum = 0;
        }

        /// <summary>
        /// saves a SalaryWorktypeSalary to database
        /// </summary>
        /// <returns>sws_id</returns>
        [MethodAccess(ACL_AccessLevel.Insert)]
        public int SaveToDB() {
            // Replaces SWS_Id with the id returned by the data access, so a new row gets its
            // stored id.
            SWS_Id = _salaryAgreementDataSource.SaveWorktypeSalary(
                OFF_Id, SWS_Id, SAA_Id, SWS_WOT_Id, SWS_SalaryFactor, SWS_PrePayDays, SWS_PayDays, SWS_PrePayFactor,
                SWS_PostPayFactor, SWS_MinPrePayInterval, SWS_MinPayDaysInterval, SWS_CalPreDays, SWS_CalPayDays,
                SWS_CalMinPre, SWS_CalMinPay, SWS_UseSessionTimes
            );
            return SWS_Id;
        }
    }
}
