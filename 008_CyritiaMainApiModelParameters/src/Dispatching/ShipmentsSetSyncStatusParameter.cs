/*
 * Adds SSS_Id and USR_Id to the OFF_Id/SHI_Id pair; all four are ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsSetSyncStatusParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int SSS_Id { get; set; }
    public int USR_Id { get; set; }
}
