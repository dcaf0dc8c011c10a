using Cyritia.Main.FileStorage.PollerService.Pollers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.PollerService.Tests;

public class PollerTests
{
    [Fact]
    public void PollerSettings_ReadsServerAndApiKey_AndNoneWithoutTheFile()
    {
        var path = Path.Combine(Util.GetCurrentDirectory(), "pollersettings.txt");
        File.Delete(path);
        Assert.Null(PollerSettings.GetSettings());

        File.WriteAllLines(path, ["https://server.example/", "key-1"]);
        try
        {
            var settings = PollerSettings.GetSettings();
            Assert.Equal("https://server.example/", settings.Server);
            Assert.Equal("key-1", settings.ApiKey);
        }
        finally
        {
            File.Delete(path);
        }
    }

    class TestFilePoller(Model.FileStorage model) : FilePoller(null, null, null, model)
    {
        public ParseIdResult Parse(string fileName) => GetOrderNumberAndFreightBill(1, fileName, _freightBillIsFirstValue);
    }

    [Theory]
    [InlineData(true, "FB 123_4567.pdf", "FB123", 4567)]
    [InlineData(false, "4567_FB123.pdf", "FB123", 4567)]
    public void FilePoller_SplitsFileName_ByMatchByFreightBillNumber(bool freightBillFirst, string fileName, string freightBill, int orderId)
    {
        var poller = new TestFilePoller(new Model.FileStorage { FST_MatchByFreightBillNumber = freightBillFirst });

        var result = poller.Parse(fileName);

        Assert.Equal(freightBill, result.FreightBill);
        Assert.Equal(orderId, result.DEL_Id);
        Assert.Null(result.AssignmentListId);
    }
}
