/*
 * Ties one shipment and delivery to an assignment list under a grouping key, and loads all four
 * columns by direct cast. A DBNull in any of them throws InvalidCastException.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class AssignmentListShipment : ModelBase
    {
        #region Variables

        public int SHI_Id { get; set; }
        public int DEL_Id { get; set; }
        public string ALS_GroupKey { get; set; }
        #endregion

        public void Load(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.SHI_Id = (Int32)dr["SHI_Id"];
            this.DEL_Id = (Int32)dr["DEL_Id"];
            this.ALS_GroupKey = (string)dr["ALS_GroupKey"];

        }
        public AssignmentListShipment()
        {
        }
    }
}
