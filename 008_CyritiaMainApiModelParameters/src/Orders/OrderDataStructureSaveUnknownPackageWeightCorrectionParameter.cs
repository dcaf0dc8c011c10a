/*
 * Holds OFF_Id and one UPC_ correction record: ids, a package id string and seven measures.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveUnknownPackageWeightCorrectionParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int UPC_Id { get; set; }
    public int UPC_USR_Id { get; set; }
    public string UPC_PackageId { get; set; }
    /// <summary>
    /// Every measure is decimal?, so null can stand for a value left out, unlike the plain decimals
    /// in the package save parameter.
    /// </summary>
    public decimal? UPC_Weight { get; set; }
    public decimal? UPC_Volume { get; set; }
    public decimal? UPC_LoadMeter { get; set; }
    public decimal? UPC_Area { get; set; }
    public decimal? UPC_Width { get; set; }
    public decimal? UPC_Height { get; set; }
    public decimal? UPC_Depth { get; set; }
}
