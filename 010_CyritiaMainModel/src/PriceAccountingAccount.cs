/*
 * Links a group id and a tax id to an optional account id read from a DataRow; HasValue reports
 * whether that account id is set.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceAccountingAccount : ModelBase
    {
        public int PAA_Id { get; set; }
        public int PAA_PAG_Id { get; set; }
        public int PAA_TAX_Id { get; set; }
        public int PAA_ACC_Id { get; set; }

        public void Load(DataRow dr)
        {
            this.PAA_Id = (int)dr["PAA_Id"];
            this.PAA_PAG_Id = (int)dr["PAA_PAG_Id"];
            this.PAA_TAX_Id = (int)dr["PAA_TAX_Id"];
            this.PAA_ACC_Id = Util.CheckForNullInteger(dr["PAA_ACC_Id"]);
        }

        public bool HasValue
        {
            // Zero means unset: PAA_ACC_Id 0 gives false and 42 gives true.
            get { return this.PAA_ACC_Id != 0; }
        }
    }
}
