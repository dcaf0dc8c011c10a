/*
 * Tests AccountingCreator.CreateInvoiceAccounting against a DispatchProxy for IAccounting. The
 * proxy returns one invoice for customer 5, one order with DEL_Id 7, one price, one tax rate and
 * one rule, and it keeps the lines handed to SaveTransaction. The tests check the booking: the
 * receivable is debited with the pay amount, the price is credited to the rule's account and the
 * tax to the tax account, debits equal credits, and a rounding difference gets its own line.
 */
using System.Reflection;
using Cyritia.Main.Model.Accounting;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Accounting;
using Cyritia.Main.Server.Interfaces.Accounting;

namespace Cyritia.Main.Server.Tests;

public class AccountingCreatorTests
{
    /// <summary>
    /// IAccounting without a database: one invoice with one order and one price; the saved lines
    /// are kept.
    /// </summary>
    public class FakeAccounting : DispatchProxy
    {
        public InvoiceHeader Invoice = null!;
        public List<Price> Prices = [];
        public List<AccountingRule> Rules = [];
        /// <summary>
        /// Stays null until SaveTransaction is called.
        /// </summary>
        public List<TransactionItem>? Saved;

        protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name switch
        {
            "GetInvoice" => Invoice,
            "GetOrdersAndPricesForInvoice" => (new Dictionary<int, Delivery> { [7] = new() { OFF_Id = 1, DEL_Id = 7, DEL_CUS_Id = 5 } }, Prices),
            "GetRulesForOrders" => Rules.ToList(),
            "GetTaxrates" => new List<Taxrate> { new() { TAX_Id = 1, TAX_ACC_Id_Sales = 3000, TAX_ACC_Id_Tax_Sales = 2610 } },
            "GetAccountingTypes" => Enum.GetValues<PAE_PriceAccountingType>().Distinct().Select(t => new PriceAccountingType { PAE_Id = (int)t }).ToList(),
            "SaveTransaction" => (Saved = (List<TransactionItem>)args![4]!) != null,
            _ => throw new NotSupportedException(method.Name),
        };
    }

    static (AccountingCreator creator, FakeAccounting fake) NewCreator(decimal price, decimal tax, decimal payAmount)
    {
        var accounting = DispatchProxy.Create<IAccounting, FakeAccounting>();
        var fake = (FakeAccounting)(object)accounting;
        fake.Invoice = new InvoiceHeader
        {
            INH_CUS_Id = 5, INH_InvoiceNo = "1001", INH_CUR_Id_Standard = 1, INH_CUR_Id_Customer = 1,
            ACC_Id_Receivable = 1510, INH_PayAmount_Standard = payAmount, INH_PayAmount_Customer = payAmount,
            ASC_ACC_Id_RoundAmount = 3740, AccountingDate = new DateTime(2026, 12, 1),
            InvoiceHeaderTaxes = { new InvoiceHeaderTax { IHT_TAX_Id = 1, IHT_Tax_Standard = tax, IHT_Tax_Customer = tax } },
        };
        fake.Prices = [new Price { OFF_Id = 1, PRI_DEL_Id = 7, PRI_TAX_Id = 1, PRI_PPT_Id = (int)PPT_PricePriceType.FragtRegular, PRI_Price_Standard = price, PRI_Price_Customer = price, PRI_ResourceValue_Standard = price, PRI_ResourceValue_Customer = price }];
        // This rule is a customer rule for customer 5 that targets the delivery and uses account
        // 3010. The price is therefore expected on 3010 and not on the tax rate's sales account
        // 3000.
        fake.Rules = [new AccountingRule { OFF_Id = 1, ACR_Id = 9, ACR_PAE_Id = (int)PAE_PriceAccountingType.Customer, ACR_CUS_Id = 5, ACR_ART_Id = ART_AccountingRuleTarget.Delivery, TAX_Id = 1, PAA_ACC_Id_Delivery = 3010 }];
        return (new AccountingCreator(null!, accounting), fake);
    }

    [Fact]
    public void CreateInvoiceAccounting_BooksPricesByRule_AndBalances()
    {
        var (creator, fake) = NewCreator(price: 100m, tax: 25m, payAmount: 125m);

        // Each saved line is expected to carry 42 as its INH_Id.
        Assert.True(creator.CreateInvoiceAccounting(1, 42, 0, 3, "Invoice"));

        var lines = fake.Saved!;
        // 125 = price 100 + tax 25.
        Assert.Equal(125m, lines.Single(l => l.ACC_Id == 1510).Debet);
        Assert.Equal(100m, lines.Single(l => l.ACC_Id == 3010).Credit);
        Assert.Equal(25m, lines.Single(l => l.ACC_Id == 2610).Credit);
        // When the amounts already match the pay amount, no rounding line is written.
        Assert.DoesNotContain(lines, l => l.ACC_Id == 3740);
        Assert.Equal(lines.Sum(l => l.Debet), lines.Sum(l => l.Credit));
        Assert.All(lines, l => Assert.Equal(42, l.INH_Id));
    }

    [Fact]
    public void CreateInvoiceAccounting_RoundingDifference_GetsItsOwnLine()
    {
        // The price 33.333 is booked as 33.33. The lines must balance against the 41.67 debit, so
        // the tax line plus the 0.01 on the rounding account make up the rest: 41.67 - 33.33 -
        // 0.01 = 8.33.
        var (creator, fake) = NewCreator(price: 33.333m, tax: 8.333m, payAmount: 41.67m);

        creator.CreateInvoiceAccounting(1, 42, 0, 3, "Invoice");

        var lines = fake.Saved!;
        Assert.Equal(33.33m, lines.Single(l => l.ACC_Id == 3010).Credit);
        var rounding = lines.Single(l => l.ACC_Id == 3740);
        Assert.Equal(0.01m, rounding.Credit);
        Assert.Equal((int)SIT_SalesLedgerTransactionItemType.Rounded, rounding.SIT_Id);
        Assert.Equal(lines.Sum(l => l.Debet), lines.Sum(l => l.Credit));
    }
}
