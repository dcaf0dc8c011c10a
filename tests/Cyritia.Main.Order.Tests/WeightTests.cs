/*
 * Tests the weight calculator. Two package lines are turned into package dimensions, then into
 * weight and volume totals, then into a chargeable weight, with the volume factor and the
 * per-package flag of the loaded weight calculation deciding the outcome. A second test checks
 * that a collection freight takes over a child delivery's calculated dimensions.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.CalculateWeights;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Tests;

public class WeightTests
{
    [Theory]
    // Per delivery: weight 100 + 2 x 90 = 280, volume 1.0 + 2 x 0.25 = 1.5 m3 x 200 = 300 kg.
    [InlineData(false, 300)]
    // Per package: max(100, 200) + max(180, 100) = 380.
    [InlineData(true, 380)]
    public void TwoPackages_GiveDimensionAndChargeableWeight(bool pricingWeightPerPackage, decimal chargeable)
    {
        using var sp = OrderServices.Create();
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var packages = sp.GetRequiredService<IPackageFactory>();
        // Quantity multiplies a line, so the second line's 90 kg and 0.25 m3 each count twice.
        foreach (var (quantity, weight, volume) in new[] { (1, 100m, 1.0m), (2, 90m, 0.25m) })
        {
            var pac = packages.Create(del);
            pac.PAC_Quantity = quantity;
            pac.PAC_Weight = weight;
            pac.PAC_Volume = volume;
            del.Packages.Add(pac);
        }
        var wca = sp.GetRequiredService<IWeightCalculationFactory>().Create();
        // The volume factor turns cubic metres into kilograms: 1.5 m3 x 200 = 300 kg.
        wca.Load(new Model.Cache.WeightCalculation { OFF_Id = 1, WCA_VolumeFactor = 200, WCA_PricingWeightPerPackage = pricingWeightPerPackage });
        var calculator = sp.GetRequiredService<IWeightFactorCalculator>();

        var weights = calculator.CalculateWeights(calculator.GetPackagesDimensions(del, wca), wca);

        Assert.Equal(280m, weights.Weight);
        Assert.Equal(300m, weights.Volume);
        // Per delivery, the larger total wins, max(280, 300) = 300. Per package, each line first
        // takes its own larger value, and that sum is higher.
        Assert.Equal(chargeable, calculator.CalculatePricingWeight(weights, del, wca));
    }

    /// <summary>
    /// The server knows office 1, and its CalcCollectionFreightWeights call returns one row whose
    /// DEL_Id is null.
    /// </summary>
    [Fact]
    public void ACollectionFreight_TakesTheValuesOfItsFirstUnsavedChild()
    {
        // The server holds no other child of the collection freight.
        using var sp = OrderServices.Create(s => OrderServices.OfficeOne(s)
            .AddSingleton(ServerStandIn.For<Server.Interfaces.Orders.IOrderDataStructure>((name, _) => name == "CalcCollectionFreightWeights" ? OrderServices.Row(new { DEL_Id = (int?)null }) : null)));
        var deliveries = sp.GetRequiredService<IDeliveryFactory>();
        var parent = deliveries.Create(1);
        // The child has no id, so it is unsaved, and only its calculated fields are set.
        var child = deliveries.Create(1);
        (child.DEL_CalculatedWeight, child.DEL_CalculatedVolume, child.DEL_CalculatedArea, child.DEL_CalculatedLoadMeter) = (250, 1.5m, 2, 3);

        // The parent copies the child's calculated values into its own weight, volume, area and
        // load meter, and counts the child as one expected freight.
        parent.UpdateCollectionFreightDimensions(child);

        Assert.Equal<(decimal?, decimal?, decimal?, decimal?)>((250m, 1.5m, 2m, 3m), (parent.DEL_Weight, parent.DEL_Volume, parent.DEL_Area, parent.DEL_LoadMeter));
        Assert.Equal(1, parent.DEL_ExpectedFreights);
    }
}
