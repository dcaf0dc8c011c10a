/*
 * Holds OFF_Id and CUS_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer
{
    public class OrderGetPriceListIdParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
