/*
 * Carries SHI_Id and the OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id group; an unset int reads
 * 0 and cannot be told from an explicit 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsCheckAssignedToResourceParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int WSE_Id { get; set; }
    public int SCO_Id { get; set; }
}
