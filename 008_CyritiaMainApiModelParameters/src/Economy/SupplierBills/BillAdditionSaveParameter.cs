/*
 * Holds eight int ids from OFF_Id to VHC_Id, a decimal SBA_Value and an SBA_Descr string as flat
 * settable values; unset ids stay 0, the value 0m and the description null.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionSaveParameter
    {
        public int OFF_Id { get; set; }
        public int SBA_Id { get; set; }
        public int SBI_Id { get; set; }
        public int BAT_Id { get; set; }
        public int REG_Id { get; set; }
        public int CUR_Id { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
        public decimal SBA_Value { get; set; }
        public string SBA_Descr { get; set; }
    }
}
