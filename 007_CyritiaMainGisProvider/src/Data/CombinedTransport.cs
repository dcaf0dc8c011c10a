/*
 * Plain data holder that names a transport with its type, its id and a list of coordinates.
 */
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider.Data;

public class CombinedTransport
{
    public string Name { get; set; }
    public string Description { get; set; }
    public string Type { get; set; }
    public string Id { get; set; }
    public List<Coordinate> Coordinates { get; set; }
}
