namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using System;
using System.Collections;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

    /// <summary>
    /// handels all variables and functions for the SalaryDetail
    /// </summary>
    public class SalaryDetail : SalaryAgreementObject, IComparable<SalaryDetail> {
        public int SAD_Id;

        public string SAD_Name;
        public string SAD_Descr;

        public decimal SAD_Addition;
        public bool SAD_PercentAddition;

        /// <summary>
        /// Set only by SetComparisonFactor and used as the primary sort key in CompareTo.
        /// </summary>
        private decimal calc_ComparisonFactor;
        public decimal calc_HoursSoFar;

        public ArrayList SDTs = new ArrayList();

        protected readonly ISalaryDetailTimeHelperFactory _salaryDetailTimeHelperFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IAgreement _salaryAgreementDataAccess;

        /// <summary>
        /// sets a detail factor for later comparison
        /// </summary>
        /// <param name="hourSalary">the hour salary</param>
        public void SetComparisonFactor(decimal hourSalary) {
            // For a percent addition the factor is scaled by the hour salary, e.g. 0.5 with 200
            // per hour gives 100. With an hour salary of zero the raw addition is used instead of
            // zero.
            if (SAD_PercentAddition) {
                if (hourSalary == 0) {
                    calc_ComparisonFactor = SAD_Addition;
                }
                else {
                    calc_ComparisonFactor = SAD_Addition * hourSalary;
                }
            }
            else {
                calc_ComparisonFactor = SAD_Addition;
            }
            // Starting a new comparison also restarts the running hour count.
            calc_HoursSoFar = 0.0M;
        }

        /// <summary>
        /// loads the atteched details from database
        /// </summary>
        /// <returns>true if loaded ok, else false</returns>
        public bool LoadDetailTimes() {
            // The query runs outside the try, so a failure there propagates to the caller instead
            // of returning false.
            DataSet ds = _salaryAgreementDataAccess.GetSalaryDetailTimes(OFF_Id, SAD_Id);
            try {
                var sdth = _salaryDetailTimeHelperFactory.Create();
                // SDTs is not cleared first, so a second call appends the same time rules again.
                foreach (DataRow dr in ds.Tables[0].Rows) {
                    SDTs.Add(sdth.LoadFromDB(dr));
                }
            } catch (Exception e) {
                _cyritiaLogger.LogError(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// compares this SalaryDetail to a other one
        /// </summary>
        /// <param name="other">to object</param>
        /// <returns>-1 0 or 1</returns>
        public int CompareTo(SalaryDetail other) {
            // Equal factors fall back to SAD_Id so sorting gives a stable, total order.
            int ret = calc_ComparisonFactor.CompareTo(other.calc_ComparisonFactor);
            if (ret == 0) {
                return SAD_Id.CompareTo(other.SAD_Id);
            } else {
                return ret;
            }
        }

        public SalaryDetail(ISalaryDetailTimeHelperFactory salaryDetailTimeHelperFactory, IAgreement salaryAgreementDataAccess, ICyritiaLogger cyritiaLogger) {
            _salaryDetailTimeHelperFactory = salaryDetailTimeHelperFactory;
            _salaryAgreementDataAccess = salaryAgreementDataAccess;
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
