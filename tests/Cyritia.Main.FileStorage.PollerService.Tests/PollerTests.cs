/*
 * Tests the file-storage poller service: reading pollersettings.txt, splitting drop-folder file
 * names into freight bill and order number, end-to-end runs of the hosted Worker in web-API mode
 * against a local HTTP listener and in local-database mode against TestDatabase rows, and the
 * CyraroOptoPoller. The end-to-end tests write a file of bytes 1, 2, 3 into a temporary folder,
 * start the worker and wait until the file is gone, then stop it. After that they check the exact
 * sequence of calls and the arguments those calls carried. pollersettings.txt in the current
 * directory decides the mode, so every test that depends on it first deletes or rewrites it.
 */
using System.Data;
using System.Text.Json;
using Cyritia.Main.Common;
using Cyritia.Main.Common.Tests;
using Cyritia.Main.FileStorage.PollerService.Pollers;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Tests;
using Cyritia.Main.Server.Tests;
using static Cyritia.Main.Order.Tests.OrderServices;
using Cyritia.Main.Utility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Cyritia.Main.FileStorage.PollerService.Tests;

public class PollerTests
{
    [Fact]
    public void PollerSettings_ReadsServerAndApiKey_AndNoneWithoutTheFile()
    {
        // The file is deleted first, because GetSettings gives null only when the file is absent.
        var path = Path.Combine(Util.GetCurrentDirectory(), "pollersettings.txt");
        File.Delete(path);
        Assert.Null(PollerSettings.GetSettings());

        // The first line is read as the server and the second as the API key.
        File.WriteAllLines(path, ["https://server.example/", "key-1"]);
        try
        {
            var settings = PollerSettings.GetSettings();
            Assert.Equal("https://server.example/", settings.Server);
            Assert.Equal("key-1", settings.ApiKey);
        }
        finally
        {
            // The file is deleted even when an assertion fails, so a later test does not find it
            // and run in web-API mode.
            File.Delete(path);
        }
    }

    /// <summary>
    /// The logger, poller access and file access are passed as null, so only code that needs none
    /// of them, such as parsing a name, can be run here.
    /// </summary>
    class TestFilePoller(Model.FileStorage model) : FilePoller(null, null, null, model)
    {
        public ParseIdResult Parse(string fileName) => GetOrderNumberAndFreightBill(1, fileName, _freightBillIsFirstValue);
    }

    [Theory]
    [InlineData(true, "FB 123_4567.pdf", "FB123", 4567)]
    [InlineData(false, "4567_FB123.pdf", "FB123", 4567)]
    public void FilePoller_SplitsFileName_ByMatchByFreightBillNumber(bool freightBillFirst, string fileName, string freightBill, int orderId)
    {
        // The flag decides which part of the name comes first. With true, "FB 123_4567.pdf" gives
        // freight bill FB123, with the space dropped, and order 4567. With false, "4567_FB123.pdf"
        // gives the same values read the other way round.
        var poller = new TestFilePoller(new Model.FileStorage { FST_MatchByFreightBillNumber = freightBillFirst });

        var result = poller.Parse(fileName);

        Assert.Equal(freightBill, result.FreightBill);
        Assert.Equal(orderId, result.DEL_Id);
        // Neither name yields an assignment list id.
        Assert.Null(result.AssignmentListId);
    }

    // A failed freight bill lookup leaves the name unparsed: nothing is stored and the file stays
    // for the next pass.
    [Fact]
    public void FilePoller_StoresNothing_WhenTheNameCannotBeParsed()
    {
        // The name holds a freight bill but no order number, so the order has to be looked up
        // through IPollerAccess, and that access throws.
        var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "FB123.pdf");
        File.WriteAllBytes(file, [1, 2, 3]);
        // Saving would answer with file id 77, so an empty Calls list shows that saving never
        // started.
        var files = ServerStandIn.For<Retriever.Core.IFileStorageAccess>((_, _) => Task.FromResult(new SaveFileStorageFileResult { FSF_Id = 77 }));
        var poller = new FilePoller(ServerStandIn.For<ICyritiaLogger>(), ServerStandIn.For<Retriever.Core.IPollerAccess>((_, _) => throw new InvalidOperationException("database")), files,
            new Model.FileStorage { FST_FFT_Id = (int)FFT_FileStorageFileType.POD, FST_SourceFolder = Path.GetDirectoryName(file), FST_MatchByFreightBillNumber = true });

        // The failed pass yields a single null result instead of an exception.
        Assert.Equal([null], poller.DoWork());
        Assert.Empty(((ServerStandIn)(object)files).Calls);
        Assert.True(File.Exists(file));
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
        // One storage, id 3, of the theory's type, polling the temporary folder; it is serialised
        // as JSON for Poller/GetFileStorages.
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
        // Keeps only authorised requests other than sign-in and storage loading, in the order the
        // listener got them. The lock keeps the listener from adding a request while the list is
        // copied.
        List<LocalListener.Request> received() { lock (listener.Requests) return listener.Requests
            .Where(r => r.Authorization == "Bearer token-1" && r.Path.Trim('/') is not ("Token/Authenticate" or "Poller/GetFileStorages")).ToList(); }
        var settingsPath = Path.Combine(Util.GetCurrentDirectory(), "pollersettings.txt");
        // The server URL ends with a slash, and the key is on the second line, as GetSettings
        // reads them.
        File.WriteAllLines(settingsPath, [listener.BaseUrl + "/", "key-1"]);
        var services = new ServiceCollection().AddLogging();
        // An empty ArgumentParser means no command-line options are given.
        Program.RegisterServices(services, PollerSettings.GetSettings(), new ArgumentParser([]));
        var worker = services.BuildServiceProvider().GetRequiredService<IHostedService>();
        try
        {
            await worker.StartAsync(default);
            // Waits until the file has been deleted and the listener has recorded at least as many
            // filing calls as the expected string names (three or four), for at most 100 waits of
            // 100 ms.
            for (int i = 0; i < 100 && (File.Exists(file) || received().Count < calls.Split(' ').Length); i++)
                await Task.Delay(100);
        }
        finally
        {
            // Stopping and deleting the settings file sit in finally, so a failed wait still stops
            // the worker and leaves no settings behind.
            await worker.StopAsync(default);
            File.Delete(settingsPath);
        }

        Assert.False(File.Exists(file));
        Assert.Equal(calls, string.Join(" ", received().Select(r => r.Path.Trim('/'))));
        // Single throws when a route was called zero times or more than once, so each check also
        // proves that the route was called exactly once.
        JsonElement Sent(string route) => JsonDocument.Parse(received().Single(r => r.Path.Trim('/') == route).Body).RootElement;
        Assert.Equal(fileName, Sent("Files/SaveFileAsync").GetProperty("originalFilename").GetString());
        Assert.Equal([1, 2, 3], Sent("Files/SaveFileAsync").GetProperty("data").GetBytesFromBase64());
        // The file type is always AttachmentPoller, while FFT_Id carries the storage's own type.
        Assert.Equal((int)FileStorageFileTypes.AttachmentPoller, Sent("Files/SaveFileAsync").GetProperty("fileType").GetInt32());
        Assert.Equal((int)type, Sent("Files/SaveFileAsync").GetProperty("FFT_Id").GetInt32());
        if (type == FFT_FileStorageFileType.AssignmentList)
        {
            var list = Sent("Poller/RegisterAssignmentListById");
            // For an assignment list, the storage id 3 and the file id 77 from SaveFileAsync go
            // with the name without its extension, LIST-9. The test returns early because no
            // attachment or POD follows.
            Assert.Equal((3, 77, "LIST-9"), (list.GetProperty("FST_Id").GetInt32(), list.GetProperty("FSF_Id").GetInt32(), list.GetProperty("assignmentListId").GetString()));
            return;
        }
        var attachment = Sent("Poller/SaveDeliveryAttachment");
        // The order is 4567: for "FB 123_4567.pdf" it is parsed from the name, and for "FB123.pdf"
        // it comes from the freight bill lookup's answer.
        Assert.Equal((4567, 77, (int)type, "FB123"), (attachment.GetProperty("DEA_DEL_Id").GetInt32(), attachment.GetProperty("DEA_FSF_Id").GetInt32(),
            attachment.GetProperty("DEA_FFT_Id").GetInt32(), attachment.GetProperty("DEA_FreightBill").GetString()));
        var pod = Sent("Poller/CreateAndSavePodForFileStorageFileType");
        // The POD refers to attachment 55, which is the answer to SaveDeliveryAttachment.
        Assert.Equal((55, 4567, (int)type), (pod.GetProperty("DEA_Id").GetInt32(), pod.GetProperty("DEL_Id").GetInt32(), pod.GetProperty("FFT_Id").GetInt32()));
    }

    /// <summary>
    /// Wraps the first table that Row builds from the parts into an array of one table.
    /// </summary>
    static DataTable[] Table(params object[] parts) => [Row(parts).Tables[0]];

    // Local-database mode as Program joins it: no settings file, Program's registrations and start
    // (CyritiaInitialize), with SQL Server stood in for at IDatabaseAccess by the test's rows (then
    // these) and the connection check answering yes. Office 1 keeps poller files in the database, its
    // message server is a closed port on 127.0.0.1, and a file of type POD makes a POD of type 2.
    static (ServiceProvider provider, TestDatabase db) LocalDatabase(Func<string, DataTable[]?> rows)
    {
        // Without a settings file no server is named, so Program registers local-database mode.
        File.Delete(Path.Combine(Util.GetCurrentDirectory(), "pollersettings.txt"));
        // Puts a header table before the item tables, naming the data type, load type All, the
        // current time and office 1.
        DataTable[] cache(RefreshDataMessage.DataTypes type, DataTable[] items) =>
            [.. Table(new { TableNumber = (int)type, LoadType = (int)Model.Cache.ResultContainer.CacheLoadTypes.All, UpdateTime = DateTime.Now, SubQuery = false, OFF_Id = 1 }), .. items];
        // The caller's rows are consulted first; only when they give null does the switch below
        // answer, and any procedure not listed there gets null.
        var (database, db) = TestDatabase.Create(procedure => rows(procedure) ?? procedure switch
        {
            "k2_get_office_and_terminology_data" => [.. Table(new { OFF_Id = 1, OFF_Name = "Office", OFF_Default = true, OFF_Active = true }),
                .. Table(new { DTT_Id = (int)DTT_Terminology.English, DTT_Name = "English", DTT_Default = true })],
            "k2_cache2_get_systems" => cache(RefreshDataMessage.DataTypes.System, Table(new { SYS_Id = 1, SYS_Guid = Guid.NewGuid(), SYS_FileStorageWebAccessKey = Guid.NewGuid() },
                new Model.Cache.SystemData { SYS_FTT_Id_Poller = (int)FTT_FileStorageType.Database, SYS_FileRetriever = "direct", SYS_MessageServer = "127.0.0.1", SYS_MessageServerPort = "1" })),
            "k2_cache_get_offices" => [OfficeRow(new Model.Office { OFF_Id = 1, OFF_Name = "Office", OFF_Active = true }).Tables[0]],
            "k2_cache_get_file_storage_file_types" => cache(RefreshDataMessage.DataTypes.FileStorageFileTypes,
                Table(new { FFT_Id = (int)FFT_FileStorageFileType.POD, FFD_POT_Id = 2, FFD_ShowOnWeb = false, FFD_IncludeWithInvoice = false, FFT_Name = "POD" })),
            "k2_fst_save_attachment" => Table(new { DEA_Id = 55 }),
            "k2_ods_get_attachment" => Table(new Model.Order.DeliveryAttachment { OFF_Id = 1, DEA_Id = 55, DEA_DEL_Id = 4567 }),
            "k2_ods_save_pod" => Table(new { OFF_Id = 1, POD_Id = 9, POD_POO_Id = 0, POD_CreateDate = DateTime.Now }),
            "k2_ods_save_pod_attachment" => Table(new { OFF_Id = 1, PDA_Id = 10 }),
            _ => null,
        });
        var services = new ServiceCollection().AddLogging();
        Program.RegisterServices(services, null, new ArgumentParser([]));
        // These registrations come after RegisterServices because dependency injection resolves a
        // single service from its last registration, so they replace the database access and
        // database tools that Program registers.
        services.AddSingleton(database).AddSingleton(ServerStandIn.For<Server.Interfaces.IDatabaseTools>((name, _) => name == "ValidateDatabaseConnection" ? true : null));
        var provider = services.BuildServiceProvider();
        // Initialisation runs here, so the caller gets a started provider; its procedure calls are
        // cleared afterwards by the callers.
        provider.CyritiaInitialize();
        return (provider, db);
    }

    [Fact]
    public async Task Worker_LocalDatabaseMode_FilesDropFolderFileInTheDatabase()
    {
        var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "FB 123_4567.pdf");
        File.WriteAllBytes(file, [1, 2, 3]);
        var (provider, db) = LocalDatabase(procedure => procedure switch
        {
            "k2_fst_get_file_storages_for_polling" => Table(new Model.FileStorage { OFF_Id = 1, FST_Id = 3, FST_Name = "Drop", FST_Active = true, FST_FFT_Id = (int)FFT_FileStorageFileType.POD,
                FST_SourceFolder = Path.GetDirectoryName(file), FST_MatchByFreightBillNumber = true, FST_PollerClass = "" }),
            "k2_fsf_save" => Table(new { FSF_Id = 77 }),
            _ => null,
        });
        // Drops the calls made during initialisation, so only the worker's own calls are compared.
        db.Calls.Clear();
        var worker = provider.GetRequiredService<IHostedService>();
        try
        {
            await worker.StartAsync(default);
            for (int i = 0; i < 100 && File.Exists(file); i++)
                await Task.Delay(100);
        }
        finally
        {
            await worker.StopAsync(default);
        }

        Assert.False(File.Exists(file));
        // The expected order is: load the storages, save the file, save the attachment, then save
        // the POD and its attachment.
        Assert.Equal("k2_fst_get_file_storages_for_polling k2_fsf_save k2_fst_save_attachment k2_ods_save_pod k2_ods_save_pod_attachment", db.FileAndPodCalls());
        // The file is stored with the database storage type, as SYS_FTT_Id_Poller of the system
        // row sets it.
        Assert.Equal((1, "FB 123_4567.pdf", (int)FTT_FileStorageType.Database), (db.Arg("k2_fsf_save", "OFF_Id"), db.Arg("k2_fsf_save", "FSF_OriginalFileName"), db.Arg("k2_fsf_save", "FSF_FTT_Id")));
        Assert.Equal([1, 2, 3], (byte[])db.Arg("k2_fsf_save", "FSF_Data=varbinary")!);
        Assert.Equal((4567, 77, "FB123"), (db.Arg("k2_fst_save_attachment", "DEA_DEL_Id"), db.Arg("k2_fst_save_attachment", "DEA_FSF_Id"), db.Arg("k2_fst_save_attachment", "DEA_FreightBill")));
        // POD type 2 comes from FFD_POT_Id of the POD file type row.
        Assert.Equal((4567, 2), (db.Arg("k2_ods_save_pod", "POD_DEL_Id"), db.Arg("k2_ods_save_pod", "POD_POT_Id")));
        // POD id 9 and attachment id 55 are the answers of k2_ods_save_pod and
        // k2_fst_save_attachment.
        Assert.Equal((9, 55), (db.Arg("k2_ods_save_pod_attachment", "PDA_POD_Id"), db.Arg("k2_ods_save_pod_attachment", "PDA_DEA_Id")));
    }

    // The Opto poller as Worker.Init gets it in local-database mode, with the archive query's rows
    // handed in (its SQL needs SQL Server): it asks for documents after the stored latest id (11),
    // files each page of document 12 (order 4567, two pages) as a file, an attachment and a POD,
    // and stores 12 under the same key.
    [Fact]
    public void CyraroOptoPoller_FilesEachPageOfNewArchiveDocuments()
    {
        var (provider, db) = LocalDatabase(procedure => procedure switch
        {
            "k2_fst_get_file_storage_attribute" => Table(new { FSA_IntegerValue = 11 }),
            "k2_fst_save_file_storage_file" => Table(new { FSF_Id = 78 }),
            "k2_fsf_get_single_by_dea_id" => Table(new Model.FileStorageFile { OFF_Id = 1, FSF_Id = 78, FSF_FFT_Id = (int)FFT_FileStorageFileType.POD }),
            _ => null,
        });
        var document = new Pollers.CyraroOptoPollerDatabase.CyraroOptoPollerDatabaseFileData();
        document.Load(Row(new { Pages = 2, DocumentType = (int)FFT_FileStorageFileType.POD, DocumentName = "4567", DocumentID = 12, DocumentPath = @"\\archive\CC\2024\0307\31", DocumentExtension = "tif" }).Tables[0].Rows[0]);
        // The archive answers GetFileList with the one two-page document and every other call with
        // null.
        var archive = ServerStandIn.For<Pollers.CyraroOptoPollerDatabase.ICyraroOptoPollerDatabaseProvider>((name, _) => name == "GetFileList" ? new List<Pollers.CyraroOptoPollerDatabase.CyraroOptoPollerDatabaseFileData> { document } : null);
        // The poller access is built from the provider's own poller service and POD creator, so
        // its calls reach the TestDatabase rows.
        var pollerAccess = new Retriever.Core.PollerAccess(provider.GetRequiredService<Server.Interfaces.FileStorage.IPollerService>(), provider.GetRequiredService<Order.IOrderPodCreatorProviderFactory>().Create());
        db.Calls.Clear();

        // GetPoller chooses the poller by FST_PollerClass; the archive is passed in as its data
        // provider.
        var poller = provider.GetRequiredService<IPollerServiceHelperFactory>().Create().GetPoller(
            new Model.FileStorage { OFF_Id = 1, FST_Id = 4, FST_PollerClass = "CyraroOptoPoller", FST_PollerSettings = "archive" }, pollerAccess, null, archive);
        var results = poller.DoWork();

        // The stored latest id, 11 from k2_fst_get_file_storage_attribute, is the only argument of
        // GetFileList.
        Assert.Equal([11], ((ServerStandIn)(object)archive).Calls.Single(c => c.Name == "GetFileList").Args);
        // One result for each of the two pages.
        Assert.Equal(2, results.Count);
        var perPage = "k2_fst_save_file_storage_file k2_fst_save_attachment k2_fsf_get_single_by_dea_id k2_ods_save_pod k2_ods_save_pod_attachment";
        Assert.Equal($"k2_fst_get_file_storage_attribute {perPage} {perPage} k2_fst_set_file_storage_attribute", db.FileAndPodCalls());
        // One file for each page, each keeping the document's tif extension.
        Assert.Equal(["3101.tif", "3102.tif"], db.Values("k2_fst_save_file_storage_file", "FSF_OriginalFileName"));
        Assert.Equal([4567, 4567], db.Values("k2_ods_save_pod", "POD_DEL_Id"));
        // The key that was read is the key that is written, and it now holds 12, so the next pass
        // asks for documents after 12.
        Assert.Equal(("LatestSavedOptoDocumentID", "LatestSavedOptoDocumentID", 12), (db.Arg("k2_fst_get_file_storage_attribute", "Key"), db.Arg("k2_fst_set_file_storage_attribute", "FSA_Key"), db.Arg("k2_fst_set_file_storage_attribute", "FSA_IntegerValue")));
    }
}
