using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using NodaTime;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Tests;

public class AutoDispatchTests
{
    static readonly LocalDate Day = new(2040, 1, 2);

    [Theory]
    // Both ends in one route's area, ready at 10:00, before its 16:00 pickup cutoff.
    [InlineData("1001", "1002", 10, 1)]
    [InlineData("2001", "2002", 10, 2)]
    // Ready at 18:00, after the cutoff: no plan.
    [InlineData("1001", "1002", 18, 0)]
    // Outside every area: no plan.
    [InlineData("3001", "1002", 10, 0)]
    public void GetRoutePlans_PicksTheRouteWhoseAreaAndTimeFit(string zipFrom, string zipTo, int readyHour, int expectedRoute)
    {
        using var sp = OrderServices.Create(s => s
            .AddSingleton<IRoutes, TwoAreaRoutes>()
            // The server's route capacities come back empty: no route is full.
            .AddSingleton(DispatchProxy.Create<Server.Interfaces.Orders.IAutoDispatch, EmptyServerAnswer>()));
        // The service type says "single leg", so the order is planned on direct routes.
        sp.GetRequiredService<Common.ICache>().LoadData([new Model.Cache.ResultContainer { OFF_Id = 1, DataType = Model.RefreshDataMessage.DataTypes.PriceServiceType,
            Items = { new Model.Cache.PriceServiceType { OFF_Id = 1, Id = 1, PST_AutoDispatchSingleLeg = true } } }], null, null);
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var shi = del.AddShipment();
        del.StartAddress = shi.AddressFrom;
        del.EndAddress = shi.AddressTo;
        del.StartAddress.ADR_ZipCode = zipFrom;
        del.EndAddress.ADR_ZipCode = zipTo;
        del.DEL_PST_Id = 1;
        del.DEL_OrderDate = Day;
        shi.SHI_EarliestPickupDateTime = Day.ToDateTimeUnspecified().AddHours(readyHour);
        shi.SHI_TTY_Id_EarliestPickupTime = TTY_TimeType.ManualEdit;

        var plans = sp.GetRequiredService<IAutoDispatchFactory>().Create().GetRoutePlans(del);

        Assert.Equal(expectedRoute, plans.Select(p => p.Routes.Single().ROU_Id).SingleOrDefault());
    }

    /// <summary>Two direct routes, each taking orders with both ends in its own zip codes.</summary>
    class TwoAreaRoutes : IRoutes
    {
        readonly Dictionary<string, Route> _byZip = new();

        public TwoAreaRoutes(IRouteFactory routeFactory)
        {
            foreach (var id in new[] { 1, 2 })
            {
                var r = routeFactory.Create();
                (r.ROU_Id, r.ROU_Name, r.ROU_SharingPoints) = (id, "Route " + id, 1);
                (r.AUD_EarliestTime_From, r.AUD_LatestTime_From) = (new LocalTime(8, 0), new LocalTime(16, 0));
                r.RouteGroupIds.Add(0);
                foreach (var zip in new[] { $"{id}001", $"{id}002" })
                    _byZip[zip] = r;
            }
        }

        List<Route> Serving(LocalDate date, string zipFrom, string zipTo)
        {
            if (!_byZip.TryGetValue(zipFrom, out var r) || _byZip.GetValueOrDefault(zipTo) != r)
                return [];
            var dated = r.Clone();
            dated.ROU_Date = date; // the instance of the day asked for
            return [dated];
        }

        public List<Route> GetDirectRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_to)
            => Serving(ROU_Date, ZipCode_From, ZipCode_To);
        // Direct routes only: nothing via a terminal.
        public List<Route> GetPickupRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo) => [];
        public List<Route> GetDeliveryRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo) => [];
        public List<Route> GetLineHaulRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays) => [];
        public Route GetRoute(int OFF_Id, int ROU_Id) => _byZip.Values.First(r => r.ROU_Id == ROU_Id);
        public void ClearCache() { }
    }

    public class EmptyServerAnswer : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) => null;
    }
}
