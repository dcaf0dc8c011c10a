using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Microsoft.Extensions.Logging.Abstractions;

namespace Cyritia.Main.Common.Tests;

public class CacheItemTests
{
    [Fact]
    public void UpdateList_KeepsAnItemAlreadyAtItsPlace()
    {
        var dest = new ObservableCollectionEx<string>(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance), new GlobalDataImplementation(null), ["a", "b", "c"]);

        // "b" must go while "a" and "c" keep their places and their order.
        DataItem.UpdateList(["a", "c"], dest);

        Assert.Equal(["a", "c"], dest.ToList());
    }

    [Fact]
    public void CustomerRoundValue_WithALowestUnitPriceOfZero_LeavesThePriceUnrounded()
    {
        // A lowest unit price of 0 must not round, even with HigherWay: 12.34 stays 12.34.
        var customer = new Customer(null) { Model = new Model.Cache.Customer { CUS_LowestUnitPrice = 0m, CUS_PRR_Id_Price = (int)PRR_PriceRoundingType.HigherWay } };

        Assert.Equal(12.34m, customer.RoundValue(12.34m));
    }
}
