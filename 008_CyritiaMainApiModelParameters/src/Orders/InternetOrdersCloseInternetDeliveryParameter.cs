/*
 * Holds OFF_Id, DEL_Id and USR_Id; the open-delivery parameter has the same three fields.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class InternetOrdersCloseInternetDeliveryParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
