namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
    using System;

    /// <summary>
    /// handels all variables and functions for the SalaryDetailTime
    /// </summary>
    public class SalaryDetailTime : SalaryAgreementObject
    {
        /// <summary>
        /// A time rule for a salary addition, optionally bound to a holiday.
        /// </summary>
        public int SDT_Id;
        public int SDT_SAD_Id;
        public int SDT_HOL_Id;
        public DateTime SDT_StartDate;
        public DateTime SDT_EndDate;
        public int SDT_RepeatWeekday;
        public bool SDT_RepeatTime;
        public bool SDT_AllHolidays;

        public string HOL_Name;

        public SalaryDetailTime()
        {
        }
    }
}
