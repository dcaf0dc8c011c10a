/*
 * Declares access to object schedules: single fetch and save, schedule break handling, lookups of
 * scheduled orders for a date, holiday and bill-addition lists, a per-date count and marking a
 * date as generated. Dates and times use NodaTime LocalDate and LocalTime, and each member takes
 * OFF_Id first.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Orders;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IObjectSchedule
    {
        Cyritia.Main.Model.Order.ObjectSchedule GetSingle(int OFF_Id, int OSC_Id);
        /// <summary>
        /// OSC_ValidUntilDate and OSC_GenerateTime are nullable, so a schedule can be saved with
        /// either left unset; options travel as one string.
        /// </summary>
        int Save(int OFF_Id, int OSC_Id, LocalDate OSC_ValidFromDate, LocalDate? OSC_ValidUntilDate,
            Cyritia.Main.Model.Orders.ObjectSchedule.ObjectScheduleTypes OSC_Type,
            int OSC_Interval, bool OSC_Weekdays, bool OSC_Holidays, bool OSC_DaysBeforeHolidays, bool OSC_AutoGenerate,
            LocalTime? OSC_GenerateTime, int OSC_GenerateFutureDays, int OSC_InstanceInMonth, string OSC_Options);

        /// <summary>
        /// SaveBreak and DeleteBreaks both key on OSC_Id, and each break date is nullable.
        /// </summary>
        int SaveBreak(int OFF_Id, int OSC_Id, LocalDate? OSB_FromDate, LocalDate? OSB_UntilDate);
        bool DeleteBreaks(int OFF_Id, int OSC_Id);
        
        List<ScheduledOrder> GetAllScheduledOrders(int OFF_Id, LocalDate theDate);
        /// <summary>
        /// Returns tuples pairing each schedule with an int order id, selected by a LocalTime as
        /// well as a date.
        /// </summary>
        List<(Cyritia.Main.Model.Order.ObjectSchedule objectSchedule, int orderId)> GetAllAutoScheduledOrders(int OFF_Id, LocalTime localTime, LocalDate localDate);
        List<ScheduledOrder> GetAllScheduledOrdersWithTRAId(int OFF_Id, LocalDate theDate, int TRA_Id);
        
        System.Data.DataSet GetAllHolidays(int OFF_Id);
        System.Data.DataSet GetAllScheduledBillAdditions(int OFF_Id, int REG_Id);
        int GetScheduledOrdersAmount(int OFF_Id, Int32 OSC_Id, LocalDate date);
        /// <summary>
        /// Takes the same OSC_Id and date pair that GetScheduledOrdersAmount counts against.
        /// </summary>
        bool MarkAsGenerated(int OFF_Id, int OSC_Id, LocalDate localDate);
    }
}
