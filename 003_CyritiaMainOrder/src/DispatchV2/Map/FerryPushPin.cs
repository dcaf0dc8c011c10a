/*
 * Address pin fixed at a given coordinate, using ZIndex 20 instead of 14.
 */
using Cyritia.Main.GisProvider.Data;

namespace Cyritia.Main.Order.DispatchV2.Map;

public class FerryPushPin : AddressPushPin
{
    public FerryPushPin(SimpleCoordinate location1)
    {
        this.Location = location1;
        this.ZIndex = 20;
    }
}
