/*
 * Carries OFF_Id and DEL_Id plus an increaseUpdateCounter bool that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsGetSingleDeliveryParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public bool increaseUpdateCounter { get; set; }
}
