/*
 * Holds one POL_ record: int ids, five non-nullable decimals and a POL_Time; no value is checked
 * or converted here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class PositionLogUpdatePositionParameter
{
    public int OFF_Id { get; set; }
    public int POL_Id { get; set; }
    public int POL_WSE_Id { get; set; }
    public int POL_EMP_Id { get; set; }
    public int POL_VHC_Id { get; set; }
    public int POL_SHI_Id { get; set; }
    public int POL_MOT_Id { get; set; }
    public int POL_GZO_Id { get; set; }
    /// <summary>
    /// Non-nullable, so an unset coordinate arrives as 0, which is also a valid coordinate.
    /// </summary>
    public decimal POL_Longitude { get; set; }
    public decimal POL_Latitude { get; set; }
    public decimal POL_Altitude { get; set; }
    public decimal POL_Direction { get; set; }
    public decimal POL_Speed { get; set; }
    public DateTime POL_Time { get; set; }
}
