/*
 * Pairs the integer keys OFF_Id and USR_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class InternetOrdersGetInternetOrdersDeliveriesParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
