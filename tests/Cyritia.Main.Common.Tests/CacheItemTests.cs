/*
 * Unit tests for common cache and view-model code: merging a list into an observable collection,
 * customer price rounding, resource lookup over a cache whose lists are empty, the refresh flag of
 * a view-model collection after a deleted row is removed, and the control name of an order
 * setting. Each test builds its objects directly with a null logger. Interface calls are answered
 * through a function that gets the called method and its arguments.
 */
using System.Reflection;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ViewModel;
using ModelBase = Cyritia.Main.Model.ModelBase;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Microsoft.Extensions.Logging.Abstractions;

namespace Cyritia.Main.Common.Tests;

public class CacheItemTests
{
    [Fact]
    public void UpdateList_KeepsAnItemAlreadyAtItsPlace()
    {
        // The destination starts as a, b, c and the source is a, c, so b has to go while a and c
        // stay in their order.
        var dest = new ObservableCollectionEx<string>(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance), new GlobalDataImplementation(null), ["a", "b", "c"]);

        DataItem.UpdateList(["a", "c"], dest);

        Assert.Equal(["a", "c"], dest.ToList());
    }

    [Fact]
    public void CustomerRoundValue_WithALowestUnitPriceOfZero_LeavesThePriceUnrounded()
    {
        // A lowest unit price of 0 with the higher-way rounding type: 12.34 must come back as it
        // is, so a zero unit means no rounding is applied.
        var customer = new Customer(null) { Model = new Model.Cache.Customer { CUS_LowestUnitPrice = 0m, CUS_PRR_Id_Price = (int)PRR_PriceRoundingType.HigherWay } };

        Assert.Equal(12.34m, customer.RoundValue(12.34m));
    }

    [Fact]
    public void GetResource_ForAnOfficeTheCacheDoesNotHold_GivesNoResource()
    {
        // Any call returning a List<T> gets a new empty list, and every other call gets null, so
        // the office, subcontractor and employee lists all come back empty.
        static object? EmptyLists(MethodInfo m, object?[]? _) => m.ReturnType.IsGenericType && m.ReturnType.GetGenericTypeDefinition() == typeof(List<>) ? Activator.CreateInstance(m.ReturnType) : null;
        var offices = MailSenderTests.Answering<IOfficeCacheItemList<IOffice, Office>>.With(EmptyLists);
        var subcontractors = MailSenderTests.Answering<CacheItems.ImplementationV2.ICacheItemList<Subcontractor, Model.Cache.Subcontractor>>.With(EmptyLists);
        var employees = MailSenderTests.Answering<CacheItems.ImplementationV2.ICacheItemList<Employee, Model.Cache.Employee>>.With(EmptyLists);
        // Property getters compile to get_ methods, so only the Offices, Subcontractors and
        // Employees properties of the cache give the lists above; any other member gives null.
        var cache = MailSenderTests.Answering<ICache>.With((m, _) => m.Name switch { "get_Offices" => (object)offices, "get_Subcontractors" => subcontractors, "get_Employees" => employees, _ => null });

        // Office 7 is in none of the empty lists, so the lookup for "V1" yields null.
        Assert.Null(new CacheItems.ImplementationV2.ResourceLookup(cache).GetResource(7, "V1"));
    }

    /// <summary>
    /// Bare model and view model for instantiating the generic collection; Load keeps the model
    /// that Model later returns.
    /// </summary>
    class Row : ModelBase { }

    class RowViewModel : ViewModelBaseWithModel
    {
        ModelBase? _model;
        public override int OFF_Id { get; set; }
        public override int Id { get; set; }
        public override ModelBase Model => _model!;
        public override void Load(ModelBase model) => _model = model;
    }

    [Fact]
    public void IsCacheRefreshNeeded_AfterARowIsMarkedForDeletionAndRemoved_IsTrue()
    {
        // The factory hands out a new RowViewModel on each call, whatever the arguments.
        var factory = MailSenderTests.Answering<IViewModelBaseWithModelViewModelFactory<RowViewModel, Row>>.With((_, _) => new RowViewModel());
        var items = new ViewModelWithModelObservableCollection<RowViewModel, Row>(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance), new GlobalDataImplementation(null), factory, null, false);
        var rows = new List<Row> { new(), new() };
        items.LoadItems(rows);

        // The row is marked Delete before it is removed, and the flag must be set after that
        // removal.
        rows[0].SaveAction = ModelBase.SaveActions.Delete;
        items.RemoveAt(0);

        Assert.True(items.IsCacheRefreshNeeded);
    }

    [Fact]
    public void GetTranslatedControlName_OfTheDirectPickupAutoDispatch_IsItsOwnCheckbox()
    {
        Assert.Equal("chkDEL_AutoDispatchDirectPickup", OrderSetting.GetTranslatedControlName("DEL_AutoDispatchDirectPickup"));
    }
}
