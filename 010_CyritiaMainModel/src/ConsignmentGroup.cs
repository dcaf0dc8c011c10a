/*
 * Holds two ModelBase records, a consignment group and its per-service-type time windows, each
 * filled from a DataRow. ConsignmentGroup.Load first calls LoadAsSearchResult for OFF_Id, CGR_Id
 * and CGR_Name, then reads the remaining columns. Neither load fills ConsignmentGroupServiceTypes,
 * which the constructor starts as an empty list.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model
{
    public class ConsignmentGroup : ModelBase
    {
        #region PROPERTIES

        public int CGR_Id { get; set; }
        public int CGR_PST_Id { get; set; }
        public int CGR_PCA_Id { get; set; }
        public string CGR_Name { get; set; }
        public int CGR_TimespanMinutes { get; set; }
        public bool CGR_CreditFinalShipmentWithCompletePodOnly { get; set; }

        public List<ConsignmentGroupServiceType> ConsignmentGroupServiceTypes { get; set; }

        #endregion

        public ConsignmentGroup()
            : base()
        {
            this.CGR_Name = string.Empty;
            this.ConsignmentGroupServiceTypes = new List<ConsignmentGroupServiceType>();
        }

        /// <summary>
        /// Needs only OFF_Id, CGR_Id and CGR_Name. The string cast throws on a DBNull name, so the
        /// constructor's empty name survives only if this is never called.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.CGR_Id = (int)dr["CGR_Id"];
            this.CGR_Name = (string)dr["CGR_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            this.CGR_PST_Id = Util.CheckForNullInteger(dr["CGR_PST_Id"]);
            this.CGR_PCA_Id = Util.CheckForNullInteger(dr["CGR_PCA_Id"]);
            // The two ids above go through Util.CheckForNullInteger into plain int. The timespan
            // and the POD flag are unboxed directly and throw on DBNull.
            this.CGR_TimespanMinutes = (int)dr["CGR_TimespanMinutes"];
            this.CGR_CreditFinalShipmentWithCompletePodOnly = (bool)dr["CGR_CreditFinalShipmentWithCompletePodOnly"];
        }
    }

    public class ConsignmentGroupServiceType : ModelBase
    {
        #region PROPERTIES

        public int CGS_Id { get; set; }
        public int CGS_CGR_Id { get; set; }
        public int CGS_PST_Id { get; set; }
        public int CGS_Order { get; set; }
        public LocalTime CGS_StartTime { get; set; }
        public LocalTime CGS_EndTime { get; set; }

        #endregion

        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.CGS_Id = (int)dr["CGS_Id"];
            this.CGS_CGR_Id = (int)dr["CGS_CGR_Id"];
            this.CGS_PST_Id = (int)dr["CGS_PST_Id"];
            this.CGS_Order = (int)dr["CGS_Order"];
            this.CGS_StartTime = Util.CheckForNullLocalTime(dr["CGS_StartTime"]);
            this.CGS_EndTime = Util.CheckForNullLocalTime(dr["CGS_EndTime"]);
        }

        public ConsignmentGroupServiceType()
            : base()
        {
            // new LocalTime() is midnight, the value both times keep until Load replaces them.
            this.CGS_StartTime = new LocalTime();
            this.CGS_EndTime = new LocalTime();
        }
    }
}
