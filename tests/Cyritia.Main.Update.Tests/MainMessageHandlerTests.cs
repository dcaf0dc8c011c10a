using System.Data;
using Newtonsoft.Json;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Common.MockClasses;
using Cyritia.Main.Common.Tests;
using Cyritia.Main.Model;
using Cyritia.Main.Model.NewtosoftJson;
using Cyritia.Main.Order.Tests;
using Cyritia.Main.Update.UpdateService;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tests;

[Collection("remote server")]
public class MainMessageHandlerTests
{
    // UpdateTool restarts the service with these start parameters; without a database the
    // worker thread only waits for one until StopServer.
    [Fact]
    public void StartServer_StartParametersSelectSecondStepAndAfterSelfUpdate()
    {
        var handler = new MainMessageHandler(null, new ProgressBarDialogMock(), new MessageboxDialogServiceMock(), null, null, null);
        try
        {
            Assert.True(handler.StartServer(new[] { "/second", "/afterselfupdate" }, false));
            Assert.True(handler.SecondStep);
            Assert.True(handler.AfterSelfUpdate);
        }
        finally
        {
            handler.StopServer();
        }
    }

    // remoteserver.txt names a listener on 127.0.0.1 that answers as the REST server from the
    // test's data; the service's first round asks it everything up to the update server's
    // question, whose last argument (the database edition) the listener refuses, so the update
    // server is never called.
    [Fact]
    public void FirstRound_RemoteServer_AsksTheListenerUpToTheUpdateServerStep()
    {
        MainMessageHandler? handler = null;
        using var listener = new LocalListener(r => r.Path.Trim('/') switch
        {
            "DatabaseTools/ValidateDatabaseConnection" or "AccessCheck/CheckAlterPermission" => Reply(true),
            "ConnectionStringOfficeAndTerminologyDataDB/GetOfficeAndTerminologyDataFromDatabase2" => Reply(OfficeOne()),
            "UpdateMainService/ShouldBackupOrDailyTasksBePerformedNow" => Reply(false),
            "UpdateMainService/GetSystemInformation" => Reply(OrderServices.Row(new { SYS_DTT_Id = 1, SYS_Guid = Guid.NewGuid().ToString(), SYS_DatabaseBackupPath = "B:\\backup" })),
            "UpdateMainService/GetDatabaseEdition" => Stop(handler!),
            _ => Reply(null),
        });
        handler = WithRemoteServer(listener, () => Program.CreateMainMessageHandler(new ArgumentParser([])));
        handler.StartServer([], false);
        for (int i = 0; i < 100 && !handler.Stopped; i++)
            Thread.Sleep(100);

        Assert.Equal(["DatabaseTools/ValidateDatabaseConnection", "ConnectionStringOfficeAndTerminologyDataDB/GetOfficeAndTerminologyDataFromDatabase2",
            "AccessCheck/CheckAlterPermission", "UpdateMainService/ShouldBackupOrDailyTasksBePerformedNow", "UpdateMainService/GetDatabaseSpaceUsed",
            "UpdateMainService/GetDatabaseDiskInformation", "UpdateMainService/GetDatabaseInformation", "UpdateMainService/GetSystemInformation",
            "UpdateMainService/GetSystemInformation", "UpdateMainService/GetOfficeVersion", "UpdateMainService/GetDatabaseVersion", "UpdateMainService/GetDatabaseEdition"],
            listener.Requests.Select(r => r.Path.Trim('/')));
        Assert.Contains("\"backup\":true", listener.Requests[3].Body);
    }

    // The scheduled-order step over the REST server (the service's registrations with
    // remoteserver.txt): of the day's scheduled orders the listener lists, the one to generate
    // automatically that has no order yet is copied from its template and saved, and the run is
    // logged.
    [Fact]
    public void GenerateAutoGenerateOrders_RemoteServer_GeneratesTheDaysDueOrderAndLogsTheRun()
    {
        var today = Time.TodayLocalDate;
        var template = new Model.Order.Delivery { OFF_Id = 1, DEL_Id = 10, DEL_ScheduledTemplate = true, DEL_OrderDate = today.PlusDays(-7), DEL_Text = "Weekly", DEL_PST_Id = 9, DEL_ADR_Id_Start = 301, DEL_ADR_Id_End = 302 };
        template.Addresses.AddRange([new() { OFF_Id = 1, ADR_Id = 301, ADR_Company = "Sender Ltd" }, new() { OFF_Id = 1, ADR_Id = 302, ADR_Company = "Receiver Ltd" }]);
        template.Shipments.Add(new() { OFF_Id = 1, SHI_Id = 200, SHI_DEL_Id = 10, SHI_ADR_Id_From = 301, SHI_ADR_Id_To = 302 });
        int systemInformationAsked = 0;
        using var listener = new LocalListener(r => r.Path.Trim('/') switch
        {
            "ConnectionStringOfficeAndTerminologyDataDB/GetOfficeAndTerminologyDataFromDatabase2" => Reply(OfficeOne()),
            // Asked once for the days ahead; asked again only for the update server's key, after a
            // failure, which it refuses so that the update server is never called.
            "UpdateMainService/GetSystemInformation" when systemInformationAsked++ == 0 => Reply(OrderServices.Row(new { SYS_DTT_Id = 1, SYS_Guid = Guid.NewGuid().ToString(), SYS_DatabaseBackupPath = "", SYS_GenerateScheduledOrdersFutureDays = 0 })),
            "OrdersObjectSchedule/GetAllScheduledOrders" => Reply(new List<ScheduledOrder>
            {
                new ScheduledOrder { OSC_Id = 1, DEL_Id = 10, AutoGenerate = true },
                new ScheduledOrder { OSC_Id = 2, DEL_Id = 11, AutoGenerate = true, Existing = 1 },
                new ScheduledOrder { OSC_Id = 3, DEL_Id = 12 },
            }),
            "Cache/GetOffices" => Reply(SqlTypesOnly(OrderServices.OfficeRow(new Office { OFF_Id = 1, OFF_USR_Id_System = 7 }))),
            "Cache/GetPriceServiceTypes" => Reply(new List<Model.Cache.ResultContainer> { OrderServices.Items(RefreshDataMessage.DataTypes.PriceServiceType, new Model.Cache.PriceServiceType { Id = 9 }) }),
            "OrdersOrderDataStructure/Load" => Reply(template),
            // The service type has no crediting rule.
            "OrdersOrderDataStructure/GetResourceCreditingCandidates" => Reply(OrderServices.Row(new { DLC_Id = (int?)null })),
            "OrdersOrderDataStructure/SaveOrder" => Reply(Saved(r.Body)),
            "DispatchingShipments/UpdateDispatchWindowDelivery" => Reply(new Model.Dispatch.DataContainer()),
            "UpdateMainService/SaveGenerateOrdersLog" => Reply(true),
            _ => Reply(null),
        });
        var handler = WithRemoteServer(listener, () => Program.CreateMainMessageHandler(new ArgumentParser([])));

        handler.CheckForAndGenerateAutoGenerateOrders();

        string[] Bodies(string route) => listener.Requests.Where(r => r.Path.Trim('/') == route).Select(r => r.Body).ToArray();
        Assert.Contains("\"DEL_Id\":10", Assert.Single(Bodies("OrdersOrderDataStructure/Load")));
        var saved = Saved(Assert.Single(Bodies("OrdersOrderDataStructure/SaveOrder")));
        Assert.Equal((false, today, "Weekly"), (saved.DEL_ScheduledTemplate, saved.DEL_OrderDate, saved.DEL_Text));
        Assert.Equal("UpdateMainService/SaveGenerateOrdersLog", listener.Requests[^1].Path.Trim('/'));
    }

    /// <summary>The sent order as the server stores it, under its new id.</summary>
    static Model.Order.Delivery Saved(string body)
    {
        var del = JsonConvert.DeserializeObject<OrderDataStructureSaveOrderParameter>(body, JsonSerializingSettings.GetSetting())!.del;
        del.DEL_Id = 100;
        return del;
    }

    static string? Stop(MainMessageHandler handler)
    {
        handler.StopServer();
        return null;
    }

    /// <summary>The handler made as the program makes it, with remoteserver.txt naming the listener.</summary>
    internal static T WithRemoteServer<T>(LocalListener listener, Func<T> create)
    {
        var path = Path.Combine(Util.GetCurrentDirectory(), "remoteserver.txt");
        File.WriteAllText(path, listener.BaseUrl);
        try
        {
            return create();
        }
        finally
        {
            File.Delete(path);
        }
    }

    static SimpleOfficeAndTerminologyData OfficeOne() => new() { Offices = [new() { OFF_Id = 1, OFF_Default = true }], Terminologies = [] };

    /// <summary>A server answer as the REST server words it.</summary>
    internal static string Reply(object? value) => JsonConvert.SerializeObject(new ResultModel<object> { Result = value }, JsonSerializingSettings.GetSetting());

    /// <summary>The row as a database gives it: the columns of other types (NodaTime's) hold text.</summary>
    static DataSet SqlTypesOnly(DataSet set)
    {
        var table = set.Tables[0];
        foreach (var column in table.Columns.Cast<DataColumn>().Where(c => c.DataType.Namespace != "System").ToList())
        {
            table.Columns.Remove(column);
            table.Columns.Add(column.ColumnName, typeof(string));
        }
        return set;
    }
}
