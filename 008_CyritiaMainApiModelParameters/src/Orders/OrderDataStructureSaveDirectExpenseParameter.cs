/*
 * Carries OFF_Id, the DEX_ integer keys, a description and the DEX_Amount value.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDirectExpenseParameter
    {
        public int OFF_Id { get; set; }
        public int DEX_Id { get; set; }
        public int DEX_DEL_Id { get; set; }
        public int DEX_USR_Id { get; set; }
        public int DEX_CUR_Id { get; set; }
        public int DEX_DIS_Id { get; set; }
        public string DEX_Descr { get; set; }
        /// <summary>
        /// A decimal, so amounts keep exact base-10 digits; it is 0 when unset.
        /// </summary>
        public decimal DEX_Amount { get; set; }
    }
}
