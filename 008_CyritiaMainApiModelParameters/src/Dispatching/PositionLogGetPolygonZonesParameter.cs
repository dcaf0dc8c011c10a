/*
 * Wraps a lone OFF_Id, which reads as 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class PositionLogGetPolygonZonesParameter
{
    public int OFF_Id { get; set; }
}
