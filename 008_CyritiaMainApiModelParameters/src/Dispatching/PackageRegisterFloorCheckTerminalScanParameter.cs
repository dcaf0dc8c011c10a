/*
 * Its field set is PackageRegisterTerminalScanParameter without SHI_Id, undo, PSC_Routes, the
 * coordinates and PSC_Departure, and with comment in place of PSC_Comment.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class PackageRegisterFloorCheckTerminalScanParameter
{
    public int OFF_Id { get; set; }
    public int PAC_Id { get; set; }
    public int HUB_Id { get; set; }
    public int LCA_Id { get; set; }
    public int USR_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int SCO_Id { get; set; }
    public int PSY_Id { get; set; }
    public DateTime? scanTime { get; set; }
    public string comment { get; set; }
    /// <summary>
    /// Nullable, so an absent batch (null) stays distinct from batch 0.
    /// </summary>
    public int? PSC_BatchId { get; set; }
}
