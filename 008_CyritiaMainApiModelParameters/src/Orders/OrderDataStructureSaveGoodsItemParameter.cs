/*
 * Carries OFF_Id and the GOI_ fields of one record: keys, several strings, weights, an amount and
 * an integer quantity.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveGoodsItemParameter
    {
        public int OFF_Id { get; set; }
        public int GOI_Id { get; set; }
        public int GOI_DEL_Id { get; set; }
        public int GOI_PAC_Id { get; set; }
        public string GOI_CommodityCode { get; set; }
        public string GOI_Description { get; set; }
        /// <summary>
        /// Net and gross weights are independent decimals; nothing here checks that gross is at
        /// least net.
        /// </summary>
        public decimal GOI_NetWeight { get; set; }
        public decimal GOI_GrossWeight { get; set; }
        public string GOI_Marking { get; set; }
        public decimal GOI_Amount { get; set; }
        /// <summary>
        /// Currency and country of origin are stored as free strings, not as integer keys like
        /// GOI_PAC_Id.
        /// </summary>
        public string GOI_Currency { get; set; }
        public string GOI_CountryOfOrigin { get; set; }
        public int GOI_Quantity { get; set; }
    }
}
