namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using System;
using System.Data;
using Cyritia.Main.Utility;

    /// <summary>
    /// handels the loading of a SalaryAgreementProgressiveTax
    /// </summary>
    public class SalaryAgreementProgressiveTaxHelper {
        protected readonly ISalaryAgreementProgressiveTaxFactory _salaryAgreementProgressiveTaxFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// loads a SalaryAgreementProgressiveTax from database
        /// </summary>
        /// <param name="dr">datarow with the data</param>
        /// <returns>SalaryAgreementProgressiveTax object</returns>
        public SalaryAgreementProgressiveTax LoadFromDB(DataRow dr) {
            // The factory-created object carries the data-access service used later for saving and
            // deleting.
            var SAP = _salaryAgreementProgressiveTaxFactory.Create();
            try {
                SAP.OFF_Id = (int)dr["OFF_Id"];
                SAP.SAA_Id = (int)dr["SAP_SAA_Id"];
                SAP.SAP_Id = (int)dr["SAP_Id"];
                SAP.SAP_StartRange = (decimal)dr["SAP_StartRange"];
                SAP.SAP_ProgressiveTaxFactor = (decimal)dr["SAP_ProgressiveTaxFactor"];
            } catch (Exception e) {
                _cyritiaLogger.LogError(e);
                // Any missing column or DBNull in these casts yields null after logging.
                return null;
            }
            return SAP;
        }

        public SalaryAgreementProgressiveTaxHelper(ISalaryAgreementProgressiveTaxFactory salaryAgreementProgressiveTaxFactory, ICyritiaLogger cyritiaLogger) {
            _salaryAgreementProgressiveTaxFactory = salaryAgreementProgressiveTaxFactory;
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
