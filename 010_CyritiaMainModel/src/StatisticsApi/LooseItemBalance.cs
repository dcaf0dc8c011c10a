/*
 * Holds a starting and an ending quantity for one named item, read from a DataRow through the Util
 * null-check helpers. The parameterless constructor leaves both counts at 0 and LIT_Name null.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class LooseItemBalance
    {
        public int DLB_Id { get; set; }
        public int DLB_DEL_Id { get; set; }
        public string LIT_Name { get; set; }
        public int DLB_StartingQuantity { get; set; }
        /// <summary>
        /// No change in quantity is stored. A caller derives it as ending minus starting; for
        /// example, a start of 5 and an end of 12 gives 7.
        /// </summary>
        public int DLB_EndingQuantity { get; set; }



        public LooseItemBalance()
        { }

        public LooseItemBalance(DataRow dr)
        {
            DLB_Id = Util.CheckForNullInteger(dr["DLB_Id"]);
            DLB_DEL_Id = Util.CheckForNullInteger(dr["DLB_DEL_Id"]);
            LIT_Name = Util.CheckForNullString(dr["LIT_Name"]);
            DLB_StartingQuantity = Util.CheckForNullInteger(dr["DLB_StartingQuantity"]);
            DLB_EndingQuantity = Util.CheckForNullInteger(dr["DLB_EndingQuantity"]);
        }

    }
}
