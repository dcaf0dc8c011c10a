namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using System;
using System.Data;
using Cyritia.Main.Utility;

    /// <summary>
    /// handels the loading of a SalaryAgreementCommission
    /// </summary>
    public class SalaryAgreementCommissionHelper {
        protected readonly ISalaryAgreementCommissionFactory _salaryAgreementCommissionFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// loads a SalaryAgreementCommission from database
        /// </summary>
        /// <returns>SalaryAgreementCommission object</returns>
        public SalaryAgreementCommission LoadFromDB(DataRow dr) {
            // The object comes from the factory so it carries the data-access service needed to
            // save or delete later.
            var SAC = _salaryAgreementCommissionFactory.Create();
            try {
                SAC.OFF_Id = (int)dr["OFF_Id"];
                SAC.SAA_Id = (int)dr["SAC_SAA_Id"];
                SAC.SAC_Id = (int)dr["SAC_Id"];
                SAC.SAC_StartRange = (decimal)dr["SAC_StartRange"];
                SAC.SAC_Commission = (decimal)dr["SAC_Commission"];
            } catch (Exception e) {
                _cyritiaLogger.LogError(e);
                // Returns null on any read or cast failure; callers add that null to their list as
                // is.
                return null;
            }
            return SAC;
        }

        public SalaryAgreementCommissionHelper(ISalaryAgreementCommissionFactory salaryAgreementCommissionFactory, ICyritiaLogger cyritiaLogger) {
            _salaryAgreementCommissionFactory = salaryAgreementCommissionFactory;
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
