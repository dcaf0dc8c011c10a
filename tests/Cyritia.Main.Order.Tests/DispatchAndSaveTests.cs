/*
 * Integration tests for the Order services. Each test builds the services through
 * OrderServices.Create and replaces server interfaces with ServerStandIn proxies, which record
 * every call and answer by method name. The tests drive client objects such as the dispatch view
 * model, a delivery, a damage, a package scan and a goods item. They then check the recorded call
 * arguments, the client state afterwards, or both. OrderServer keeps the last saved delivery in a
 * captured variable, so a Save followed by a Load in one test returns that delivery with the ids
 * WithIds gives it. SavedAndLoaded wraps that sequence for tests that need an order already on the
 * server.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Orders;
using static Cyritia.Main.Order.Tests.OrderServices;

namespace Cyritia.Main.Order.Tests;

public class DispatchAndSaveTests
{
    /// <summary>
    /// Covers the full round trip of a drop. The shipment starts unassigned, a drop sends one
    /// Update, and the server's answer is delivered back through the message server. That answer
    /// has to move the shipment onto vehicle 5.
    /// </summary>
    [Fact]
    public void DroppingAShipmentOnAVehicle_SendsTheAssignmentToTheServer_AndItsAnswerMovesTheShipmentToTheVehicle()
    {
        var handlers = new List<(MessageType Type, NewMessage Handler)>();
        // Update answers with the same delivery, now on vehicle 5 and with update counter 2
        // instead of 1. This is the state the dispatch must take over once the answer arrives.
        var shipments = ServerStandIn.For<IShipments>((name, _) => name == nameof(IShipments.Update) ? new DataContainer { Deliveries = { OnBoard(vehicle: 5, counter: 2) } } : null);
        // GetAll loads the shipment with vehicle 0, which makes it unassigned at the start.
        using var sp = OrderServices.Create(s => OfficeOne(s)
            .AddSingleton(ServerStandIn.For<IDispatchV2>((name, _) => name == nameof(IDispatchV2.GetAll) ? new DataContainer { Deliveries = { OnBoard(vehicle: 0, counter: 1) } } : null))
            .AddSingleton(shipments)
            // The message server hands what is sent to those who subscribed to its type.
            .AddSingleton(ServerStandIn.For<IMessageServiceV2>((name, a) =>
            {
                // Subscribe records the message type from argument 1 and the handler from argument
                // 2, so a later Send can reach them.
                if (name == "Subscribe") handlers.Add(((MessageType)a[1]!, (NewMessage)a[2]!));
                // Send passes its model list to every handler whose type equals argument 1, and it
                // does so synchronously inside the Send call. ToList copies the matches first, so
                // a handler that subscribes while being called does not disturb the enumeration.
                if (name == "Send" && a[2] is List<Model.ModelBase> models) handlers.Where(h => h.Type.Equals(a[1])).ToList().ForEach(h => h.Handler(models));
                // Every call on this proxy answers true, whatever its name.
                return true;
            })));
        // Vehicle 5 of office 1 must be in the client cache, or the dispatch has no resource to
        // drop onto.
        sp.GetRequiredService<Common.ICache>().LoadData([Items(Model.RefreshDataMessage.DataTypes.Vehicle, new Model.Cache.Vehicle { Id = 5 })], null, null);
        var dispatch = sp.GetRequiredService<IDispatchViewModelFactory>().Create(1, [], true);
        // subscribe: true makes the dispatch subscribe through the message server above. Without
        // that, the server's answer to Update would reach no handler.
        dispatch.LoadDataNoUI(subscribe: true);
        // Single fails the test if the load gave more than one vehicle 5 or more than one
        // shipment.
        var (vehicle, shipment) = (dispatch.Resources.GetVehicles(1, 5).Single(), dispatch.ShipmentsClone.Single());
        // Precondition: before the drop, shipment 11 of office 1 sits in the unassigned list.
        Assert.True(dispatch.UnassignedShipments.ContainsShipment(1, 11));

        sp.GetRequiredService<DispatchV2.ScheduleView.IScheduledPlannerViewModelFactory>().Create(dispatch)
            .Drop(this, new Common.DragDrop.DragEventArgs { Data = shipment, DragDropTargetViewModel = vehicle });

        // Exactly one Update call is expected for one drop.
        var update = ((ServerStandIn)(object)shipments).Calls.Single(c => c.Name == nameof(IShipments.Update)).Args;
        // Argument positions 0, 1, 3 and 5 must be 1, 11, 1 and 5. Positions 0, 1 and 5 match the
        // office, shipment 11 and vehicle 5.
        Assert.Equal([1, 11, 1, 5], new[] { update[0], update[1], update[3], update[5] });
        // The move may land after Drop returns, so this polls up to 100 times with a 20 ms pause.
        // That waits about two seconds at most and stops as soon as the shipment shows on the
        // vehicle.
        for (var i = 0; i < 100 && !vehicle.Shipments.ContainsShipment(1, 11); i++) Thread.Sleep(20);
        Assert.True(vehicle.Shipments.ContainsShipment(1, 11));
        Assert.False(dispatch.UnassignedShipments.ContainsShipment(1, 11));
    }

    /// <summary>
    /// Builds delivery 10 with shipment 11 for office 1. Vehicle 0 gives resource office 0; any
    /// other vehicle gives 1. Counter sets both the delivery and the shipment update counter, so
    /// OnBoard(5, 2) is the answer that follows OnBoard(0, 1).
    /// </summary>
    static Model.Dispatch.Delivery OnBoard(int vehicle, byte counter) => new()
    {
        OFF_Id = 1, DEL_Id = 10, DEL_DeliveryUpdateCounter = counter,
        Shipments = { new() { OFF_Id = 1, SHI_Id = 11, SHI_DEL_Id = 10, SHI_STS_Id = 1, SHI_OFF_Id_Resource = vehicle == 0 ? 0 : 1, SHI_VHC_Id = vehicle, SHI_ShipmentUpdateCounter = counter } },
    };

    /// <summary>
    /// Checks what Save sends: user 7, the text, and the two shared addresses. It then checks that
    /// Load returns the stored delivery under its new ids, 100 and 200.
    /// </summary>
    [Fact]
    public void Save_HandsTheServerTheDeliveryWithItsShipmentAndAddresses_AndLoadGivesTheSameDeliveryBack()
    {
        var server = OrderServer();
        using var sp = OrderServices.Create(s => OfficeOne(s).AddSingleton(server));
        // Service type 9 must be known to the cache, because the delivery is given DEL_PST_Id 9
        // below.
        sp.GetRequiredService<Common.ICache>().LoadData([Items(Model.RefreshDataMessage.DataTypes.PriceServiceType, new Model.Cache.PriceServiceType { Id = 9 })], null, null);
        var factory = sp.GetRequiredService<IDeliveryFactory>();
        var del = factory.Create(1);
        // The delivery's start and end addresses are set to the shipment's own from and to
        // objects. Because of that, the delivery carries two addresses, not four.
        var shi = del.AddShipment();
        (del.StartAddress, del.EndAddress) = (shi.AddressFrom, shi.AddressTo);
        (del.StartAddress.ADR_Company, del.StartAddress.ADR_ZipCode) = ("Sender Ltd", "1001");
        (del.EndAddress.ADR_Company, del.EndAddress.ADR_ZipCode) = ("Receiver Ltd", "2002");
        (del.DEL_PST_Id, del.DEL_Text) = (9, "Fragile");

        Assert.True(del.Save(7));

        // The delivery sent is argument 0 and the value passed to Save is argument 1.
        var save = ((ServerStandIn)(object)server).Calls.Single(c => c.Name == nameof(IOrderDataStructure.SaveOrder)).Args;
        var (sent, sentShipment) = ((Model.Order.Delivery)save[0]!, ((Model.Order.Delivery)save[0]!).Shipments.Single());
        Assert.Equal((7, "Fragile"), ((int)save[1]!, sent.DEL_Text));
        // Addresses are sent in order, sender first, and the shared objects appear once each.
        Assert.Equal(["Sender Ltd", "Receiver Ltd"], sent.Addresses.Select(a => a.ADR_Company));
        Assert.Equal(("Sender Ltd", "Receiver Ltd", "1001", "2002"),
            (sent.StartAddress.ADR_Company, sent.EndAddress.ADR_Company, sentShipment.AddressFrom.ADR_ZipCode, sentShipment.AddressTo.ADR_ZipCode));

        var loaded = factory.Create(1);
        // Load returns the copy that OrderServer stored on SaveOrder, which is why the ids come
        // back as 100 and 200.
        Assert.True(loaded.Load(1, 100));
        Assert.Equal((100, "Fragile"), (loaded.DEL_Id, loaded.DEL_Text));
        Assert.Equal(200, Assert.Single(loaded.Shipments).SHI_Id);
        Assert.Equal(("Sender Ltd", "1001", "Receiver Ltd", "2002"),
            (loaded.StartAddress.ADR_Company, loaded.StartAddress.ADR_ZipCode, loaded.EndAddress.ADR_Company, loaded.EndAddress.ADR_ZipCode));
    }

    /// <summary>
    /// Saving a damage on a loaded order must pass the order's id, 100, to SaveDamage. It must then
    /// fetch delivery 100 through IShipments.
    /// </summary>
    [Fact]
    public void ADamageSavedUnderALoadedOrder_HasDispatchFetchTheOrderItWasSavedAgainst()
    {
        // Every IShipments call answers with an empty container.
        var shipments = ServerStandIn.For<IShipments>((_, _) => new DataContainer());
        using var sp = OrderServices.Create(s => OfficeOne(s).AddSingleton(OrderServer()).AddSingleton(shipments));
        var loaded = SavedAndLoaded(sp);
        var damage = sp.GetRequiredService<IDamageFactory>().Create(loaded);
        damage.DAM_DAT_Id = 3;
        loaded.Damages.Add(damage);
        // The recorded calls are cleared here, so only calls made by the damage save are counted
        // below.
        var calls = ((ServerStandIn)(object)shipments).Calls;
        calls.Clear();

        Assert.True(damage.Save());

        // Argument 2 of SaveDamage carries the order id the damage was saved under.
        Assert.Equal(100, ((ServerStandIn)(object)sp.GetRequiredService<IOrderDataStructure>()).Calls.Single(c => c.Name == nameof(IOrderDataStructure.SaveDamage)).Args[2]);
        // Arguments 0 and 1 of GetSingleDelivery must be office 1 and delivery 100.
        var fetch = calls.Single(c => c.Name == nameof(IShipments.GetSingleDelivery)).Args;
        Assert.Equal([1, 100], new[] { fetch[0], fetch[1] });
    }

    [Fact]
    public void SavingAPackageScanWithALoadCarrier_SendsItsScanTypeWhereTheServerTakesTheType()
    {
        using var sp = OrderServices.Create(s => OfficeOne(s).AddSingleton(OrderServer()));
        // The scan belongs to a new, unsaved delivery of office 1.
        var scan = sp.GetRequiredService<IPackageScanFactory>().Create(sp.GetRequiredService<IDeliveryFactory>().Create(1));
        (scan.PSC_PSY_Id, scan.PSC_LCA_Id) = (Model.Tables.PSY_PackageScanType.Arrival, 4);

        Assert.True(scan.Save());

        // The server hands the value after UPS_Id to the stored procedure as the scan type.
        var save = ((ServerStandIn)(object)sp.GetRequiredService<IOrderDataStructure>()).Calls.Single(c => c.Name == nameof(IOrderDataStructure.SavePackageScan)).Args;
        // Positions 9 and 15 must both hold 5.
        Assert.Equal([5, 5], new[] { save[9], save[15] });
    }

    [Fact]
    public void TakingTheLoadedPackageOffAGoodsItem_SavesTheItemWithoutAPackage()
    {
        using var sp = OrderServices.Create(s => OfficeOne(s).AddSingleton(OrderServer()));
        // The order is saved and loaded first, so the later Save below is its second SaveOrder
        // call.
        var del = SavedAndLoaded(sp);
        // Goods item 7 on package 5, linked as Load links them; then the package is taken off.
        var item = sp.GetRequiredService<IGoodsItemFactory>().Create(del, new Model.Order.GoodsItem { OFF_Id = 1, GOI_Id = 7, GOI_PAC_Id = 5 });
        item.Package = sp.GetRequiredService<IPackageFactory>().Create(del, new Model.Order.Package { OFF_Id = 1, PAC_Id = 5 });
        del.GoodsItems.Add(item);
        // Removing the package has to clear GOI_PAC_Id on the client side.
        item.Package = null;

        Assert.True(del.Save(7));

        // With no package attached, the server keeps the item's GOI_PAC_Id.
        var save = ((ServerStandIn)(object)sp.GetRequiredService<IOrderDataStructure>()).Calls.Last(c => c.Name == nameof(IOrderDataStructure.SaveOrder)).Args;
        // Last selects the SaveOrder call from this test's Save, not the one SavedAndLoaded made.
        Assert.Equal(0, ((Model.Order.Delivery)save[0]!).GoodsItems.Single().GOI_PAC_Id);
    }

    /// <summary>
    /// The code list shows only rows that have a vehicle. A row with SER_VHC_Id unset adds nothing,
    /// not even a separator.
    /// </summary>
    [Fact]
    public void ExtraResourceCodes_ListTheChosenVehicle_AndPassOverARowWithNoResourceYet()
    {
        using var sp = OrderServices.Create(s => OfficeOne(s));
        sp.GetRequiredService<Common.ICache>().LoadData([Items(Model.RefreshDataMessage.DataTypes.Vehicle, new Model.Cache.Vehicle { Id = 5, Code = "TRK5" })], null, null);
        var shi = sp.GetRequiredService<IDeliveryFactory>().Create(1).AddShipment();
        var extras = sp.GetRequiredService<IShipmentExtraResourceFactory>();
        var (truck, notChosen) = (extras.Create(shi), extras.Create(shi));
        truck.SER_VHC_Id = 5;
        shi.ExtraResources.Add(truck);
        shi.ExtraResources.Add(notChosen);

        // The expected result is exactly "TRK5", so the empty row adds no trailing separator.
        Assert.Equal("TRK5", shi.ExtraResourcesCodes);
    }

    [Fact]
    public void SettingADriverAndVehicleOnAShipment_KeepsBoth()
    {
        using var sp = OrderServices.Create(s => OfficeOne(s));
        var shi = sp.GetRequiredService<IDeliveryFactory>().Create(1).AddShipment();

        // Both ids are passed in one call; the assertion checks that neither overwrites the other.
        shi.SetResource(1, EMP_Id: 5, VHC_Id: 6);

        Assert.Equal((5, 6), (shi.SHI_EMP_Id, shi.SHI_VHC_Id));
    }

    /// <summary>The order server: it stores a saved order and hands it back with its new ids, finds no crediting rule
    /// for the service type, and stores a damage as damage 5 and a package scan as scan 8.</summary>
    static IOrderDataStructure OrderServer()
    {
        // Shared by the SaveOrder and Load answers. A Load before any save returns null.
        Model.Order.Delivery? stored = null;
        return ServerStandIn.For<IOrderDataStructure>((name, args) => name switch
        {
            nameof(IOrderDataStructure.SaveOrder) => stored = WithIds((Model.Order.Delivery)args[0]!),
            nameof(IOrderDataStructure.Load) => stored,
            nameof(IOrderDataStructure.GetResourceCreditingCandidates) => Row(new { DLC_Id = (int?)null }),
            nameof(IOrderDataStructure.SaveDamage) => Row(new { DAM_Id = 5, DAM_CreateDate = DateTime.Now, DAM_ModifiedDate = (DateTime?)null }),
            nameof(IOrderDataStructure.SavePackageScan) => Row(new { OFF_Id = 1, PSC_Id = 8 }),
            _ => null,
        });
    }

    /// <summary>An order saved through the order server and loaded back as order 100.</summary>
    static Data.Delivery SavedAndLoaded(IServiceProvider sp)
    {
        sp.GetRequiredService<Common.ICache>().LoadData([Items(Model.RefreshDataMessage.DataTypes.PriceServiceType, new Model.Cache.PriceServiceType { Id = 9 })], null, null);
        var factory = sp.GetRequiredService<IDeliveryFactory>();
        var del = factory.Create(1);
        var shi = del.AddShipment();
        (del.StartAddress, del.EndAddress) = (shi.AddressFrom, shi.AddressTo);
        del.DEL_PST_Id = 9;
        // Save must succeed here, otherwise the test fails before Load runs.
        Assert.True(del.Save(7));
        var loaded = factory.Create(1);
        Assert.True(loaded.Load(1, 100));
        return loaded;
    }

    /// <summary>
    /// The JSON round trip gives a separate copy, so later edits to the client's delivery do not
    /// change what Load returns.
    /// </summary>
    static Model.Order.Delivery WithIds(Model.Order.Delivery sent)
    {
        var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.Order.Delivery>(Newtonsoft.Json.JsonConvert.SerializeObject(sent))!;
        // RecreateReferences is called on the copy before the lines below read StartAddress,
        // EndAddress and each shipment's addresses.
        saved.RecreateReferences();
        saved.DEL_Id = 100;
        // Ids follow list position: the first address gets 301 and the second 302.
        saved.Addresses.ForEach(a => a.ADR_Id = 301 + saved.Addresses.IndexOf(a));
        (saved.DEL_ADR_Id_Start, saved.DEL_ADR_Id_End) = (saved.StartAddress.ADR_Id, saved.EndAddress.ADR_Id);
        // Every shipment gets id 200 and delivery 100. It also takes its from and to address ids
        // from the numbers assigned above.
        saved.Shipments.ForEach(s => (s.SHI_Id, s.SHI_DEL_Id, s.SHI_ADR_Id_From, s.SHI_ADR_Id_To) = (200, 100, s.AddressFrom.ADR_Id, s.AddressTo.ADR_Id));
        return saved;
    }
}
