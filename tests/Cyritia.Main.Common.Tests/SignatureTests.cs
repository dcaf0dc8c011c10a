using SkiaSharp;

namespace Cyritia.Main.Common.Tests;

public class SignatureTests
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void GetDefaultScaledImageByteArray_TwoStrokes_InksTheStrokesAndTheBorderAsked(bool drawBorder)
    {
        // Two 100 by 0 strokes 50 apart, pen lifted between them, as a POD stores them.
        var png = new Signature.Signature(null) { SignatureString = "10,10,110,10,-1,-1,10,60,110,60" }.GetDefaultScaledImageByteArray(drawBorder);

        // In 150 by 50 with a 5 pixel margin they scale to 80 wide, centred: y 5 and 45, x 35 to 115.
        using var bitmap = SKBitmap.Decode(png);
        bool Ink(int x, int y) => bitmap.GetPixel(x, y).Red < 200;
        Assert.True(Ink(75, 5));
        Assert.True(Ink(75, 45));
        Assert.False(Ink(75, 25));
        Assert.Equal(drawBorder, Ink(0, 25));
    }
}
