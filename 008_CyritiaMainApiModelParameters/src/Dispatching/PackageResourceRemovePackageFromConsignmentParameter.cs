/*
 * Same nine int fields as PackageResourceAddPackageToConsignmentScanParameter, except DEL_Id is
 * named DEL_Id_Consignment, so code on both sides must use that name.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class PackageResourceRemovePackageFromConsignmentParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id_Consignment { get; set; }
    public int PAC_Id { get; set; }
    public int HUB_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
}
