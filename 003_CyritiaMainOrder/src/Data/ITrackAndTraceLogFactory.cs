/*
 * Builds a TrackAndTraceLog for a given Delivery.
 */
namespace Cyritia.Main.Order.Data;

public interface ITrackAndTraceLogFactory
{
	TrackAndTraceLog Create(Delivery del);
}
