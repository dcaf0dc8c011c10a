/*
 * Pin whose InitShapes sets a fill colour and ZIndex 15, between address and log pins.
 */
namespace Cyritia.Main.Order.DispatchV2.Map;

using Color = Microsoft.Maui.Graphics.Color;

public class TracePushPin : ToolTipPushPin
{
    public void InitShapes(Color fillColor)
    {
        this.ZIndex = 15;
        this.Background = fillColor;
    }
}
