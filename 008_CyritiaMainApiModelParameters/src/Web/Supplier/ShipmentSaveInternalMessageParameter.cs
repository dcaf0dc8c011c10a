/*
 * Holds OFF_Id, DEL_Id and an internalMessage string that is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier
{
    public class ShipmentSaveInternalMessageParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public string internalMessage { get; set; }

    }
}
