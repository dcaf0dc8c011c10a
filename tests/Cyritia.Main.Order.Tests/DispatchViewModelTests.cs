/*
 * Tests the dispatch view model and shipment status logic on services with a single known office.
 * The tests cover an empty master resource list, a status taken from the delivery life cycle when
 * the route is unknown, and a sort time that follows a changed latest pickup time.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Order.DispatchV2;

namespace Cyritia.Main.Order.Tests;

public class DispatchViewModelTests
{
    /// <summary>
    /// An office whose master resources are vehicles, but which has no vehicle, must give an empty
    /// list and no selection.
    /// </summary>
    [Fact]
    public void MasterResources_OfAnOfficeWithoutVehicles_IsTheEmptyListWithNothingSelected()
    {
        // The server knows office 1, whose master resources are vehicles, and no vehicle of it.
        using var sp = OrderServices.Create(s => OrderServices.OfficeOne(s, new Model.Office { OFF_Id = 1, OFF_MRT_Id = (int)Model.Tables.MRT_MasterResourceType.Vehicle }));
        var dispatch = sp.GetRequiredService<IDispatchViewModelFactory>().Create(1, [], true);

        Assert.Empty((IEnumerable<object>)dispatch.MasterResources);
        Assert.Null(dispatch.MasterResource);
    }

    /// <summary>
    /// Route 9 is not in the cache, so the status comes from the life cycle. Service type 1 leads
    /// to life cycle 2, and that life cycle starts at status 3.
    /// </summary>
    [Fact]
    public void SetStatus_OfAShipmentOnARouteTheCacheDoesNotKnow_TakesTheLifeCycleStatus()
    {
        using var sp = OrderServices.Create(s => OrderServices.OfficeOne(s));
        sp.GetRequiredService<Common.ICache>().LoadData([
            OrderServices.Items(Model.RefreshDataMessage.DataTypes.PriceServiceType, new Model.Cache.PriceServiceType { Id = 1, PST_DLC_Id = 2 }),
            OrderServices.Items(Model.RefreshDataMessage.DataTypes.DeliveryLifeCycles, new Model.Cache.DeliveryLifeCycle { Id = 2, DLC_STS_Id_Start = 3 })], null, null);
        var del = sp.GetRequiredService<Data.IDeliveryFactory>().Create(1);
        var shi = del.AddShipment();
        del.DEL_PST_Id = 1;
        (shi.SHI_STY_Id, shi.SHI_ROU_Id) = (Model.Tables.STY_ShipmentType.Delivery, 9);

        // SetStatus must report success and set SHI_STS_Id to the start status 3.
        Assert.True(shi.SetStatus());
        Assert.Equal(3, shi.SHI_STS_Id);
    }

    [Fact]
    public void ANewLatestPickupTime_IsTheNextStatusSortKeyBeforePickup()
    {
        // GetAll answers with a single unassigned shipment 11 in status 1.
        using var sp = OrderServices.Create(s => OrderServices.OfficeOne(s).AddSingleton(ServerStandIn.For<Server.Interfaces.Dispatching.IDispatchV2>((name, _) => name == "GetAll"
            ? new Model.Dispatch.DataContainer { Deliveries = { new() { OFF_Id = 1, DEL_Id = 10, Shipments = { new() { OFF_Id = 1, SHI_Id = 11, SHI_DEL_Id = 10, SHI_STS_Id = 1 } } } } } : null)));
        var dispatch = sp.GetRequiredService<IDispatchViewModelFactory>().Create(1, [], true);
        // subscribe: false, because this test sends no messages.
        dispatch.LoadDataNoUI(subscribe: false);
        var shipment = dispatch.ShipmentsClone.Single();

        // Changing the pickup time after loading must be reflected straight away in
        // LatestTimeNextStatusSorting.
        shipment.SHI_LatestPickupDateTime = new DateTime(2040, 1, 2);

        Assert.Equal(new DateTime(2040, 1, 2), shipment.LatestTimeNextStatusSorting);
    }
}
