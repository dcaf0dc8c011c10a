/*
 * Carries OFF_Id, DEL_Id and a reactivate bool that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsUpdateDispatchWindowDeliveryParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public bool reactivate { get; set; }
}
