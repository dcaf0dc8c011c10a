/*
 * Tests for auto-dispatch route planning in the program's service container. IRoutes is replaced
 * by a class that offers one dated direct route, 08:00 to 16:00 pickup, and the server's
 * auto-dispatch interface answers with empty data. Each planning test loads a price service type
 * marked single leg into the cache, builds a delivery with one shipment on a fixed day, and sets
 * an earliest pickup time. Other tests check that the real IRoutes asks the server once per street
 * number and that ShipmentResourceStorage gives each shipment its own subcontractor back.
 */
using Microsoft.Extensions.DependencyInjection;
using NodaTime;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Tests;

public class AutoDispatchTests
{
    /// <summary>
    /// One day serves as order date, pickup date and route date, so all of them agree.
    /// </summary>
    static readonly LocalDate Day = new(2040, 1, 2);

    [Theory]
    // Ready at 10:00, before the route's 16:00 pickup cutoff.
    [InlineData(10, 1)]
    // Ready at 18:00, after the cutoff: no plan.
    [InlineData(18, 0)]
    public void GetRoutePlans_PicksTheDirectRouteWhosePickupTimeFits(int readyHour, int expectedRoute)
    {
        // The IRoutes below replaces the program's own, so planning only sees its direct route.
        using var sp = OrderServices.Create(s => s
            .AddSingleton<IRoutes, OneDirectRoute>()
            // The server's route capacities come back empty: no route is full.
            .AddSingleton(ServerStandIn.For<Server.Interfaces.Orders.IAutoDispatch>()));
        // The service type says "single leg", so the order is planned on direct routes.
        sp.GetRequiredService<Common.ICache>().LoadData([OrderServices.Items(Model.RefreshDataMessage.DataTypes.PriceServiceType,
            new Model.Cache.PriceServiceType { Id = 1, PST_AutoDispatchSingleLeg = true })], null, null);
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var shi = del.AddShipment();
        // Start and end point at the shipment's own addresses.
        del.StartAddress = shi.AddressFrom;
        del.EndAddress = shi.AddressTo;
        // Service type 1 is the single-leg entry loaded into the cache.
        del.DEL_PST_Id = 1;
        del.DEL_OrderDate = Day;
        // readyHour counts hours from midnight: 10 gives 10:00 inside the route's 08:00 to 16:00
        // pickup window, 18 gives 18:00 after it.
        shi.SHI_EarliestPickupDateTime = Day.ToDateTimeUnspecified().AddHours(readyHour);
        shi.SHI_TTY_Id_EarliestPickupTime = TTY_TimeType.ManualEdit;

        var plans = sp.GetRequiredService<IAutoDispatchFactory>().Create().GetRoutePlans(del);

        // SingleOrDefault gives 1 for one plan and 0 for none, so an expected 0 means no plan, and
        // two plans throw.
        Assert.Equal(expectedRoute, plans.Select(p => p.Routes.Single().ROU_Id).SingleOrDefault());
    }

    [Fact]
    public void GetRoutePlans_FindsTheDirectRoute_WhenTheRepositoryHasNoPickupLineHaulOrDeliveryList()
    {
        using var sp = OrderServices.Create(s => s
            .AddSingleton<IRoutes, OnlyADirectRoute>()
            .AddSingleton(ServerStandIn.For<Server.Interfaces.Orders.IAutoDispatch>()));
        sp.GetRequiredService<Common.ICache>().LoadData([OrderServices.Items(Model.RefreshDataMessage.DataTypes.PriceServiceType,
            new Model.Cache.PriceServiceType { Id = 1, PST_AutoDispatchSingleLeg = true })], null, null);
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var shi = del.AddShipment();
        (del.StartAddress, del.EndAddress, del.DEL_PST_Id, del.DEL_OrderDate) = (shi.AddressFrom, shi.AddressTo, 1, Day);
        (shi.SHI_EarliestPickupDateTime, shi.SHI_TTY_Id_EarliestPickupTime) = (Day.ToDateTimeUnspecified().AddHours(10), TTY_TimeType.ManualEdit);

        var plans = sp.GetRequiredService<IAutoDispatchFactory>().Create().GetRoutePlans(del);

        // Planning must still return the direct route when the pickup, line-haul and delivery
        // lookups give null instead of an empty list.
        Assert.Equal(1, plans.Single().Routes.Single().ROU_Id);
    }

    [Fact]
    public void GetDirectRoutes_GivesEachStreetNumberTheRoutesTheServerFindsForIt()
    {
        // The server's direct route for an address is numbered after its street number.
        using var sp = OrderServices.Create(s => s.AddSingleton(ServerStandIn.For<Server.Interfaces.Orders.IAutoDispatch>((name, a) =>
            name == nameof(Server.Interfaces.Orders.IAutoDispatch.GetDirectRoutesModel)
                ? new Model.AutoDispatch.RoutesResult { Routes = [new() { OFF_Id = 1, ROU_Id = int.Parse((string)a[7]!) }] } : null)));
        // The program's own IRoutes; only the server interface is replaced here.
        var routes = sp.GetRequiredService<IRoutes>();
        // Every argument is fixed except the sending street number; the eighth server argument is
        // parsed as the route id.
        int RouteFrom(string streetNo) => routes.GetDirectRoutes(1, Day, 0, 1, "1001", "Town", "Main Street", streetNo, 1, "2002", "City", "High Street", "1").Single().ROU_Id;

        // Street numbers 12 and 14 give routes 12 and 14, so the second call is not answered with
        // the first call's result for the same zip code and street.
        Assert.Equal((12, 14), (RouteFrom("12"), RouteFrom("14")));
    }

    [Fact]
    public void RestoringResources_GivesTheSecondShipmentFromAnAddressItsOwn_WhenTheFirstKeptItsResource()
    {
        using var sp = OrderServices.Create();
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        // Two shipments of one delivery that leave from the same zip code.
        var (first, second) = (del.AddShipment(), del.AddShipment());
        (first.AddressFrom.ADR_ZipCode, second.AddressFrom.ADR_ZipCode) = ("1001", "1001");
        first.SetResource(1, SCO_Id: 5);
        second.SetResource(1, SCO_Id: 6);
        var storage = new ShipmentResourceStorage();
        // The resources are stored while each shipment still holds its own subcontractor.
        storage.StoreShipmentResources(del);

        // After the rebuild the first shipment still has its subcontractor, the second has none.
        second.SetResource(0);
        // Only shipments with no resource get one back, so the second must regain 6 and not the 5
        // its neighbour from the same zip code still has.
        storage.RestoreShipmentResourcesForShipmentsWithoutResources(del);

        Assert.Equal((5, 6), (first.SHI_SCO_Id, second.SHI_SCO_Id));
    }

    /// <summary>The direct route below, while the repository hands back no pickup, line-haul or delivery list.</summary>
    class OnlyADirectRoute(IRouteFactory routeFactory) : OneDirectRoute(routeFactory)
    {
        /// <summary>
        /// Returns null instead of an empty list for pickup, delivery and line-haul lookups; the
        /// null-forgiving operator only silences the compiler's warning.
        /// </summary>
        public override List<Route> GetPickupRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo) => null!;
        public override List<Route> GetDeliveryRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo) => null!;
        public override List<Route> GetLineHaulRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays) => null!;
    }

    /// <summary>One direct route, 08:00 to 16:00 pickup, that the server finds for any pair of addresses.</summary>
    class OneDirectRoute : IRoutes
    {
        /// <summary>
        /// An undated template; each lookup hands out a dated clone of it.
        /// </summary>
        readonly Route _route;

        public OneDirectRoute(IRouteFactory routeFactory)
        {
            _route = routeFactory.Create();
            (_route.ROU_Id, _route.ROU_Name, _route.ROU_SharingPoints) = (1, "Route 1", 1);
            (_route.AUD_EarliestTime_From, _route.AUD_LatestTime_From) = (new LocalTime(8, 0), new LocalTime(16, 0));
            // The group list holds only id 0.
            _route.RouteGroupIds.Add(0);
        }

        public List<Route> GetDirectRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_to)
        {
            // Cloning keeps ROU_Date off the template and off earlier results, so each day asked
            // for gets its own instance.
            var dated = _route.Clone();
            dated.ROU_Date = ROU_Date; // the instance of the day asked for
            return [dated];
        }
        // Direct routes only: nothing via a terminal.
        public virtual List<Route> GetPickupRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo) => [];
        public virtual List<Route> GetDeliveryRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo) => [];
        public virtual List<Route> GetLineHaulRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays) => [];
        /// <summary>
        /// Returns the undated template for any id.
        /// </summary>
        public Route GetRoute(int OFF_Id, int ROU_Id) => _route;
        public void ClearCache() { }
    }
}
