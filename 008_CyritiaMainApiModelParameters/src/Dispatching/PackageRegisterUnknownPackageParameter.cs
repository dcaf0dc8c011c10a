/*
 * Names its item by the string PAC_PackageId rather than an int id; the int ids, undo flag and
 * nullable Latitude/Longitude match PackageRegisterUnknownFreightBillParameter.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class PackageRegisterUnknownPackageParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public int HUB_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public int PSY_Id { get; set; }
    public string PAC_PackageId { get; set; }
    public bool undo { get; set; }
    /// <summary>
    /// The one field PackageRegisterUnknownFreightBillParameter lacks; null when not given.
    /// </summary>
    public DateTime? scanTime { get; set; }
    public decimal? Latitude { get; set; }
    public decimal? Longitude { get; set; }
}
