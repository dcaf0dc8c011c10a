using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Order.Tests;

public class DispatchAndSaveTests
{
    [Fact]
    public void IncomingDelivery_TakesTheShipmentTheServerPutOnAVehicleOffTheUnassignedLists()
    {
        // The server's dispatch data: one delivery whose one shipment has no resource yet.
        var board = new DataContainer { Deliveries = { OnBoard(vehicle: 0, counter: 1) } };
        using var sp = OrderServices.Create(s => s.AddSingleton(Recorder.For<IDispatchV2>((name, _) => name == nameof(IDispatchV2.GetAll) ? board : null)));
        var dispatch = sp.GetRequiredService<IDispatchViewModelFactory>().Create(1, [], true);
        dispatch.LoadDataNoUI(subscribe: false);
        Assert.True(dispatch.UnassignedShipments.ContainsShipment(1, 11));

        // The server publishes the delivery again after the shipment was assigned to vehicle 5.
        dispatch.LocalIncomingMessage(OnBoard(vehicle: 5, counter: 2));

        Assert.False(dispatch.UnassignedShipments.ContainsShipment(1, 11));
        Assert.False(dispatch.UnassignedResourceShipments.ContainsShipment(1, 11));
        Assert.Equal(5, dispatch.ShipmentsClone.Single(s => s.SHI_Id == 11).SHI_VHC_Id);
    }

    static Model.Dispatch.Delivery OnBoard(int vehicle, byte counter) => new()
    {
        OFF_Id = 1, DEL_Id = 10, DEL_DeliveryUpdateCounter = counter,
        Shipments = { new() { OFF_Id = 1, SHI_Id = 11, SHI_DEL_Id = 10, SHI_STS_Id = 1, SHI_OFF_Id_Resource = vehicle == 0 ? 0 : 1, SHI_VHC_Id = vehicle, SHI_ShipmentUpdateCounter = counter } },
    };

    [Fact]
    public void Save_HandsTheServerTheDeliveryWithItsShipmentAndAddresses_AndLoadGivesTheSameDeliveryBack()
    {
        Model.Order.Delivery? stored = null;
        var server = Recorder.For<IOrderDataStructure>((name, args) => name switch
        {
            // The server stores the order and hands it back with its new ids.
            nameof(IOrderDataStructure.SaveOrder) => stored = WithIds((Model.Order.Delivery)args[0]!),
            nameof(IOrderDataStructure.Load) => stored,
            // The service type has no crediting rule.
            nameof(IOrderDataStructure.GetResourceCreditingCandidates) => NoCreditingRule(),
            _ => null,
        });
        using var sp = OrderServices.Create(s => s.AddSingleton(server)
            .AddSingleton(Recorder.For<Server.Interfaces.ICache>((name, _) => name == nameof(Server.Interfaces.ICache.GetOffices) ? OfficeRow() : null))
            .AddSingleton(Recorder.For<Server.Interfaces.IConnectionStringOfficeAndTerminologyDataDB>((_, _) =>
                new Model.SimpleOfficeAndTerminologyData { Offices = [new() { OFF_Id = 1, OFF_Default = true }], Terminologies = [] })));
        sp.GetRequiredService<Common.ICache>().LoadData([new Model.Cache.ResultContainer { OFF_Id = 1, DataType = Model.RefreshDataMessage.DataTypes.PriceServiceType,
            Items = { new Model.Cache.PriceServiceType { OFF_Id = 1, Id = 9 } } }], null, null);
        var factory = sp.GetRequiredService<IDeliveryFactory>();
        var del = factory.Create(1);
        var shi = del.AddShipment();
        (del.StartAddress, del.EndAddress) = (shi.AddressFrom, shi.AddressTo);
        (del.StartAddress.ADR_Company, del.StartAddress.ADR_ZipCode) = ("Sender Ltd", "1001");
        (del.EndAddress.ADR_Company, del.EndAddress.ADR_ZipCode) = ("Receiver Ltd", "2002");
        (del.DEL_PST_Id, del.DEL_Text) = (9, "Fragile");

        Assert.True(del.Save(7));

        var sent = (Model.Order.Delivery)((Recorder)(object)server).Calls.Single(c => c.Name == nameof(IOrderDataStructure.SaveOrder)).Args[0]!;
        Assert.Equal(7, ((Recorder)(object)server).Calls.Single(c => c.Name == nameof(IOrderDataStructure.SaveOrder)).Args[1]);
        Assert.Equal("Fragile", sent.DEL_Text);
        var sentShipment = Assert.Single(sent.Shipments);
        Assert.Equal(["Sender Ltd", "Receiver Ltd"], sent.Addresses.Select(a => a.ADR_Company));
        Assert.Equal(("Sender Ltd", "Receiver Ltd", "1001", "2002"),
            (sent.StartAddress.ADR_Company, sent.EndAddress.ADR_Company, sentShipment.AddressFrom.ADR_ZipCode, sentShipment.AddressTo.ADR_ZipCode));

        var loaded = factory.Create(1);
        Assert.True(loaded.Load(1, 100));
        Assert.Equal((100, "Fragile"), (loaded.DEL_Id, loaded.DEL_Text));
        Assert.Equal(200, Assert.Single(loaded.Shipments).SHI_Id);
        Assert.Equal(("Sender Ltd", "1001", "Receiver Ltd", "2002"),
            (loaded.StartAddress.ADR_Company, loaded.StartAddress.ADR_ZipCode, loaded.EndAddress.ADR_Company, loaded.EndAddress.ADR_ZipCode));
    }

    static Model.Order.Delivery WithIds(Model.Order.Delivery sent)
    {
        var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.Order.Delivery>(Newtonsoft.Json.JsonConvert.SerializeObject(sent))!;
        saved.RecreateReferences();
        saved.DEL_Id = 100;
        saved.Addresses.ForEach(a => a.ADR_Id = 301 + saved.Addresses.IndexOf(a));
        (saved.DEL_ADR_Id_Start, saved.DEL_ADR_Id_End) = (saved.StartAddress.ADR_Id, saved.EndAddress.ADR_Id);
        saved.Shipments.ForEach(s => (s.SHI_Id, s.SHI_DEL_Id, s.SHI_ADR_Id_From, s.SHI_ADR_Id_To) = (200, 100, s.AddressFrom.ADR_Id, s.AddressTo.ADR_Id));
        return saved;
    }

    /// <summary>Office 1 as the server's office query gives it: every column the office cache reads, at its default.</summary>
    static System.Data.DataSet OfficeRow()
    {
        var table = new System.Data.DataTable();
        var values = new List<object>();
        foreach (var p in typeof(Model.Office).GetProperties().Where(p => p.Name.StartsWith("OFF_")))
        {
            var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (type.IsEnum) type = Enum.GetUnderlyingType(type);
            if (type != typeof(string) && !type.IsValueType) continue;
            table.Columns.Add(p.Name, type);
            values.Add(p.Name == "OFF_Id" ? 1 : type == typeof(string) ? "" : Activator.CreateInstance(type)!);
        }
        foreach (var (name, value) in new (string, object)[] { ("OFF_Guid", Guid.NewGuid()), ("SYS_Guid", Guid.Empty), ("OFF_HasBackgroundInternetImage", false),
            ("OFF_HasInternetImage", false), ("OFF_HasLargeImage", false), ("OFF_HasSmallImage", false), ("OFF_BackgroundInternetImage", DBNull.Value),
            ("OFF_InternetImage", DBNull.Value), ("OFF_LargeImage", DBNull.Value), ("OFF_SmallImage", DBNull.Value), ("OFF_OvtNumber", ""), ("OFF_VatNumber", "") })
            if (!table.Columns.Contains(name)) { table.Columns.Add(name, typeof(object)); values.Add(value); }
        table.Rows.Add(values.ToArray());
        return new System.Data.DataSet { Tables = { table } };
    }

    static System.Data.DataSet NoCreditingRule()
    {
        var table = new System.Data.DataTable();
        table.Columns.Add("DLC_Id", typeof(int));
        table.Rows.Add(DBNull.Value);
        return new System.Data.DataSet { Tables = { table } };
    }

    /// <summary>Stands in for a server interface: records each call and answers from the test's data.</summary>
    public class Recorder : DispatchProxy
    {
        public readonly List<(string Name, object?[] Args)> Calls = [];
        Func<string, object?[], object?> _answer = (_, _) => null;

        public static T For<T>(Func<string, object?[], object?> answer) where T : class
        {
            var proxy = Create<T, Recorder>();
            ((Recorder)(object)proxy)._answer = answer;
            return proxy;
        }

        protected override object? Invoke(MethodInfo? method, object?[]? args)
        {
            Calls.Add((method!.Name, args ?? []));
            return _answer(method.Name, args ?? [])
                ?? (method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null);
        }
    }
}
