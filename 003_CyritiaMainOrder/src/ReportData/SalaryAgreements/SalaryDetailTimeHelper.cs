namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
using System;
using System.Data;
using Cyritia.Main.Utility;

    /// <summary>
    /// handels the loadning of a SalaryDetailTime
    /// </summary>
    public class SalaryDetailTimeHelper {
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// loads a SalaryDetailTime from datarow
        /// </summary>
        /// <param name="dr">the datarow</param>
        /// <returns>SalaryDetailTime object</returns>
        public SalaryDetailTime LoadFromDB(DataRow dr) {
            SalaryDetailTime sdt = new SalaryDetailTime();
            try {
                sdt.OFF_Id = (int)dr["OFF_Id"];
                sdt.SDT_Id = (int)dr["SDT_Id"];
                sdt.SDT_SAD_Id = (int)dr["SDT_SAD_Id"];
                // Zero when the time rule has no holiday attached.
                sdt.SDT_HOL_Id = Util.CheckForNullInteger(dr["SDT_HOL_Id"]);
                sdt.SDT_StartDate = (DateTime)dr["SDT_StartDate"];
                sdt.SDT_EndDate = (DateTime)dr["SDT_EndDate"];
                sdt.SDT_RepeatWeekday = (int)dr["SDT_RepeatWeekday"];
                sdt.SDT_RepeatTime = (bool)dr["SDT_RepeatTime"];
                sdt.SDT_AllHolidays = (bool)dr["SDT_AllHolidays"];
                // HOL_Name is read through a null check because it may be null when no holiday is
                // attached.
                sdt.HOL_Name = Util.CheckForNullString(dr["HOL_Name"]);
            } catch (Exception e) {
                _cyritiaLogger.LogError(e);
                return null;
            }
            return sdt;
        }

        public SalaryDetailTimeHelper(ICyritiaLogger cyritiaLogger) {
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
