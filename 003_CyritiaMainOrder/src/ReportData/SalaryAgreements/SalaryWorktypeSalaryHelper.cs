namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using System;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

    /// <summary>
    /// handles the loading of a SalaryWorktypeSalary
    /// </summary>
    public class SalaryWorktypeSalaryHelper {
        protected readonly ISalaryWorktypeSalaryFactory _salaryWorktypeSalaryFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// loads a SalaryWorktypeSalary from database
        /// </summary>
        /// <returns>SalaryWorktypeSalary object</returns>
        public SalaryWorktypeSalary LoadFromDB(DataRow dr) {
            var SWS = _salaryWorktypeSalaryFactory.Create();
            try {
                // The ids are read through CheckForNullInteger and become zero when null,
                // presumably for work types without stored settings yet; a zero SWS_Id saves as a
                // new row.
                SWS.OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
                SWS.SWS_Id = Util.CheckForNullInteger(dr["SWS_Id"]);
                SWS.SAA_Id = Util.CheckForNullInteger(dr["SWS_SAA_Id"]);
                // The remaining columns are cast directly, so DBNull in any of them makes the
                // whole row load as null.
                SWS.SWS_WOT_Id = (int)dr["SWS_WOT_Id"];
                SWS.WOT_Name = (string)dr["WOT_Name"];
                SWS.SWS_SalaryFactor = (decimal)dr["SWS_SalaryFactor"];
                SWS.SWS_PrePayDays = (int)dr["SWS_PrePayDays"];
                SWS.SWS_PayDays = (int)dr["SWS_PayDays"];
                SWS.SWS_PrePayFactor = (decimal)dr["SWS_PrePayFactor"];
                SWS.SWS_PostPayFactor = (decimal)dr["SWS_PostPayFactor"];
                SWS.SWS_MinPrePayInterval = (int)dr["SWS_MinPrePayInterval"];
                SWS.SWS_MinPayDaysInterval = (int)dr["SWS_MinPayDaysInterval"];
                SWS.SWS_CalPreDays = (bool)dr["SWS_CalPreDays"];
                SWS.SWS_CalPayDays = (bool)dr["SWS_CalPayDays"];
                SWS.SWS_CalMinPre = (bool)dr["SWS_CalMinPre"];
                SWS.SWS_CalMinPay = (bool)dr["SWS_CalMinPay"];
                SWS.SWS_UseSessionTimes = (bool)dr["SWS_UseSessionTimes"];
            } catch (Exception e) {
                _cyritiaLogger.LogError(e);
                return null;
            }
            return SWS;
        }

        public SalaryWorktypeSalaryHelper(ISalaryWorktypeSalaryFactory salaryWorktypeSalaryFactory, ICyritiaLogger cyritiaLogger) {
            _salaryWorktypeSalaryFactory = salaryWorktypeSalaryFactory;
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
