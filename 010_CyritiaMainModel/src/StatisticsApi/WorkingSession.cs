/*
 * Holds one working session for the statistics API: the vehicle, employee and supplier it belongs
 * to, start and end times, lunch break, comment and cost. The DataRow constructor fills every
 * property through Util helpers.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;
using System.Data.Common;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class WorkingSession
    {
        public int WSE_Id { get; set; }
        public int VHC_Id { get; set; }
        public string VHC_Number { get; set; }
        public string VHC_Name { get; set; }
        public int EMP_Id { get; set; }
        public string EMP_CallNo { get; set; }
        public string EMP_FirstName { get; set; }
        public string EMP_LastName { get; set; }
        public int SUP_Id { get; set; }
        public string SUP_Name { get; set; }
        /// <summary>
        /// The four times are non-nullable DateTime properties. Whatever CheckForNullDate returns
        /// for an empty column is stored as an ordinary date, so the type alone cannot show whether
        /// a time was missing.
        /// </summary>
        public DateTime WSE_StartTime { get; set; }
        public DateTime WSE_EndTime { get; set; }
        public DateTime WSE_StartLunch { get; set; }
        public DateTime WSE_EndLunch { get; set; }
        public string WSE_Comment { get; set; }
        public decimal WSE_Cost { get; set; }

    /// <summary>
    /// Leaves strings null, ids and cost at 0, and the dates at DateTime.MinValue.
    /// </summary>
    public WorkingSession()
        {
        }

        /// <summary>
        /// Every column must exist in the row, or the DataRow indexer throws. No column is read
        /// with a direct cast.
        /// </summary>
        public WorkingSession(DataRow dr)
        {
            WSE_Id = Util.CheckForNullInteger(dr["WSE_Id"]);
            VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
            VHC_Number = Util.CheckForNullString(dr["VHC_Number"]);
            VHC_Name = Util.CheckForNullString(dr["VHC_Name"]);
            EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
            EMP_CallNo = Util.CheckForNullString(dr["EMP_CallNo"]);
            EMP_FirstName = Util.CheckForNullString(dr["EMP_FirstName"]);
            EMP_LastName = Util.CheckForNullString(dr["EMP_LastName"]);
            SUP_Id = Util.CheckForNullInteger(dr["SUP_Id"]);
            SUP_Name = Util.CheckForNullString(dr["SUP_Name"]);
            WSE_StartTime = Util.CheckForNullDate(dr["WSE_StartTime"]);
            WSE_EndTime = Util.CheckForNullDate(dr["WSE_EndTime"]);
            WSE_StartLunch = Util.CheckForNullDate(dr["WSE_StartLunch"]);
            WSE_EndLunch = Util.CheckForNullDate(dr["WSE_EndLunch"]);
            WSE_Comment = Util.CheckForNullString(dr["WSE_Comment"]);
            // CheckForNullDecimal fills a plain decimal, unlike the nullable decimals used in
            // Vehicle.
            WSE_Cost = Util.CheckForNullDecimal(dr["WSE_Cost"]);
        }
    }
}
