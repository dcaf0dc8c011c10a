using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.AccountPreview;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server.Interfaces.Accounting;
using static Cyritia.Main.Order.Tests.OrderServices;
using Acc = Cyritia.Main.Model.Accounting;
using Inv = Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.Tests;

public class AccountingAndReportDataTests
{
    [Theory]
    [InlineData(false, false)]
    [InlineData(true, false)]
    [InlineData(false, true)]
    public void AccountPreview_BooksTheDeliveryPriceOnTheAccountsTheRuleNames(bool internalCustomer, bool creditingUnit)
    {
        var rule = new Acc.AccountingRule { ACR_PAE_Id = (int)PAE_PriceAccountingType.PriceCalculationCode, ACR_PCC_Id = 5, TAX_Id = 1,
            ACR_ART_Id = ART_AccountingRuleTarget.Delivery, PAA_ACC_Id_Delivery = 3010, PAA_ACC_Id_Diff = 3020,
            ACR_ACC_Id_DeliveryInternal = 3110, ACR_ACC_Id_DiffInternal = 3120, ACR_ACC_Id_DeliveryInternalReverse = 3190, ACR_ACC_Id_DiffInternalReverse = 3190, PAA_ACC_Id_DeliveryCost = 4010 };
        // The server's accounting creator, reading rules, tax rates and accounting types from the test.
        var accounting = ServerStandIn.For<IAccounting>((name, _) => name switch
        {
            nameof(IAccounting.GetRulesForOrders) => new List<Acc.AccountingRule> { rule },
            nameof(IAccounting.GetTaxrates) => new List<Acc.Taxrate> { new() { TAX_Id = 1 } },
            _ => Enum.GetValues<PAE_PriceAccountingType>().Select(t => new Acc.PriceAccountingType { PAE_Id = (int)t }).ToList(),
        });
        using var sp = Services(new Model.Office { OFF_Id = 1, OFF_CUR_Id = 1, OFF_EnableInternalCustomers = true, OFF_CAC_Id = (int)CAC_CommissionAccountingType.CommissionCostSupplier },
            s => s.AddTransient<IAccountingCreator>(_ => new Server.Accounting.AccountingCreator(null!, accounting)));
        sp.GetRequiredService<Common.ICache>().LoadData([Items(Model.RefreshDataMessage.DataTypes.Customers, new Model.Cache.Customer { Id = 7, CUS_InternalCustomer = internalCustomer }),
            Items(Model.RefreshDataMessage.DataTypes.Subcontractor, new Model.Cache.Subcontractor { Id = 2, SCO_RPS_Id = 4 })], null, null);
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        del.DEL_CUS_Id = 7;
        // The customer pays 100 for a resource value of 80.
        del.DeliveryPrice.AddPrices([Price(sp, 100, 80)]);
        if (creditingUnit)
        {
            // Subcontractor 2, whose office resource pricing names commission account 4050, drives a shipment
            // for 80, 10 of it commission; the server's creator books that account as the ORP commission source.
            var rcu = sp.GetRequiredService<IResourceCreditingUnitFactory>().Create(del);
            (rcu.RCU_OFF_Id_Resource, rcu.RCU_SCO_Id, rcu.RCU_Active) = (1, 2, true);
            del.AddShipment().ResourceCreditingUnits.Add(rcu);
            rcu.ResourcePrice.AddPrices([Price(sp, 80, 70)]);
        }

        var rows = sp.GetRequiredService<IAccountPreviewViewModelFactory>().Create(del, 1).Rows;

        // 20 diff (price minus resource value) and 80 sales credited; for an internal customer on the
        // internal accounts, each mirrored as a debit on the reverse account, so debits and credits balance.
        var income = internalCustomer
            ? new[] { (3120, 0m, 20m), (3190, 20m, 0m), (3110, 0m, 80m), (3190, 80m, 0m) }
            : new[] { (3020, 0m, 20m), (3010, 0m, 80m) };
        // The resource's 80 is debited on the rule's cost account; the commission of 10 is moved off it
        // (credit) onto the ORP account (debit), so the resource lines net to its price.
        var cost = creditingUnit ? new[] { (4010, 80m, 0m), (4010, 0m, 10m), (4050, 10m, 0m) } : [];
        Assert.Equal(income.Select(l => (true, l.Item1, l.Item2, l.Item3)).Concat(cost.Select(l => (false, l.Item1, l.Item2, l.Item3))),
            rows.Select(r => (r.Invoice, r.ACC_Id, r.SLI_Debet, r.SLI_Credit)));
        Assert.Equal(creditingUnit ? 80m : 0m, rows.Where(r => !r.Invoice).Sum(r => r.SLI_Debet - r.SLI_Credit));
    }

    static PriceObject Price(IServiceProvider sp, decimal price, decimal resourceValue)
    {
        var p = sp.GetRequiredService<IPriceObjectFactory>().Create();
        (p.OFF_Id, p.PRI_TAX_Id, p.PRI_PCC_Id, p.PRI_PPT_Id) = (1, 1, 5, PPT_PricePriceType.FragtRegular);
        (p.PRI_Price_Standard, p.PRI_Price_Customer, p.PRI_ResourceValue_Standard, p.PRI_ResourceValue_Customer) = (price, price, resourceValue, resourceValue);
        return p;
    }

    [Fact]
    public void InvoiceHeader_SumsPricesAndTaxPerCurrencyAndTaxRate()
    {
        // The server's invoice data: one row with a delivery price and an address price, customer currency at 10 x standard.
        var model = new Inv.Header { OFF_Id = 1, INH_Id = 9, INH_CUR_Id_Standard = 1, INH_CUR_Id_Customer = 2 };
        foreach (var f in typeof(Inv.Header).GetFields().Where(f => f.GetValue(model) == null && f.FieldType.IsGenericType))
            f.SetValue(model, Activator.CreateInstance(f.FieldType)); // lists the server sends empty
        model.Rows.Add(new Inv.HeaderRow { OFF_Id = 1, INR_Id = 3, INR_INH_Id = 9 });
        foreach (var (ppt, amount) in new[] { (PPT_PricePriceType.Delivery, 100m), (PPT_PricePriceType.Address, 20m) })
            model.Prices.Add(new Inv.PriceObject { OFF_Id = 1, PRI_INR_Id = 3, PRI_PPT_Id = ppt, PRI_TAX_Id = 1, PRI_TaxRate = 0.25m, PRI_DPR_Id = ppt == PPT_PricePriceType.Delivery ? 2 : 0,
                PRI_Price_Standard = amount, PRI_Tax_Standard = amount / 4, PRI_Price_Customer = amount * 10, PRI_Tax_Customer = amount * 10 / 4 });
        using var sp = Services(new Model.Office { OFF_Id = 1 },
            s => s.AddSingleton(ServerStandIn.For<Server.Interfaces.Reports.Queries.IInvoice>((_, _) => model)));
        var loader = sp.GetRequiredService<ReportData.Invoices.ILoaderFactory>().Create();

        Assert.True(loader.Load(1, 9, 0, false));

        var header = loader.Header!;
        const int all = int.MaxValue;
        Assert.Equal((120m, 1200m), (header.MaskedPrice_Standard[all], header.MaskedPrice_Customer[all]));
        Assert.Equal((30m, 300m), (header.MaskedTax_Standard[all], header.MaskedTax_Customer[all]));
        Assert.Equal(100m, header.MaskedPrice_Standard[(int)ReportData.Invoices.MaskedPrice.IncludedPriceParts.PPT_Delivery]);
        // Summed for delivery product 2 alone, only the delivery price is its.
        Assert.Equal(100m, new ReportData.Invoices.MaskedPrice(ReportData.Invoices.MaskedPrice.UsePriceValue.PRI_Price_Standard, header, DPR_Id: 2)[all]);
        var tax = Assert.Single(header.Rows.Single().Taxes);
        Assert.Equal((120m, 30m, 150m, 1500m), (tax.IHT_Price_Standard, tax.IHT_Tax_Standard, tax.IHT_Total_Standard, tax.IHT_Total_Customer));
    }

    [Fact]
    public void InvoiceDelivery_TakesItsDeliveryTimesFromTheLastShipment()
    {
        // One delivered order in two legs: the goods reach the receiver on the second leg.
        var model = new Inv.Header { OFF_Id = 1, INH_Id = 9, INH_CUR_Id_Standard = 1, INH_CUR_Id_Customer = 1 };
        foreach (var f in typeof(Inv.Header).GetFields().Where(f => f.GetValue(model) == null && f.FieldType.IsGenericType))
            f.SetValue(model, Activator.CreateInstance(f.FieldType)); // lists the server sends empty
        model.Deliveries.Add(new Inv.Delivery { OFF_Id = 1, DEL_Id = 4 });
        foreach (var (id, earliest, latest) in new[] { (1, 8, 10), (2, 13, 15) })
            model.Shipments.Add(new Inv.DeliveryShipment { OFF_Id = 1, SHI_Id = id, SHI_DEL_Id = 4,
                SHI_EarliestDeliveryDateTime = new DateTime(2040, 1, 2, earliest, 0, 0), SHI_LatestDeliveryDateTime = new DateTime(2040, 1, 2, latest, 0, 0) });
        using var sp = Services(new Model.Office { OFF_Id = 1 },
            s => s.AddSingleton(ServerStandIn.For<Server.Interfaces.Reports.Queries.IInvoice>((_, _) => model)));
        var loader = sp.GetRequiredService<ReportData.Invoices.ILoaderFactory>().Create();

        Assert.True(loader.Load(1, 9, 0, false));

        var del = loader.Header!.Deliveries[1, 4]!;
        Assert.Equal(new DateTime(2040, 1, 2, 13, 0, 0), del.EarliestDeliveryDateTime);
        Assert.Equal(new DateTime(2040, 1, 2, 15, 0, 0), del.LatestDeliveryDateTime);
    }

    /// <summary>The program's services, with the server's cache answering the office row, resource pricing
    /// setting 4 whose office resource pricing names account 4050, and the given stand-ins.</summary>
    static ServiceProvider Services(Model.Office office, Action<IServiceCollection> replace)
        => OrderServices.Create(s =>
        {
            s.AddSingleton(ServerStandIn.For<Server.Interfaces.ICache>((name, _) => name switch
            {
                nameof(Server.Interfaces.ICache.GetOffices) => OfficeRow(office),
                nameof(Server.Interfaces.ICache.GetResourcePricingSettings) => Row(new { OFF_Id = 1, RPS_Id = 4, RPS_Name = "", RPS_Active = true }),
                nameof(Server.Interfaces.ICache.GetOfficeResourcePricings) => Row(new { OFF_Id = 1, ORP_Id = 1, ORP_RPS_Id = 4, ORP_OFF_Id = 1, ORP_ACC_Id = 4050, ORP_PLI_Id = (int?)null, ORP_TAX_Id = (int?)null,
                    ORP_FeeFactor = (decimal?)null, ORP_MinimumPrice = (decimal?)null, ORP_MaximumPrice = (decimal?)null,
                    ORP_CopyCustomerPriceIfNoPrice = (bool?)null, ORP_AlwaysUseCustomerVAT = (bool?)null, ORP_ConsiderCountryAndTerminalVAT = (bool?)null }),
                _ => null,
            }));
            replace(s);
        });
}
