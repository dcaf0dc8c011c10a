/*
 * Holds OFF_Id and the PAS_ fields of one record: seven integer keys, a description, two decimals,
 * two optional prices and three optional flags.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveAddServiceParameter
    {
        public int OFF_Id { get; set; }
        public int PAS_Id { get; set; }
        public int PAS_PAS_Id_Combination { get; set; }
        public int PAS_DEL_Id { get; set; }
        public int PAS_SHI_Id { get; set; }
        public int PAS_PAT_Id { get; set; }
        public int PAS_USR_Id { get; set; }
        public int PAS_DIS_Id { get; set; }
        public string PAS_Descr { get; set; }
        /// <summary>
        /// Decimals, so fractional quantities and factors keep exact base-10 digits; both are 0
        /// when unset.
        /// </summary>
        public decimal PAS_Quantity { get; set; }
        public decimal PAS_PFactorOffTime { get; set; }
        /// <summary>
        /// Nullable, so an absent manual price is null, distinct from a price of 0.
        /// </summary>
        public decimal? PAS_ManualPrice { get; set; }
        public decimal? PAS_ManualPriceResource { get; set; }
        /// <summary>
        /// Each of these three flags can be true, false or null.
        /// </summary>
        public bool? PAS_NoFuelExtra { get; set; }
        public bool? PAS_NoCurrencyExtra { get; set; }
        public bool? PAS_ExemptFromDiscount { get; set; }
    }
}
