/*
 * Declares storage for recurring order schedules: saving a schedule and its breaks, listing
 * scheduled orders for a date, reading holidays and scheduled bill additions, counting orders per
 * schedule and date, and marking a schedule as generated. Dates use NodaTime LocalDate. Two
 * ObjectSchedule types appear, from Model.Order and Model.Orders, so the qualified names matter.
 */
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Orders;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface IObjectSchedule
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        Model.Order.ObjectSchedule GetSingle(int OFF_Id, int OSC_Id);
        int Save(int OFF_Id, int OSC_Id, LocalDate OSC_ValidFromDate, LocalDate? OSC_ValidUntilDate, Model.Orders.ObjectSchedule.ObjectScheduleTypes OSC_Type, int OSC_Interval, bool OSC_Weekdays, bool OSC_Holidays, bool OSC_DaysBeforeHolidays, LocalTime? OSC_GenerateTime, int OSC_GenerateFutureDays, int OSC_GenerateType, string OSC_Options);
        /// <summary>
        /// Both break dates are nullable. DeleteBreaks works on the same OSC_Id.
        /// </summary>
        int SaveBreak(int OFF_Id, int OSC_Id, LocalDate? OSB_FromDate, LocalDate? OSB_UntilDate);
        bool DeleteBreaks(int OFF_Id, int OSC_Id);
        List<ScheduledOrder> GetAllScheduledOrders(int OFF_Id, LocalDate theDate);
        /// <summary>
        /// Returns tuples that pair each schedule with a VehicleCount.
        /// </summary>
        List<(Model.Order.ObjectSchedule objectSchedule, int VehicleCount)> GetAllAutoScheduledOrders(int OFF_Id);
        List<ScheduledOrder> GetAllScheduledOrdersWithTRAId(int OFF_Id, LocalDate theDate, int TRA_Id);
        DataSet GetAllHolidays(int OFF_Id);
        DataSet GetAllScheduledBillAdditions(int OFF_Id, int REG_Id);
        int GetScheduledOrdersAmount(int OFF_Id, int OSC_Id, LocalDate date);
        bool MarkAsGenerated(int OFF_Id, int OSC_Id);
    }
}
