/*
 * Pairs the integer keys OFF_Id and INR_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetPricesForInvoiceRowParameter
    {
        public int OFF_Id { get; set; }
        public int INR_Id { get; set; }
    }
}
