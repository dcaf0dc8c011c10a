namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using System;
using System.Data;
using Cyritia.Main.Utility;

    /// <summary>
    /// handels the loading of a salarydetail
    /// </summary>
    public class SalaryDetailHelper {
        protected readonly ISalaryDetailFactory _salaryDetailFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// loads a salarydetail from database
        /// </summary>
        /// <returns>a SalaryDetail object</returns>
        public SalaryDetail LoadFromDB(DataRow dr) {
            // The factory-created detail carries what LoadDetailTimes needs to query its time
            // rules.
            var SD = _salaryDetailFactory.Create();
            try {
                SD.OFF_Id = (int)dr["OFF_Id"];
                SD.SAA_Id = (int)dr["SAD_SAA_Id"];
                SD.SAD_Id = (int)dr["SAD_Id"];
                SD.SAD_Name = (string)dr["SAD_Name"];
                SD.SAD_Descr = (string)dr["SAD_Descr"];
                SD.SAD_Addition = (decimal)dr["SAD_Addition"];
                SD.SAD_PercentAddition = (bool)dr["SAD_PercentAddition"];
                // A detail whose time rules fail to load is rejected as a whole, returning null.
                if (!SD.LoadDetailTimes()) {
                    return null;
                }
            } catch (Exception e) {
                _cyritiaLogger.LogError(e);
                return null;
            }
            return SD;
        }

        public SalaryDetailHelper(ISalaryDetailFactory salaryDetailFactory, ICyritiaLogger cyritiaLogger) {
            _salaryDetailFactory = salaryDetailFactory;
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
