/*
 * Carries OFF_Id, SHI_Id, a USR_Id and two SCO ids.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureUpdateShipmentResourceSyncParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int SHI_Id { get; set; }

    // obj structure
    public int SCO_Id_Previous { get; set; }
    /// <summary>
    /// SCO_Id_Current and SCO_Id_Previous are separate ints, each 0 if left unset.
    /// </summary>
    public int SCO_Id_Current { get; set; }
    public int USR_Id { get; set; }
}
