/*
 * Pin whose InitShapes sets a fill colour and ZIndex 16, above trace pins.
 */
namespace Cyritia.Main.Order.DispatchV2.Map;

using Color = Microsoft.Maui.Graphics.Color;

public class LogPushPin : ToolTipPushPin
{
    public void InitShapes(Color fillColor)
    {
        this.ZIndex = 16;
        this.Background = fillColor;
    }
}
