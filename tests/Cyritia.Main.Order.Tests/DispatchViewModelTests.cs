using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Order.DispatchV2;

namespace Cyritia.Main.Order.Tests;

public class DispatchViewModelTests
{
    [Fact]
    public void MasterResources_OfAnOfficeWithoutVehicles_IsTheEmptyListWithNothingSelected()
    {
        // The server knows office 1, whose master resources are vehicles, and no vehicle of it.
        using var sp = OrderServices.Create(s => OrderServices.OfficeOne(s, new Model.Office { OFF_Id = 1, OFF_MRT_Id = (int)Model.Tables.MRT_MasterResourceType.Vehicle }));
        var dispatch = sp.GetRequiredService<IDispatchViewModelFactory>().Create(1, [], true);

        Assert.Empty((IEnumerable<object>)dispatch.MasterResources);
        Assert.Null(dispatch.MasterResource);
    }
}
