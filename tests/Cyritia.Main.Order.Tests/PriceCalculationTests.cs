/*
 * Tests price calculation, distance and corrections on a delivery. Cache lists and server tables
 * are filled with only the rows the chain needs: a price list, a collection, a calculation and a
 * generic price. With those rows, CalculatePrice yields a single delivery price row. The other
 * tests check that distance and time entered by hand are kept, and that a correction reverses only
 * the delivery price.
 */
using Microsoft.Extensions.DependencyInjection;
using NodaTime;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using static Cyritia.Main.Order.Tests.OrderServices;
using DataTypes = Cyritia.Main.Model.RefreshDataMessage.DataTypes;

namespace Cyritia.Main.Order.Tests;

public class PriceCalculationTests
{
    /// <summary>
    /// Each case has the form (per kg, price, minimum, expected). A fixed price is taken as it is.
    /// A per-kg price is multiplied by the pricing weight of 250 and raised to the minimum if
    /// lower: 250 × 0.40 = 100, and with a minimum of 120 the result becomes 120.
    /// </summary>
    [Theory]
    // A fixed price per delivery: the row's price as it stands.
    [InlineData(false, 150.0, null, 150.0)]
    // A price per kg of the delivery's pricing weight: 250 kg x 0.40.
    [InlineData(true, 0.40, null, 100.0)]
    // The same, raised to the row's minimum price.
    [InlineData(true, 0.40, 120.0, 120.0)]
    public void Delivery_IsPricedByItsPriceCollection(bool perKg, double price, double? minimum, double expected)
    {
        // One price list with one collection holding one package calculation on the order; its
        // generic price row comes from the server.
        using var sp = OrderServices.Create(s => s
            .AddSingleton(ServerStandIn.For<Server.Interfaces.ICache>((name, _) => name switch
            {
                "GetOffices" => OfficeRow(new Model.Office { OFF_Id = 1, OFF_Name = "Office", OFF_CUR_Id = 1 }),
                "GetPriceCollectionMemberCalculations" => Row(new { OFF_Id = 1, PCM_Id = 1, PCM_PCO_Id = 1, PCM_PCC_Id = 1, PCM_Active = true }),
                "GetPriceCalculationPossibilities" => Row(new { PCP_Id = 1, PCP_PPT_Id = (int)PPT_PricePriceType.Delivery, PCP_PMO_Id = (int)PMO_PriceMode.PackageCalculation, PCP_Name = "Order" }),
                // Per kg: the first unit of the calculation is the weight.
                "GetPriceConditions" => perKg ? Row(new { OFF_Id = 1, APC_Id = 1, APC_PCC_Id = 1, APC_GPC_Id = (int)GPC_GenericPriceCondition.Unit1, APC_PCU_Id = 1, PCU_Name = "kg", PCU_DefaultQuantity = 0m }) : Row(),
                "GetPriceCountableUnits" => Row(new { OFF_Id = 1, PCU_Id = 1, PCU_Name = "kg", PCU_Active = true, PCU_PRD_Id = (int)PRD_PriceDimension.Weight, PCU_PRR_Id = 0, PCU_DimensionFactor = 1m, PCU_LowestUnit = 0m, PCU_Decimals = 0, PCU_DefaultQuantity = (decimal?)null }),
                _ => null,
            }))
            // The service type has no crediting rule.
            .AddSingleton(ServerStandIn.For<Server.Interfaces.Orders.IOrderDataStructure>((name, _) => name == "GetResourceCreditingCandidates" ? Row(new { DLC_Id = (int?)null }) : null))
            .AddSingleton(ServerStandIn.For<Server.Interfaces.Prices.IPrice>((name, _) => name == "GetGenericPrice"
                ? Row(new Model.PriceGenericPrice { PGP_Id = 1, PGP_PCC_Id = 1, PGP_Scale = perKg, PGP_Price = (decimal)price, PGP_MinimumPrice = (decimal?)minimum }) : null)));
        // The cache rows chain into each other through ParentId. Price list 1 covers service type
        // 1, collection 1 sits under price list 1, and calculation 1 sits under collection 1.
        sp.GetRequiredService<Common.ICache>().LoadData([
            Items(DataTypes.PriceServiceType, new PriceServiceType { Id = 1 }),
            Items(DataTypes.Customers, new Customer { Id = 1, CUS_CUR_Id = 1 }),
            Items(DataTypes.PriceLists, new PriceList { Id = 1, Name = "Standard", PLI_CUR_Id = 1 }),
            Items(DataTypes.PriceListServiceTypes, new PriceListServiceType { Id = 1, ParentId = 1, PLT_PST_Id = 1 }),
            Items(DataTypes.PriceCollections, new PriceCollection { Id = 1, ParentId = 1, Name = "All" }),
            Items(DataTypes.PriceCollectionCalculations, new PriceCollectionCalculation { Id = 1, ParentId = 1, PCC_PCP_Id = 1, Name = "Freight" })], null, null);
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var shi = del.AddShipment();
        (del.StartAddress, del.EndAddress) = (shi.AddressFrom, shi.AddressTo);
        (del.DEL_CUS_Id, del.DEL_PLI_Id, del.DEL_PST_Id, del.DEL_PCO_Id) = (1, 1, 1, 1);
        del.DEL_OrderDate = new LocalDate(2040, 1, 2);
        // 250 is the weight the per-kg cases multiply by.
        del.DEL_PricingWeight = 250;

        Assert.True(del.CalculatePrice(1));

        // Single checks that the one calculation produced exactly one price row.
        var pri = Assert.Single(del.DeliveryPrice.Prices);
        Assert.Equal((PPT_PricePriceType.Delivery, 1), (pri.PRI_PPT_Id, pri.PRI_PCC_Id));
        // The unit quantity is the weight, 250, when priced per kg, and null for a fixed price.
        Assert.Equal(perKg ? 250m : null, pri.PRI_UnitQuantity);
        Assert.Equal((decimal)expected, pri.PRI_Price_Pricelist);
        // With only the one row, the standard total equals that row's price-list price.
        Assert.Equal((decimal)expected, del.DeliveryPrice.Price_Standard);
    }

    [Fact]
    public void ManualDistanceAndTime_AreUsedWhenNoRouteIsNeeded()
    {
        // Only the service type is cached. Neither row here has addresses, so the values entered
        // by hand are all there is to go on.
        using var sp = OrderServices.Create(s => OfficeOne(s, new Model.Office { OFF_Id = 1, OFF_Name = "Office", OFF_CUR_Id = 1 }));
        sp.GetRequiredService<Common.ICache>().LoadData([Items(DataTypes.PriceServiceType, new PriceServiceType { Id = 1 })], null, null);
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        del.DEL_PST_Id = 1;
        // Both entered by hand, so no route is asked for.
        (del.DEL_DistanceKM, del.DEL_DrivingTimeMinutes) = (120, 90);

        // With both DEL_DistanceKM and DEL_DrivingTimeMinutes set, the calculated fields take
        // those values: 120 km and 90 minutes.
        del.CalculateDistance();

        Assert.Equal(120m, del.DEL_CalculatedDistanceKM);
        Assert.Equal(90m, del.DEL_CalculatedDrivingTimeMinutes);
    }

    [Fact]
    public void ACorrection_ReversesTheDeliveryPriceAndNotAnEarlierCurrencyCorrection()
    {
        using var sp = OrderServices.Create(s => OfficeOne(s, new Model.Office { OFF_Id = 1, OFF_CUR_Id = 1 }));
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        // The delivery's price of 100 and the currency row an earlier correction left on it.
        del.DeliveryPrice.AddPrices([.. new[] { (PPT_PricePriceType.Delivery, 100m), (PPT_PricePriceType.CorrectionCurrency, -5m) }.Select(p =>
        {
            var pri = sp.GetRequiredService<Price.IPriceObjectFactory>().Create();
            (pri.OFF_Id, pri.PRI_PPT_Id, pri.PRI_Price_Pricelist) = (1, p.Item1, p.Item2);
            return pri;
        })]);
        // A price factor of 1 means the correction reverses the full price.
        var dco = sp.GetRequiredService<IDeliveryCorrectionFactory>().Create(del);
        (dco.OFF_Id, dco.DCO_PriceFactor) = (1, 1);
        var calc = sp.GetRequiredService<Price.PricePriceType.IDeliveryCorrectionFactory>().Create();
        calc.OrderDeliveryCorrection = dco;

        Assert.True(calc.CalculatePrices(1));

        // The result is one Corrections row of −100. The −5 currency row is left out, otherwise
        // the amount would be −95.
        Assert.Equal([(PPT_PricePriceType.Corrections, -100m)], calc.GetPrices().Select(p => (p.PRI_PPT_Id, p.PRI_Price_Standard)));
    }
}
