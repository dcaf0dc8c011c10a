/*
 * Round-trip tests for DateTimeAndIntToTimeTool: Convert turns a time, an int offset and an
 * optional factor into text, and ConvertBack must read the same three values back. The constructor
 * installs a terminology provider with ??=, so it happens once per process and later test
 * instances keep it.
 */
using NodaTime;

namespace Cyritia.Main.Common.Tests;

public class DateTimeAndIntToTimeToolTests
{
    // With no terminology loaded every unit abbreviation shows as its own tag.
    public DateTimeAndIntToTimeToolTests() =>
        TerminologyProvider.Default ??= new TerminologyProviderImplementation(new GlobalDataImplementation(null), null!, null!, null!);

    /// <summary>
    /// The factor arrives as double? and is cast to decimal?, because attribute arguments cannot
    /// hold decimals.
    /// </summary>
    [Theory]
    [InlineData(150, null)]
    [InlineData(1470, null)]
    [InlineData(1470, 1.5)]
    public void ConvertBack_ReadsTheTextConvertWrote(int offset, double? factor)
    {
        var text = DateTimeAndIntToTimeTool.Convert([new LocalTime(8, 0), offset, (decimal?)factor]);

        var values = DateTimeAndIntToTimeTool.ConvertBack(text)!;

        Assert.Equal(new LocalTime(8, 0), values[0]);
        Assert.Equal(offset, values[1]);
        Assert.Equal((decimal?)factor, values[2]);
    }

    [Fact]
    public void Convert_TimeAndOffsetWithoutFactor_WritesBoth()
    {
        // With only two values passed, the factor reads back as a null third element.
        var text = (string)DateTimeAndIntToTimeTool.Convert([new LocalTime(8, 0), 90]);

        Assert.Equal([new LocalTime(8, 0), 90, null], DateTimeAndIntToTimeTool.ConvertBack(text)!);
    }
}
