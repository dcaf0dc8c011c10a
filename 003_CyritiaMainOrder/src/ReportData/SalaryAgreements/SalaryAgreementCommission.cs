using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using System;

using Cyritia.Main.Utility;
namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    /// <summary>
    /// handels all variables and functions for the salaryagreementcommission
    /// </summary>
    public class SalaryAgreementCommission : SalaryAgreementObject, IComparable {
        /// <summary>
        /// Zero means the commission has not yet been stored; SaveToDB replaces it with the id the
        /// data access returns.
        /// </summary>
        public int SAC_Id;
        /// <summary>
        /// Lower bound of the range this commission applies from; it is also the sort key.
        /// </summary>
        public decimal SAC_StartRange;
        public decimal SAC_Commission;

        protected readonly IAgreement _salaryAgreementDataAccess;

        /// <summary>
        /// saves a SalaryAgreementCommission to database
        /// </summary>
        /// <returns>sac_id</returns>
        [MethodAccess(ACL_AccessLevel.Insert)]
        public int SaveToDB() {
            SAC_Id = _salaryAgreementDataAccess.SaveCommission(OFF_Id, SAC_Id, SAA_Id, SAC_StartRange, SAC_Commission);
            return SAC_Id;
        }

        /// <summary>
        /// deletes the SalaryAgreementCommission from database
        /// </summary>
        /// <returns>true if deleted</returns>
        [MethodAccess(ACL_AccessLevel.Delete)]
        public bool DeleteFromDB() {
            // A row that was never stored has nothing to delete, so this counts as success without
            // calling the database.
            if (SAC_Id == 0) {
                return true;
            }
            return _salaryAgreementDataAccess.DeleteCommission(OFF_Id, SAC_Id);
        }

        /// <summary>
        /// sorts by startrange
        /// </summary>
        public int CompareTo(object obj) {
            // Orders ascending by start range, e.g. 0, 10000, 25000. Any object of another type
            // sorts after this one.
            if (obj is SalaryAgreementCommission) {
                if (((SalaryAgreementCommission)obj).SAC_StartRange > this.SAC_StartRange) {
                    return -1;
                }
                else if (((SalaryAgreementCommission)obj).SAC_StartRange < this.SAC_StartRange) {
                    return 1;
                }
                return 0;
            }
            return -1;
        }

        public SalaryAgreementCommission(IAgreement salaryAgreementDataAccess) {
            _salaryAgreementDataAccess = salaryAgreementDataAccess;
        }
    }
}
