/*
 * Tests economy classes against the TestDatabase fake. The fake takes a handler per stored
 * procedure name, records each call with its arguments, and lets a test read one argument back
 * with Arg. Set and Table build result sets from name and value pairs. A handler may give a
 * number, rows or an exception as its result.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Microsoft.Extensions.Logging.Abstractions;
using static Cyritia.Main.Server.Tests.TestDatabase;

namespace Cyritia.Main.Server.Tests;

public class EconomyTests
{
    [Fact]
    public void GeoZoneCollection_SetDefault_ReturnsTheProcedureRows()
    {
        var (db, fake) = TestDatabase.Create();
        (string, object)[] Row(int id, bool isDefault) =>
            [("OFF_Id", 1), ("GZC_Id", id), ("GZC_SEL_Id", 3), ("GZC_Name", "Zone " + id), ("GZC_Default", isDefault), ("GZC_Active", true)];
        // Row builds the columns of one zone, and only zone 5 is marked default; SetDefault has to
        // pass both rows through in order.
        fake.Procedures["k2_gzc_set_default"] = _ => Set(Table(Row(4, false), Row(5, true)));

        var list = new Economy.GeoZoneCollection(db).SetDefault(1, 5);

        Assert.Equal([4, 5], list.Select(c => c.GZC_Id));
    }

    [Fact]
    public void SupplierBillSummaryExport_Save_StoresUnderTheGivenOffice()
    {
        var (db, fake) = TestDatabase.Create();

        // The office here is the first argument, not a field on the model, and it has to reach
        // k2_ssu_save.
        new Economy.SupplierBills.Exports.SupplierBillSummaryExport(db).Save(7, new() { SSU_Encoding = "UTF-8" });

        Assert.Equal(7, fake.Arg("k2_ssu_save", "OFF_Id"));
    }

    [Fact]
    public void Region_Save_StoresUnderTheRegionsOffice()
    {
        var (db, fake) = TestDatabase.Create();

        // Here the office comes from the region's own OFF_Id.
        new Economy.Region(null!, db).Save(new() { OFF_Id = 7, AccountingRules = new() });

        Assert.Equal(7, fake.Arg("k2_reg_save", "OFF_Id"));
    }

    [Fact]
    public void RecalculateInvoices_DeleteOfLaterInvoiceFails_EarlierInvoiceIsStillRebuilt()
    {
        var (db, fake) = TestDatabase.Create();
        // Deleting the rows of invoice 1 succeeds with id 70, and any other invoice gets an
        // exception, so invoice 2 fails.
        fake.Procedures["k2_inv2_delete_invoice_rows"] = kv => Equals(Value(kv, "INH_Id"), 1)
            ? Set(Table([("DEL_Id", 70)]))
            : new InvalidOperationException("deadlock");
        // The header marks a manual invoice period, and the rebuild expected below is the manual
        // completion procedure.
        fake.Procedures["k2_inv_get_invoice_header_data"] = _ => Set(Table([
            ("INH_CUS_Id", 5), ("INH_INP_Id", 9), ("INH_INH_Id_Referer", DBNull.Value), ("INH_RPT_Id", DBNull.Value),
            ("INH_InvoiceDate", DBNull.Value), ("INH_ValueDate", DBNull.Value), ("INH_AccountingDate", DBNull.Value),
            ("INH_Text", "Text"), ("INH_InvAdmFee_Standard", 0m), ("INH_InvAdmFee_Customer", 0m),
            ("INH_SpecificOrders", false), ("INH_ConstructionOnly", false), ("INH_InvoiceCorrection", false),
            ("INP_IPT_Id", (int)IPT_InvoicePeriodType.ManualInvoice)]));
        var logger = new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance);

        // The failure on invoice 2 makes the result false, yet invoice 1 must still be rebuilt.
        bool ok = new Economy.Invoices.Invoice(logger, db).RecalculateInvoices(1, [1, 2], 3);

        Assert.False(ok);
        // Each recorded call starts with the procedure name, and exactly one call may go to the
        // completion procedure.
        var rebuilt = Assert.Single(fake.ProcedureCalls, c => (string)c[0] == "k2_inv_man_complete_invoice_header");
        Assert.Equal(1, Value(rebuilt, "INH_Id"));
    }

    [Fact]
    public void PriceList_SaveCopy_InsertsSubItemsOfCopiedCalculationsAsNewRows()
    {
        var (db, fake) = TestDatabase.Create();
        // The saved price list gets the new id 6.
        fake.Procedures["k2_pli_save"] = _ => 6;
        // Copying maps old calculation ids to new ones: 12 to 40 and 13 to 41.
        fake.Procedures["k2_pcc_copy_all"] = _ => Set(Table([("PCC_Id_Old", 12), ("PCC_Id_New", 40)], [("PCC_Id_Old", 13), ("PCC_Id_New", 41)]));
        fake.Procedures["k2_pcc_save_manual"] = _ => 40;
        var sub = new PriceCollectionCalculationSubItem { OFF_Id = 1, PCI_Id = 7, PCI_PCC_Id = 12, PCI_PCC_Id_SubItem = 13, SaveAction = ModelBase.SaveActions.Save };
        var pcc = new Model.PriceCollectionCalculation { OFF_Id = 1, PCC_Id = 12, SaveAction = ModelBase.SaveActions.Save };
        pcc.PriceCollectionCalculationSubItems.Add(sub);
        var copy = new Model.PriceList { OFF_Id = 1, PLI_Id_CopyOf = 5, AccountingRules = new AccountingRuleGroup() };
        copy.PriceCollectionCalculations.Add(pcc);

        new Economy.PriceList(null!, db).Save(copy);

        const string saved = "k2_pcc_save_price_collection_calculation_sub_item";
        // The sub-item is inserted as a new row with id 0; its calculation 12 becomes 40, and its
        // sub-item calculation 13 becomes 41.
        Assert.Equal(0, fake.Arg(saved, "PCI_Id"));
        Assert.Equal(40, fake.Arg(saved, "PCI_PCC_Id"));
        Assert.Equal(41, fake.Arg(saved, "PCI_PCC_Id_SubItem"));
    }
}
