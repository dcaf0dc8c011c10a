/*
 * Carries a single OFF_Id int, which reads zero unless the caller sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders.Routes
{
    public class RouteGetAllForExcelExportDeliveryParameter
    {
        public int OFF_Id { get; set; }
    }
}
