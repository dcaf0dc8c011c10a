/*
 * Holds every field of PackageRegisterFloorCheckTerminalScanParameter, with PSC_Comment for
 * comment, and adds SHI_Id, undo, PSC_Routes, PSC_Latitude, PSC_Longitude and PSC_Departure; it
 * holds values only.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class PackageRegisterTerminalScanParameter
{
    public int OFF_Id { get; set; }
    public int PAC_Id { get; set; }
    public int SHI_Id { get; set; }
    public int HUB_Id { get; set; }
    public int LCA_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public int PSY_Id { get; set; }
    public bool undo { get; set; }
    public DateTime? scanTime { get; set; }
    public string PSC_Comment { get; set; }
    public string PSC_Routes { get; set; }
    public int? PSC_BatchId { get; set; }
    /// <summary>
    /// Both coordinates are nullable decimals set independently; null means no value, unlike 0,
    /// which is itself a real coordinate.
    /// </summary>
    public decimal? PSC_Latitude { get; set; }
    public decimal? PSC_Longitude { get; set; }
    public bool PSC_Departure { get; set; }
}
