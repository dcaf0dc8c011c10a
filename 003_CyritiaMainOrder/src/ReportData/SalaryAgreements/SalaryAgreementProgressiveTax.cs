namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

    /// <summary>
    /// handels all variables and functions for the SalaryAgreementProgressiveTax
    /// </summary>
    public class SalaryAgreementProgressiveTax : SalaryAgreementObject, IComparable {
        /// <summary>
        /// Zero means the bracket has not yet been stored; SaveToDB replaces it with the returned
        /// id.
        /// </summary>
        public int SAP_Id;
        public decimal SAP_StartRange;
        public decimal SAP_ProgressiveTaxFactor;

        protected readonly IAgreement _salaryAgreementDataAccess;

        /// <summary>
        /// Saves a SalaryAgreementProgressiveTax to database
        /// </summary>
        /// <returns>sap_id</returns>
        [MethodAccess(ACL_AccessLevel.Insert)]
        public int SaveToDB() {
            SAP_Id = _salaryAgreementDataAccess.SaveProgressiveTax(OFF_Id, SAP_Id, SAA_Id, SAP_StartRange, SAP_ProgressiveTaxFactor);
            return SAP_Id;
        }

        /// <summary>
        /// deletes a SalaryAgreementProgressiveTax from database
        /// </summary>
        /// <returns>true if deleted</returns>
        [MethodAccess(ACL_AccessLevel.Delete)]
        public bool DeleteFromDB() {
            // A bracket that was never stored counts as deleted without a database call.
            if (SAP_Id == 0) {
                return true;
            }
            return _salaryAgreementDataAccess.DeleteProgressiveTax(OFF_Id, SAP_Id);
        }
        /// <summary>
        /// Orders brackets ascending by start range; objects of any other type sort after this one.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj is SalaryAgreementProgressiveTax) {
                if (((SalaryAgreementProgressiveTax)obj).SAP_StartRange > this.SAP_StartRange) {
                    return -1;
                }
                else if (((SalaryAgreementProgressiveTax)obj).SAP_StartRange < this.SAP_StartRange) {
                    return 1;
                }
                return 0;
            }
            return -1;
        }

        public SalaryAgreementProgressiveTax(IAgreement salaryAgreementDataAccess) {
            _salaryAgreementDataAccess = salaryAgreementDataAccess;
        }
    }
}
