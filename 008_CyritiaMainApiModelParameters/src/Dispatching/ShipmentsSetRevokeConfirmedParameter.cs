/*
 * Carries OFF_Id, SHI_Id, EMP_Id and VHC_Id, all non-nullable ints defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsSetRevokeConfirmedParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
}
