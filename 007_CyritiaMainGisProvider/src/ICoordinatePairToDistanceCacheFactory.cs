/*
 * Creates a CoordinatePairToDistanceCache for one OFF_Id and GIS provider.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.GisProvider
{
    public interface ICoordinatePairToDistanceCacheFactory
    {
        CoordinatePairToDistanceCache Create(int OFF_Id, GIP_GISProvider GIP_Id);
    }
}
