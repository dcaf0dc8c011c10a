/*
 * Tests register and settings classes against the TestDatabase fake, mostly table-driven. Each
 * TheoryData member pairs a procedure name, and where needed a column name, with a call on one
 * class, so one test body checks the same rule across several classes. The rules checked are
 * these: active-only searches ask for no inactive rows, children of a new owner are saved under
 * the id that the owner's save returns, SetDefault returns the procedure's rows, and given offices
 * and ids reach their procedures.
 */
using System.Globalization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Tests;

public class RegistersAndSettingsTests
{
    /// <summary>
    /// Each entry names a search procedure and a search with the active-only flag set.
    /// </summary>
    public static TheoryData<string, Action<IDatabaseAccess>> ActiveOnlySearches => new()
    {
        { "k2_cpr_get_all", db => new Registers.CustomerProject(null!, db).Search(1, 5, true) },
        { "k2_cre_get_all", db => new Registers.CustomerReference(db).Search(1, 5, true) },
        { "k2_sre_get_all", db => new Registers.SupplierReference(db).Search(1, 5, true) },
        { "k2_ipc_get_all", db => new Economy.Invoices.InvoicePaymentCondition(db).Search(1, activeOnly: true) },
        { "k2_iir_get_all", db => new Economy.Invoices.InvoiceInterestRate(db).Search(1, activeOnly: true) },
    };

    [Theory]
    [MemberData(nameof(ActiveOnlySearches))]
    public void Search_ActiveOnly_DoesNotAskForInactive(string procedure, Action<IDatabaseAccess> search)
    {
        var (db, fake) = TestDatabase.Create();

        search(db);

        // Expected and actual are compared as objects, so the argument has to be the boolean
        // false.
        Assert.Equal(false, fake.Arg(procedure, "ShowInactive"));
    }

    /// <summary>
    /// Each entry names the owner's save procedure, the device column that links to the owner, and
    /// a save of a new owner holding one device.
    /// </summary>
    public static TheoryData<string, string, Action<IDatabaseAccess, ActiveDevice>> NewOwnersWithDevice => new()
    {
        { "k2_vhc_save", "ACD_VHC_Id", (db, device) => new Registers.Vehicle(null!, db).Save(
            new Model.Vehicle { OFF_Id = 1, ActiveDevices = [device], AccountingRules = AccountingRuleGroup.GetNewEmpty() }) },
        { "k2_emp_save", "ACD_EMP_Id", (db, device) => new Registers.Employee(null!, db).Save(
            new Model.Employee { OFF_Id = 1, ActiveDevices = [device], AccountingRules = AccountingRuleGroup.GetNewEmpty() }) },
    };

    [Theory]
    [MemberData(nameof(NewOwnersWithDevice))]
    public void Save_NewOwner_LinksItsNewDevice(string ownerProcedure, string ownerKey, Action<IDatabaseAccess, ActiveDevice> save)
    {
        var (db, fake) = TestDatabase.Create();
        // The owner's save returns the new id 42.
        fake.Procedures[ownerProcedure] = _ => 42;

        save(db, new ActiveDevice { OFF_Id = 1, SaveAction = ModelBase.SaveActions.Save });

        // The device is saved with 42 in the owner's column, so the owner has to be saved before
        // its devices.
        Assert.Equal(42, fake.Arg("k2_acd_save", ownerKey));
    }

    [Fact]
    public void CustomerImportSetting_Save_StoresUnderTheGivenOffice()
    {
        var (db, fake) = TestDatabase.Create();

        // The office 7 is passed as an argument and has to reach k2_cis_save.
        new Settings.CustomerImportSetting(db).Save(7, [new() { CIS_Key = "Delimiter", CIS_Value = ";", SaveAction = ModelBase.SaveActions.Save }]);

        Assert.Equal(7, fake.Arg("k2_cis_save", "OFF_Id"));
    }

    /// <summary>
    /// The prefix forms the column names; for example, MEG gives MEG_Id, MEG_Name, MEG_Default,
    /// MEG_Active and MEG_Descr.
    /// </summary>
    public static TheoryData<string, string, Func<IDatabaseAccess, System.Collections.IList>> SetDefaults => new()
    {
        { "k2_meg_set_default", "MEG", db => new Settings.Messages.MessageGroup(db).SetDefault(1, 5) },
        { "k2_oct_set_default", "OCT", db => new Settings.OrderCombinationType(db).SetDefault(1, 5) },
        { "k2_ose_set_default", "OSE", db => new Settings.OrderSettings.OrderEntrySetting(db).SetDefault(1, 5) },
        { "k2_iir_set_default", "IIR", db => new Economy.Invoices.InvoiceInterestRate(db).SetDefault(1, 5) },
        { "k2_ios_set_default", "IOS", db => new Settings.InternetOrderSetting(db).SetDefault(1, 5) },
    };

    [Theory]
    [MemberData(nameof(SetDefaults))]
    public void SetDefault_ReturnsTheProcedureRows(string procedure, string prefix, Func<IDatabaseAccess, System.Collections.IList> setDefault)
    {
        var (db, fake) = TestDatabase.Create();
        // One row, with id 5 as the default.
        fake.Procedures[procedure] = _ => TestDatabase.Set(TestDatabase.Table(
            [("OFF_Id", 1), (prefix + "_Id", 5), (prefix + "_Name", "Main"), (prefix + "_Default", true), (prefix + "_Active", true), (prefix + "_Descr", "")]));

        Assert.Single(setDefault(db));
    }

    [Fact]
    public void OfficeWPF_Save_NewOffice_WritesRoutingAttributesUnderItsNewId()
    {
        var (db, fake) = TestDatabase.Create();
        // A new Office has no id yet, so its save returns 42.
        fake.Procedures["k2_off_save"] = _ => 42;
        var office = new Office();
        office.RoutingAttributes.Add(new RoutingAttribute { SaveAction = ModelBase.SaveActions.Save });

        new Settings.OfficeWPF(db).Save(office);

        // The routing attribute is written under 42, so it is saved after the office.
        Assert.Equal(42, fake.Arg("k2_rat_save", "OFF_Id"));
    }

    [Fact]
    public void OfficeWPF_Save_NewOffice_WritesItsReportsUnderItsNewId()
    {
        var (db, fake) = TestDatabase.Create();
        fake.Procedures["k2_off_save"] = _ => 42;
        var office = new Office();
        office.OfficeReports.Add(new OfficeReport { ORE_REP_Id = 9, ORE_ROB_Id = 2, SaveAction = ModelBase.SaveActions.Save });

        new Settings.OfficeWPF(db).Save(office);

        // The office report, likewise, is saved under the returned 42.
        Assert.Equal(42, fake.Arg("k2_off_officereport_save", "OFF_Id"));
    }

    [Fact]
    public void DeliveryLifeCycleGroup_ChangeOrder_MovesTheLifecycle()
    {
        var (db, fake) = TestDatabase.Create();

        // The second argument, 5, has to reach k2_dlc_change_order as DLC_Id.
        new Settings.LifeCycles.DeliveryLifeCycleGroup(db).ChangeOrder(1, 5, true);

        Assert.Equal(5, fake.Arg("k2_dlc_change_order", "DLC_Id"));
    }

    [Fact]
    public void OrderEntrySetting_Save_DeletesATabRowMarkedForDeletion()
    {
        var (db, fake) = TestDatabase.Create();
        // The setting save returns one row of zero ids.
        fake.Procedures["k2_ose_save"] = _ => TestDatabase.Set(TestDatabase.Table([("OSE_Id", 0), ("FOS_Id", 0)]));
        var setting = new Model.Settings.OrderSettings.OrderEntrySetting { OFF_Id = 1 };
        var tab = new Model.Settings.OrderSettings.OrderEntrySettingsOrderTab { OFF_Id = 1, OTA_Id = 3 };
        // A row marked Delete has to reach the delete procedure with its id 7.
        tab.OrderTabRows.Add(new Model.Settings.OrderSettings.OrderEntrySettingsOrderTabRow { OFF_Id = 1, OTR_Id = 7, SaveAction = ModelBase.SaveActions.Delete });
        setting.OrderTabs.Add(tab);

        new Settings.OrderSettings.OrderEntrySetting(db).Save(setting);

        Assert.Equal(7, fake.Arg("k2_ose_delete_order_tab_row", "OTR_Id"));
    }

    [Fact]
    public void CustomerImport_PaymentDaysWithDecimals_FindsTheCondition()
    {
        var (db, fake) = TestDatabase.Create();

        // 30.5 is written with the current culture's decimal separator, and the procedure has to
        // get IPC_Days 30.
        new Registers.Customers.Customer(db).GetOrCreatePaymentCondition(1, 30.5m.ToString(CultureInfo.CurrentCulture));

        Assert.Equal(30, fake.Arg("k2_cus_imp_get_or_create_payment_condition", "IPC_Days"));
    }
}
