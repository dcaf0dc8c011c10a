/*
 * Carries DEL_Id_Consignment and SHI_Id_Child with STS_Id and USR_Id; every field is an int
 * defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsUpdateConsignmentParentParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id_Consignment { get; set; }
    public int SHI_Id_Child { get; set; }
    public int STS_Id { get; set; }
    public int USR_Id { get; set; }
}
