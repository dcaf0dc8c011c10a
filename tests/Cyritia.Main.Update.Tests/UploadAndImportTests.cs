using Cyritia.Main.Common.Tests;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Tests;
using Cyritia.Main.Update.UpdateService;
using Cyritia.Main.Update.XMLImport;
using Cyritia.Main.Utility;
using static Cyritia.Main.Update.Tests.MainMessageHandlerTests;

namespace Cyritia.Main.Update.Tests;

// Upload and Import over the REST server, as the update service joins them with remoteserver.txt;
// the listener on 127.0.0.1 answers from the test's data.
[Collection("remote server")]
public class UploadAndImportTests
{
    // A program folder of one file is stored as a version: the connection string file stays
    // home when it is not asked for, and a file the server did not take fails the upload.
    [Theory]
    [InlineData("connectionstring.txt", 12, true, "")]
    [InlineData("a.dll", 0, false, "UploadFile")]
    public void UploadFiles_LeavesConnectionStringOut_ReportsAFailedFile(string file, int fileId, bool ok, string calls)
    {
        var dir = Directory.CreateTempSubdirectory().FullName + "/";
        File.WriteAllText(dir + file, "x");
        using var listener = new LocalListener(r => r.Path.Trim('/') switch
        {
            "UpdateMainService/GetOrCreateVersion" => Reply(7),
            "UpdateMainService/UploadFile" => Reply(fileId),
            "UpdateMainService/ClearContent" or "UpdateMainService/ConnectFileToVersion" => Reply(true),
            _ => null,
        });
        WithRemoteServer(listener, () => Program.CreateMainMessageHandler(new ArgumentParser([])));

        Assert.Equal(ok, new Upload().UploadFiles(1, BDP_BinaryDataProgram.Client, "1.0", dir, true, false, null));
        Assert.Equal(calls, string.Join(",", listener.Requests.Skip(2).Select(r => r.Path.Trim('/').Split('/')[1])));
    }

    // A price list whose parent is already in the database (not in the file), a batch the database
    // refuses (the server answers null), and a missing script before the table: the import ends
    // and reports, and the table's batch is sent in each case.
    [Theory]
    [InlineData("", "9", true, true)]
    [InlineData("", "NULL", false, false)]
    [InlineData("<file>missing.sql</file>", "NULL", true, false)]
    public void PeformImport_EndsAndReports(string before, string parent, bool answered, bool ok)
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(dir, "import.xml"), $"""
            <database>{before}
              <table name="PLI_PriceList" officeId="false" identityInsert="false" identityColumn="true">
                <row PLI_Id="5"><column name="PLI_PLI_Id_Parent" valueType=""><value>{parent}</value></column></row>
              </table>
            </database>
            """);
        using var listener = new LocalListener(r => r.Path.Trim('/') == "XmlImport/RunSqlDataset"
            ? Reply(answered ? OrderServices.Row(new { tablePrefix = "PLI", off_id = (int?)null, xmlId = 5, dbId = 5 }) : null)
            : null);
        var import = WithRemoteServer(listener, () =>
        {
            Program.CreateMainMessageHandler(new ArgumentParser([]));
            return new Import();
        });

        var run = Task.Run(() => import.PeformImport(dir, Path.Combine(dir, "import.xml"), null, 1, false));

        Assert.True(run.Wait(TimeSpan.FromSeconds(20)));
        Assert.Equal(ok, run.Result.Item1);
        Assert.Contains("insert into PLI_PriceList", Assert.Single(listener.Requests).Body);
    }
}
