/*
 * Tests Accounting.LocalSaveTransaction against TestDatabase. Balanced lines reach the database as
 * one table in a single procedure call. Lines that don't balance, either in the standard amounts
 * or in the customer currency, throw before any procedure is called.
 */
using System.Data;
using System.Reflection;
using Cyritia.Main.Model.Accounting;
using NodaTime;

namespace Cyritia.Main.Server.Tests;

public class AccountingTests
{
    static TransactionItem Line(int ACC_Id, decimal debet, decimal credit, decimal? debetCustomer = null, decimal? creditCustomer = null) =>
        new(ACC_Id) { Debet = debet, Credit = credit, Debet_Customer = debetCustomer, Credit_Customer = creditCustomer };

    /// <summary>A scalar answered with the number of rows in the tables sent; any other call is refused.</summary>
    static object AnswerWithRowCount(MethodInfo method, object?[] args) => method.Name == "ExecuteScalar"
        ? ((object[])args[^1]!).OfType<DataTable>().Sum(t => t.Rows.Count)
        : new NotSupportedException(method.Name);

    [Fact]
    public void LocalSaveTransaction_BalancedLines_AreSentAsOneTable()
    {
        var (db, fake) = TestDatabase.Create(AnswerWithRowCount);
        var accounting = new Accounting.Accounting(db);

        // Debits of 125 equal credits of 100 + 25.
        bool saved = accounting.LocalSaveTransaction(1, 2, 0, new LocalDate(2026, 12, 1),
            [Line(1510, 125m, 0m), Line(3010, 0m, 100m), Line(2610, 0m, 25m)], null);

        Assert.True(saved);
        var call = Assert.Single(fake.ProcedureCalls);
        Assert.Equal("k2_slt_save_transaction", call[0]);
        var table = call.OfType<DataTable>().Single();
        Assert.Equal(3, table.Rows.Count);
        Assert.Equal(125m, table.Rows[0]["Debet"]);
    }

    public static TheoryData<TransactionItem[], string> Unbalanced => new()
    {
        { [Line(1510, 100m, 0m), Line(3010, 0m, 99.99m)], "Balance is -0.01" },
        { [Line(1510, 100m, 0m, 90m, null), Line(3010, 0m, 100m, null, 80m)], "customer currency. Balance is -10" },
    };

    [Theory]
    [MemberData(nameof(Unbalanced))]
    public void LocalSaveTransaction_RefusesUnbalancedLines(TransactionItem[] lines, string message)
    {
        var (db, fake) = TestDatabase.Create(AnswerWithRowCount);
        var accounting = new Accounting.Accounting(db);

        var ex = Assert.Throws<InvalidOperationException>(() =>
            accounting.LocalSaveTransaction(1, 2, 0, new LocalDate(2026, 12, 1), [.. lines], null));

        Assert.Contains(message, ex.Message);
        // A refused transaction never calls a procedure.
        Assert.Empty(fake.ProcedureCalls);
    }
}
