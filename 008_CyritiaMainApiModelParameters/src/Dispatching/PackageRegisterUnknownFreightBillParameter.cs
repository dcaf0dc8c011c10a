/*
 * Matches PackageRegisterUnknownPackageParameter except that DEL_FreightBill replaces
 * PAC_PackageId and there is no scanTime; the string is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class PackageRegisterUnknownFreightBillParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int HUB_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public int PSY_Id { get; set; }
    public string DEL_FreightBill { get; set; }
    public bool undo { get; set; }
    public decimal? Latitude { get; set; }
    public decimal? Longitude { get; set; }
}
