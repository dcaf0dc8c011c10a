/*
 * Pairs OFF_Id and USR_Id, the same two fields as the deliveries parameter.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class InternetOrdersGetInternetOrdersListParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
