using System.Text.Json;
using Cyritia.Main.Common.Tests;
using Cyritia.Main.FileStorage.PollerService.Pollers;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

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

    // Web-API mode as Program joins it: pollersettings.txt names the server (here a listener on
    // 127.0.0.1 that answers from the test's data and records what it gets); the Worker loads the
    // file storages from it, and their FilePoller files the drop-folder file there and deletes it.
    [Theory]
    [InlineData(FFT_FileStorageFileType.POD, "FB 123_4567.pdf", "Files/SaveFileAsync Poller/SaveDeliveryAttachment Poller/CreateAndSavePodForFileStorageFileType")]
    [InlineData(FFT_FileStorageFileType.POD, "FB123.pdf", "Poller/GetMatchingOrdersForFreightBill Files/SaveFileAsync Poller/SaveDeliveryAttachment Poller/CreateAndSavePodForFileStorageFileType")]
    [InlineData(FFT_FileStorageFileType.AssignmentList, "LIST-9.pdf", "Files/SaveFileAsync Poller/RegisterAssignmentListById")]
    public async Task Worker_WebApiMode_FilesDropFolderFileOnTheServer(FFT_FileStorageFileType type, string fileName, string calls)
    {
        var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, fileName);
        File.WriteAllBytes(file, [1, 2, 3]);
        object[] storages = [new { OFF_Id = 1, FST_Id = 3, FST_FFT_Id = (int)type, FST_Name = "Drop", FST_SourceFolder = Path.GetDirectoryName(file), FST_MatchByFreightBillNumber = true, FST_PollerClass = "" }];
        // The token comes back as it is; a call without it is refused, so the client signs in.
        using var listener = new LocalListener(r => r.Path.Trim('/') switch
        {
            "Token/Authenticate" => "token-1",
            _ when r.Authorization != "Bearer token-1" => null,
            "Poller/GetFileStorages" => JsonSerializer.Serialize(storages),
            "Files/SaveFileAsync" => JsonSerializer.Serialize(new { OFF_Id = 1, FSF_Id = 77 }),
            "Poller/GetMatchingOrdersForFreightBill" => "4567",
            "Poller/SaveDeliveryAttachment" => "55",
            "Poller/CreateAndSavePodForFileStorageFileType" => "true",
            "Poller/RegisterAssignmentListById" => "1",
            _ => null,
        });
        List<LocalListener.Request> received() { lock (listener.Requests) return listener.Requests
            .Where(r => r.Authorization == "Bearer token-1" && r.Path.Trim('/') is not ("Token/Authenticate" or "Poller/GetFileStorages")).ToList(); }
        var settingsPath = Path.Combine(Util.GetCurrentDirectory(), "pollersettings.txt");
        File.WriteAllLines(settingsPath, [listener.BaseUrl + "/", "key-1"]);
        var services = new ServiceCollection().AddLogging();
        Program.RegisterServices(services, PollerSettings.GetSettings(), new ArgumentParser([]));
        var worker = services.BuildServiceProvider().GetRequiredService<IHostedService>();
        try
        {
            await worker.StartAsync(default);
            for (int i = 0; i < 100 && (File.Exists(file) || received().Count < calls.Split(' ').Length); i++)
                await Task.Delay(100);
        }
        finally
        {
            await worker.StopAsync(default);
            File.Delete(settingsPath);
        }

        Assert.False(File.Exists(file));
        Assert.Equal(calls, string.Join(" ", received().Select(r => r.Path.Trim('/'))));
        JsonElement Sent(string route) => JsonDocument.Parse(received().Single(r => r.Path.Trim('/') == route).Body).RootElement;
        Assert.Equal(fileName, Sent("Files/SaveFileAsync").GetProperty("originalFilename").GetString());
        Assert.Equal([1, 2, 3], Sent("Files/SaveFileAsync").GetProperty("data").GetBytesFromBase64());
        Assert.Equal((int)FileStorageFileTypes.AttachmentPoller, Sent("Files/SaveFileAsync").GetProperty("fileType").GetInt32());
        Assert.Equal((int)type, Sent("Files/SaveFileAsync").GetProperty("FFT_Id").GetInt32());
        if (type == FFT_FileStorageFileType.AssignmentList)
        {
            var list = Sent("Poller/RegisterAssignmentListById");
            Assert.Equal((3, 77, "LIST-9"), (list.GetProperty("FST_Id").GetInt32(), list.GetProperty("FSF_Id").GetInt32(), list.GetProperty("assignmentListId").GetString()));
            return;
        }
        var attachment = Sent("Poller/SaveDeliveryAttachment");
        Assert.Equal((4567, 77, (int)type, "FB123"), (attachment.GetProperty("DEA_DEL_Id").GetInt32(), attachment.GetProperty("DEA_FSF_Id").GetInt32(),
            attachment.GetProperty("DEA_FFT_Id").GetInt32(), attachment.GetProperty("DEA_FreightBill").GetString()));
        var pod = Sent("Poller/CreateAndSavePodForFileStorageFileType");
        Assert.Equal((55, 4567, (int)type), (pod.GetProperty("DEA_Id").GetInt32(), pod.GetProperty("DEL_Id").GetInt32(), pod.GetProperty("FFT_Id").GetInt32()));
    }
}
