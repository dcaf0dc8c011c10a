/*
 * Tests scheduled objects and resource crediting. It saves a schedule's break, generates bill
 * additions from a daily schedule, and links crediting corrections to the shipment's crediting
 * units by id. It also covers deleting those units when a correction drops to zero, and copying a
 * correction that punishes the resource. Each test checks either the calls recorded on a
 * ServerStandIn proxy or the client objects afterwards.
 */
using Microsoft.Extensions.DependencyInjection;
using NodaTime;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using Cyritia.Main.Order.ScheduledObjects;
using static Cyritia.Main.Order.Tests.OrderServices;
using ScheduleTypes = Cyritia.Main.Model.Orders.ObjectSchedule.ObjectScheduleTypes;

namespace Cyritia.Main.Order.Tests;

public class SchedulesAndCreditingTests
{
    /// <summary>
    /// A break added to a schedule that already has id 3 must produce one SaveBreak call carrying
    /// the office, the schedule and the break's dates.
    /// </summary>
    [Fact]
    public void ABreakAddedToASavedSchedule_IsSaved()
    {
        // Save answers with 3, the schedule's id, and DeleteBreaks answers true.
        var schedules = ServerStandIn.For<Server.Interfaces.Orders.IObjectSchedule>((name, _) => name switch
        {
            nameof(Server.Interfaces.Orders.IObjectSchedule.Save) => 3,
            nameof(Server.Interfaces.Orders.IObjectSchedule.DeleteBreaks) => true,
            _ => null,
        });
        // No OfficeOne here; the schedule save asks only IObjectSchedule.
        using var sp = OrderServices.Create(s => s.AddSingleton(schedules));
        var schedule = sp.GetRequiredService<IObjectScheduleFactory>().Create(new Model.Order.ObjectSchedule
        {
            OFF_Id = 1, OSC_Id = 3, OSC_Options = "", OSC_Type = (int)ScheduleTypes.Daily, OSC_Interval = 1, OSC_ValidFromDate = new LocalDate(2040, 1, 2),
        });

        schedule.Breaks.Add(new ObjectScheduleBreak { OSB_FromDate = new LocalDate(2040, 7, 1), OSB_UntilDate = new LocalDate(2040, 7, 31) });

        Assert.True(schedule.Save());
        var saved = Assert.Single(((ServerStandIn)(object)schedules).Calls, c => c.Name == nameof(Server.Interfaces.Orders.IObjectSchedule.SaveBreak));
        // Arguments in order: office 1, schedule 3, then the break's from and until dates.
        Assert.Equal<object?>([1, 3, new LocalDate(2040, 7, 1), new LocalDate(2040, 7, 31)], saved.Args);
    }

    /// <summary>
    /// One addition on a weekday schedule, generated over January 2040, must be saved once with its
    /// currency 2 and slot 4.
    /// </summary>
    [Fact]
    public void ScheduledBillAdditions_KeepTheirCurrencyAndSlot()
    {
        // One weekday addition of 10 in currency 2 on slot 4, last generated long ago, on a daily schedule.
        var additions = Row(new { PBA_OSC_Id = 3, PBA_SCO_Id = 5, PBA_SUP_Id = 0, PBA_EMP_Id = 0, PBA_VHC_Id = 0, PBA_REG_Id = 0, PBA_CUR_Id = 2, PBA_SLT_Id = 4,
            PBA_BAT_Id = 0, LatestDate = (DateTime?)null, PBA_Value = 10m, PBA_Descr = "Rent" });
        // The schedule id table is created through Row and then moved into the additions data set.
        // A DataTable may belong to only one DataSet, so it must be removed from its own set
        // before Add.
        var scheduleIds = Row(new { OSC_Id = 3 }).Tables[0];
        scheduleIds.DataSet!.Tables.Remove(scheduleIds);
        scheduleIds.TableName = "Schedules";
        additions.Tables.Add(scheduleIds);
        var schedules = ServerStandIn.For<Server.Interfaces.Orders.IObjectSchedule>((name, _) => name switch
        {
            nameof(Server.Interfaces.Orders.IObjectSchedule.GetAllHolidays) => Row(),
            nameof(Server.Interfaces.Orders.IObjectSchedule.GetAllScheduledBillAdditions) => additions,
            nameof(Server.Interfaces.Orders.IObjectSchedule.GetSingle) => new Model.Order.ObjectSchedule
            {
                OFF_Id = 1, OSC_Id = 3, OSC_Options = "", OSC_Type = (int)ScheduleTypes.Daily, OSC_Interval = 1, OSC_Weekdays = true, OSC_ValidFromDate = new LocalDate(2040, 1, 2),
            },
            _ => null,
        });
        // The bill addition Save answers 1.
        var billAdditions = ServerStandIn.For<Server.Interfaces.Economy.SupplierBills.IPredefinedBillAddition>((name, _) => name == "Save" ? 1 : null);
        using var sp = OrderServices.Create(s => s.AddSingleton(schedules).AddSingleton(billAdditions)
            .AddSingleton(ServerStandIn.For<Server.Interfaces.Economy.SupplierBills.IResourceLoan>()));

        // Monday 2 January 2040 only.
        Assert.True(sp.GetRequiredService<IBillAdditionsFactory>().Create().CreateScheduled(1, 1, 0, new LocalDate(2040, 1, 2), new LocalDate(2040, 1, 31)));

        // Exactly one Save is expected for the date range.
        var saved = Assert.Single(((ServerStandIn)(object)billAdditions).Calls, c => c.Name == "Save");
        // OFF_Id, id, SCO, SUP, EMP, VHC, BAT, REG, CUR, OSC, SLT, date, text, value, flag.
        Assert.Equal<object?>([1, 0, 5, 0, 0, 0, 0, 0, 2, 3, 4, new LocalDate(2040, 1, 2), "Rent", 10m, false], saved.Args);
    }

    /// <summary>
    /// The correction stores units 7 and 8 by id. Create must resolve those ids to the very unit
    /// objects on the shipment, and Assert.Same checks that they are not copies.
    /// </summary>
    [Fact]
    public void ASavedCorrection_KeepsTheCreditingUnitsItWasSavedWith()
    {
        using var sp = OrderServices.Create(s => OfficeOne(s));
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var shi = del.AddShipment();
        var units = sp.GetRequiredService<IResourceCreditingUnitFactory>();
        var (take, give) = (units.Create(del), units.Create(del));
        (take.RCU_Id, give.RCU_Id) = (7, 8);
        shi.ResourceCreditingUnits.Add(take);
        shi.ResourceCreditingUnits.Add(give);

        var correction = sp.GetRequiredService<ICreditingCorrectionFactory>().Create(shi, new Model.Order.CreditingCorrection { OFF_Id = 1, CCO_RCU_Id_Take = 7, CCO_RCU_Id_Give = 8 });

        Assert.Same(take, correction.RCU_Take);
        Assert.Same(give, correction.RCU_Give);
    }

    /// <summary>
    /// Setting both saved amounts from 150 to 0 must delete both units on the server. It must also
    /// remove them from the shipment.
    /// </summary>
    [Fact]
    public void ASavedCorrectionEditedToZero_TakesItsDeletedUnitsOutOfTheShipment()
    {
        // Every crediting call answers true, so each delete is treated as successful.
        var resourceCrediting = ServerStandIn.For<Server.Interfaces.Economy.SupplierBills.IResourceCrediting>((_, _) => true);
        using var sp = OrderServices.Create(s => OfficeOne(s).AddSingleton(resourceCrediting)
            .AddSingleton(ServerStandIn.For<Server.Interfaces.Orders.ICreditingCorrection>((name, _) => name == "Save" ? 3 : null)));
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var shi = del.AddShipment();
        var units = sp.GetRequiredService<IResourceCreditingUnitFactory>();
        var (take, give) = (units.Create(del), units.Create(del));
        (take.RCU_Id, take.RCU_RCS_Id, give.RCU_Id, give.RCU_RCS_Id) = (7, 2, 8, 2);
        shi.ResourceCreditingUnits.Add(take);
        shi.ResourceCreditingUnits.Add(give);
        var correction = sp.GetRequiredService<ICreditingCorrectionFactory>().Create(shi, new Model.Order.CreditingCorrection
        {
            OFF_Id = 1, CCO_Id = 3, CCO_RCU_Id_Take = 7, CCO_RCU_Id_Give = 8, CCO_Amount_Take = 150, CCO_Amount_Give = 150,
        });

        (correction.CCO_Amount_Take, correction.CCO_Amount_Give) = (0, 0);

        // Save returns the id 3 that ICreditingCorrection.Save answers.
        Assert.Equal(3, correction.Save());
        // Two deletes are expected, one for each unit.
        Assert.Equal(2, ((ServerStandIn)(object)resourceCrediting).Calls.Count(c => c.Name == "DeleteManualResourceCreditingUnit"));
        Assert.Empty(shi.ResourceCreditingUnits);
    }

    /// <summary>
    /// A punishing correction copied with CopyMode.Exact keeps DCO_PunishResource. Even so, it must
    /// create no crediting units, although the target has an active unit that could be copied.
    /// </summary>
    [Fact]
    public void CopyingAResourcePunishingCorrection_MakesNoCreditingUnitsInTheTarget()
    {
        using var sp = OrderServices.Create(s => OfficeOne(s));
        var deliveries = sp.GetRequiredService<IDeliveryFactory>();
        var (source, target) = (deliveries.Create(1), deliveries.Create(1));
        // The target's shipment has an active normal crediting unit that punishing would copy.
        var unit = sp.GetRequiredService<IResourceCreditingUnitFactory>().Create(target);
        (unit.RCU_Id, unit.RCU_RCT_Id, unit.RCU_Active) = (7, 1, true);
        target.AddShipment().ResourceCreditingUnits.Add(unit);
        var correction = sp.GetRequiredService<IDeliveryCorrectionFactory>().Create(source, new Model.Order.DeliveryCorrection { OFF_Id = 1, DCO_Id = 4, DCO_PunishResource = true });

        // The copy is made from the source delivery's correction onto the target.
        var copy = correction.Copy(target, CopyMode.Exact);

        Assert.True(copy.DCO_PunishResource);
        Assert.Empty(copy.CorrectionCreditingUnits);
    }
}
