/*
 * All nine fields are non-nullable ints, so each unset one reads as 0;
 * PackageResourceRemovePackageFromConsignmentParameter has the same set with DEL_Id renamed.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class PackageResourceAddPackageToConsignmentScanParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int PAC_Id { get; set; }
    public int HUB_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
}
