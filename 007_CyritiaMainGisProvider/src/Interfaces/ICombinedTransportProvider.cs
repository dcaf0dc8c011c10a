/*
 * Asynchronously looks up combined transport, either at one coordinate or within a polygon given
 * as a coordinate list.
 */
using Cyritia.Main.GisProvider.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.GisProvider.Interfaces
{
    public interface ICombinedTransportProvider
    {
        Task<List<CombinedTransport>> GetCombinedTransportByCoordinate(Coordinate coordinate);
        Task<List<CombinedTransport>> GetCombinedTransportBySurroundingPolygon(List<Coordinate> polygon);

    }
}
