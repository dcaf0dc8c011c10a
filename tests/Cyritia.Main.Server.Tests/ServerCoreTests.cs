/*
 * Checks server classes against TestDatabase, a proxy for IDatabaseAccess that records every call
 * and answers from the test's tables or a lambda. Each test builds its own fake with Create, hands
 * the returned access object to the class under test, then checks the result or the recorded calls
 * (Calls, Arg) to see what reached the database.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Dispatching.LogData;
using Cyritia.Main.Server.Orders;
using Cyritia.Main.Server.Statistics;
using Cyritia.Main.Server.Update;
using Cyritia.Main.Utility;
using static Cyritia.Main.Server.Tests.TestDatabase;

namespace Cyritia.Main.Server.Tests;

public class ServerCoreTests
{
    [Fact]
    public void LogDataLoad_SinglePosition_IsGivenToTheLaterReading()
    {
        // The one position, at 10:00, comes before the only reading, at 10:05, and the reading is
        // expected to carry that position.
        var ds = Set(
            Table([("LOG_Id", 1), ("LOG_Number", 1), ("LOG_Name", "Cooler"), ("LOG_Minimum", 2m), ("LOG_Maximum", 8m)]),
            Table([("LDA_LOG_Id", 1), ("LDA_Value", 4.5m), ("LDA_Time", new DateTime(2026, 12, 1, 10, 5, 0))]),
            Table([("POL_Time", new DateTime(2026, 12, 1, 10, 0, 0)), ("POL_Longitude", 18.06m), ("POL_Latitude", 59.33m),
                ("POL_Altitude", 20m), ("POL_Direction", 90m), ("POL_Speed", 50m)]));
        // This overload ignores the procedure name, so every procedure gets the same three tables,
        // while calls such as LoadModels run on the real DatabaseAccess.
        var (db, _) = TestDatabase.Create((_, _) => ds);

        var summary = new LogData(db).Load(1, 2, 3, new DateTime(2026, 12, 1), new DateTime(2026, 12, 2));

        var reading = Assert.Single(summary.LogValues);
        Assert.Same(summary.Positions[0], reading.Position);
    }

    [Fact]
    public void RestoreDatabase_FailedRestore_ReportsFalse()
    {
        // The batch itself runs; its catch block sets @res = 0, which the batch selects.
        var (db, _) = TestDatabase.Create((method, _) => method.Name != "ExecuteSQLScalar");

        Assert.False(new MainService(db).RestoreDatabase("Main", @"C:\backup\missing.bak"));
    }

    [Fact]
    public void SavePrices_FailedArchiveOrDelete_RollsBackTheTransaction()
    {
        // Answering null everywhere gives no transaction and false from each bool method, so both
        // saves fail.
        var (db, fake) = TestDatabase.Create((_, _) => null);
        var orders = new OrderDataStructure(null, db);

        Assert.False(orders.ArchiveOldAndSaveNewPrices(1, 10, 0, 0, 0, 0, 0, []));
        Assert.False(orders.SaveCreditingUnitPrices(1, 20, []));

        // One rollback is expected for each of the two failed saves.
        Assert.Equal(2, fake.Calls.Count(c => c.Name == "RollbackTransactionAndCloseConnection"));
    }

    [Fact]
    public void GetOrderByPackageId_DuplicateUpdateDays_ReachesTheLookup()
    {
        var (db, fake) = TestDatabase.Create();

        new OrderDataStructure(null, db).GetOrderByPackageId(1, "PKG-1", 30);

        // Arg uses Single, so this also requires exactly one call of the lookup.
        Assert.Equal(30, fake.Arg("k2_ods_get_order_by_package_id", "EDT_DuplicateUpdateDays"));
    }

    [Fact]
    public void CreateDatabase_OnCloudServer_NamesThePoolOnMasterWithoutSwitchingTheSettings()
    {
        const string connection = "Server=tcp:abc.database.windows.net,1433;Initial Catalog=Main;User ID=u;Password=p";
        var settings = new ConnectionSettingsImplementation { ConnectionString = connection };
        string? seenDuringCall = null;
        // The lambda records the connection string at the moment of the database call, so the last
        // assertion can show it was unchanged during the call.
        var (db, fake) = TestDatabase.Create((_, _) => { seenDuringCall = settings.ConnectionString; return true; });

        Assert.True(new DatabaseTools(null, db, settings).CreateDatabase("Orders"));

        var call = Assert.Single(fake.Calls);
        // The expected pool name abc is the first label of the host in the connection string.
        Assert.EndsWith("(SERVICE_OBJECTIVE = ELASTIC_POOL(name = [abc]));", (string)call.Args[0]!);
        Assert.Equal(true, call.Args[3]);
        Assert.Equal(connection, seenDuringCall);
    }

    [Fact]
    public void BulkInsert_WithoutConnection_ReleasesTheImportFile()
    {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, "1\n");
        var layout = Set(new DataTable { Columns = { { "Id", typeof(int) } } });
        // Only ExecuteSQLDataSet answers, with a one-column layout, and other calls get null or a
        // default, so no connection is ever made.
        var (db, _) = TestDatabase.Create((method, _) => method.Name == "ExecuteSQLDataSet" ? layout : null);

        Assert.False(new XmlImport(db).BulkInsert(path, "dbo.Target"));

        // Opening with FileShare.None throws if BulkInsert still holds the file.
        using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        File.Delete(path);
    }

    [Fact]
    public void StatisticsInput_DateAsItArrivesFromJson_IsSentAsADate()
    {
        var (db, fake) = TestDatabase.Create();

        new StatisticsInputControl(db).GetData("k2_sta_orders", 1,
            [new SimpleSqlParameters("@DateTo", SqlDbType.DateTime, "2026-12-01T23:59:59.9999999")]);

        // The seven fractional digits are ticks, so the string equals midnight of 2026-12-02 minus
        // one tick.
        Assert.Equal(new DateTime(2026, 12, 2).AddTicks(-1), fake.Arg("k2_sta_orders", "DateTo"));
    }
}
