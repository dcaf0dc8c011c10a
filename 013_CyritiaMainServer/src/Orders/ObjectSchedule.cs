/*
 * Server-side access to object schedules. Each public method maps its arguments onto one named
 * stored procedure through the injected IDatabaseAccess. It then either returns the raw result or
 * rebuilds model objects from the returned DataSet. The read paths turn multi-table results into
 * schedules, breaks and scheduled orders by switching on each row's Data column, so the procedures
 * must emit parent rows before the rows that refer to them. Save, SaveBreak and DeleteBreaks write
 * a schedule and its breaks in separate calls. The MethodAccess attributes list the access objects
 * and levels under which each method may be called.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using static Cyritia.Main.Model.Orders.ObjectSchedule;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using static Cyritia.Main.Model.Order.ObjectSchedule;

namespace Cyritia.Main.Server.Orders
{
    /// <summary>
    /// Its only state is the read-only database access passed to the constructor, which is exposed
    /// unchanged through DatabaseAccess.
    /// </summary>
    public class ObjectSchedule : IObjectSchedule, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public ObjectSchedule(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Always returns a schedule object, never null. When k2_osc_get_single yields an empty
        /// DataSet the caller gets a freshly constructed schedule; otherwise LoadScheduleAndBreaks
        /// fills both the schedule and its breaks from the same DataSet.
        /// </summary>
        [MethodAccess(AOB_AccessObject.OrderScheduleNew, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.OrderScheduleEdit, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.LogisticsEditFreight, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.OrderNew, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.OrderDiary, ACL_AccessLevel.ReadOnly)]

        public Model.Order.ObjectSchedule GetSingle(int OFF_Id, int OSC_Id)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet(
                "k2_osc_get_single",
                "OFF_Id", OFF_Id,
                "OSC_Id", OSC_Id
                );
            Model.Order.ObjectSchedule schedule = new Model.Order.ObjectSchedule();

            if (!Util.DataSetEmpty(dataSet))
                schedule.LoadScheduleAndBreaks(dataSet);

            return schedule;
        }

        /// <summary>
        /// Writes one schedule through k2_osc_save and returns the procedure's scalar result,
        /// converted with CheckForNullInteger. Nullable dates and times pass straight through.
        /// OSC_InstanceInMonth is the only argument routed through NullIfZeroOrEmpty before it is
        /// sent. Breaks are not part of this call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.OrderScheduleNew, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.OrderScheduleEdit, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.OrderNew, ACL_AccessLevel.Edit)]
        public int Save(int OFF_Id, int OSC_Id, LocalDate OSC_ValidFromDate, LocalDate? OSC_ValidUntilDate, ObjectScheduleTypes OSC_Type,
            int OSC_Interval, bool OSC_Weekdays, bool OSC_Holidays, bool OSC_DaysBeforeHolidays, bool OSC_AutoGenerate, LocalTime? OSC_GenerateTime,
            int OSC_GenerateFutureDays, int OSC_InstanceInMonth, string OSC_Options)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                "k2_osc_save",
                "OFF_Id", OFF_Id,
                "OSC_Id", OSC_Id,
                "OSC_ValidFromDate", OSC_ValidFromDate,
                "OSC_ValidUntilDate", OSC_ValidUntilDate,
                "OSC_Type", OSC_Type,
                "OSC_Interval", OSC_Interval,
                "OSC_Weekdays", OSC_Weekdays,
                "OSC_Holidays", OSC_Holidays,
                "OSC_DaysBeforeHolidays", OSC_DaysBeforeHolidays,
                "OSC_AutoGenerate", OSC_AutoGenerate,
                "OSC_GenerateTime", OSC_GenerateTime,
                "OSC_GenerateFutureDays", OSC_GenerateFutureDays,
                "OSC_InstanceInMonth", _databaseAccess.NullIfZeroOrEmpty(OSC_InstanceInMonth),
                "OSC_Options", OSC_Options)
                );
        }

        /// <summary>
        /// Saves one break period for the schedule identified by OFF_Id and OSC_Id. Both bounds are
        /// nullable and are passed as given, and the scalar result is converted to int.
        /// </summary>
        [MethodAccess(AOB_AccessObject.OrderScheduleNew, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.OrderNew, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.OrderScheduleEdit, ACL_AccessLevel.Edit)]
        public int SaveBreak(int OFF_Id, int OSC_Id, LocalDate? OSB_FromDate, LocalDate? OSB_UntilDate)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                    "k2_osc_save_break",
                    "OFF_Id", OFF_Id,
                    "OSC_Id", OSC_Id,
                    "OSB_FromDate", OSB_FromDate,
                    "OSB_UntilDate", OSB_UntilDate));
        }

        /// <summary>
        /// Removes the breaks of one schedule in a single call. Calling this first and then
        /// SaveBreak for each break rebuilds a schedule's break list. The bool is whatever
        /// ExecuteNonQuery reports.
        /// </summary>
        [MethodAccess(AOB_AccessObject.OrderScheduleNew, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.OrderScheduleEdit, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.OrderNew, ACL_AccessLevel.Edit)]
        public bool DeleteBreaks(int OFF_Id, int OSC_Id)
        {
            return _databaseAccess.ExecuteNonQuery(
                    "k2_osc_delete_breaks",
                    "OFF_id", OFF_Id,
                    "OSC_Id", OSC_Id);
        }

        [MethodAccess(AOB_AccessObject.DeliveryList, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.OrderScheduleList, ACL_AccessLevel.ReadOnly)]
        public List<ScheduledOrder> GetAllScheduledOrders(int OFF_Id, LocalDate theDate)
        {
            // Delegates with TRA_Id set to 0; how zero is interpreted is decided by
            // k2_osc_get_all_scheduled_orders.
            return this.GetAllScheduledOrdersWithTRAId(OFF_Id, theDate, 0);
        }

        /// <summary>
        /// Returns each schedule paired with the OSC_DEL_Template_Id read from that schedule's own
        /// row. The query runs with a 60-second timeout set through ExecuteSettings.
        /// </summary>
        [MethodAccess(AOB_AccessObject.HiddenFunctionality, ACL_AccessLevel.ReadOnly)]
        public List<(Model.Order.ObjectSchedule, int)> GetAllAutoScheduledOrders(int OFF_Id, LocalTime localTime, LocalDate localDate)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet(
                    new ExecuteSettings { TimeoutSeconds = 60 },
                    "k2_osc_get_all_auto_scheduled_orders",
                    "OFF_Id", OFF_Id,
                    "LocalTime", localTime,
                    "LocalDate", localDate);

            // An empty result short-circuits to a new empty list, so callers never receive null.
            if (Util.DataSetEmpty(dataSet))
                return new List<(Model.Order.ObjectSchedule, int)>();

            List<(Model.Order.ObjectSchedule, int)> schedules = new List<(Model.Order.ObjectSchedule, int)>();

            foreach (DataTable dataTable in dataSet.Tables)
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Every row carries a Data discriminator, and rows whose value matches neither
                    // case are skipped.
                    switch ((string)(dataRow["Data"]))
                    {
                        case "OBJECTSCHEDULE":
                            Model.Order.ObjectSchedule schedule = new Model.Order.ObjectSchedule();
                            schedule.Load(dataRow);
                            schedules.Add((schedule, (int)dataRow["OSC_DEL_Template_Id"]));
                            break;
                        case "OBJECTSCHEDULEBREAK":
                            ObjectScheduleBreak scheduleBreak = new ObjectScheduleBreak();
                            scheduleBreak.Load(dataRow);
                            // A break is attached to the first schedule already in the list with
                            // the same OSC_Id, so the procedure must return a schedule row before
                            // any of its break rows. Example: the rows OBJECTSCHEDULE 7, then two
                            // OBJECTSCHEDULEBREAK rows for 7, give one tuple whose schedule holds
                            // two breaks.
                            schedules.FirstOrDefault(x => x.Item1.OSC_Id == scheduleBreak.OSB_OSC_Id).Item1.Breaks.Add(scheduleBreak);
                            break;
                    }
                }
            }

            return schedules;
        }

        /// <summary>
        /// Builds ScheduledOrder objects keyed by OSC_Id, then attaches each schedule and its
        /// breaks to the order with the same OSC_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DeliveryList, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.OrderScheduleList, ACL_AccessLevel.ReadOnly)]
        public List<ScheduledOrder> GetAllScheduledOrdersWithTRAId(int OFF_Id, LocalDate theDate, int TRA_Id)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet(
                    new ExecuteSettings { TimeoutSeconds = 60 },
                    "k2_osc_get_all_scheduled_orders",
                    "OFF_Id", OFF_Id,
                    "theDate", theDate,
                    "TRA_Id", TRA_Id);


            if (Util.DataSetEmpty(dataSet))
                return new List<ScheduledOrder>();

            // Keyed by OSC_Id so that schedule and break rows can find their order directly.
            // Dictionary.Add throws ArgumentException if two SCHEDULEDORDER rows share an OSC_Id.
            Dictionary<int, ScheduledOrder> orders = new Dictionary<int, ScheduledOrder>();

            foreach (DataTable dataTable in dataSet.Tables)
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    switch ((string)(dataRow["Data"]))
                    {
                        case "SCHEDULEDORDER":
                            ScheduledOrder order = new ScheduledOrder();
                            order.Load(dataRow);
                            orders.Add(order.OSC_Id, order);
                            break;
                        case "OBJECTSCHEDULE":
                            Model.Order.ObjectSchedule schedule = new Model.Order.ObjectSchedule();
                            schedule.Load(dataRow);
                            // A schedule row with no matching order read earlier is dropped
                            // silently, so SCHEDULEDORDER rows have to come before the rows that
                            // refer to them.
                            if (orders.TryGetValue(schedule.OSC_Id, out ScheduledOrder objectOrder))
                                objectOrder.ObjectSchedule = schedule;
                            break;
                        case "OBJECTSCHEDULEBREAK":
                            ObjectScheduleBreak scheduleBreak = new ObjectScheduleBreak();
                            scheduleBreak.Load(dataRow);
                            // A break is kept only if its order was read earlier, and it goes into
                            // the schedule attached to that order by an earlier OBJECTSCHEDULE
                            // row.
                            if (orders.TryGetValue(scheduleBreak.OSB_OSC_Id, out ScheduledOrder breakOrder))
                                breakOrder.ObjectSchedule.Breaks.Add(scheduleBreak);
                            break;
                    }
                }
            }

            // Copies the dictionary values into a new list; their order follows Dictionary
            // enumeration, which is not guaranteed to match row order.
            return new List<ScheduledOrder>(orders.Values);
        }

        [MethodAccess(AOB_AccessObject.LogisticsEditFreight, ACL_AccessLevel.Edit)]
        public DataSet GetAllHolidays(int OFF_Id)
        {
            // Returns the holiday DataSet unchanged and leaves interpreting it to the caller.
            return _databaseAccess.ExecuteDataSet(
                    "k2_osc_get_all_holidays",
                    "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.LogisticsEditFreight, ACL_AccessLevel.Edit)]
        public DataSet GetAllScheduledBillAdditions(int OFF_Id, int REG_Id)
        {
            // REG_Id goes through NullIfZeroOrEmpty, while OFF_Id is sent as is.
            return _databaseAccess.ExecuteDataSet(
                    "k2_osc_get_all_scheduled_bill_additions",
                    "OFF_Id", OFF_Id,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id));
        }

        [MethodAccess(AOB_AccessObject.HiddenFunctionality, ACL_AccessLevel.ReadOnly)]
        public int GetScheduledOrdersAmount(int OFF_Id, int OSC_Id, LocalDate date)
        {
            // Returns the procedure's scalar for this schedule and date, converted to int with
            // CheckForNullInteger.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                                               "k2_osc_get_number_of_scheduled_copies",
                                               "OFF_Id", OFF_Id,
                                               "OCS_Id", OSC_Id,
                                               "Date", date));
        }

        [MethodAccess(AOB_AccessObject.HiddenFunctionality, ACL_AccessLevel.ReadOnly)]
        public bool MarkAsGenerated(int OFF_Id, int OSC_Id, LocalDate localDate)
        {
            // Records localDate against one schedule through k2_osc_mark_generated and returns the
            // outcome of ExecuteNonQuery.
            return _databaseAccess.ExecuteNonQuery("k2_osc_mark_generated",
                    "OFF_Id", OFF_Id,
                    "OSC_Id", OSC_Id,
                    "LocalDate", localDate);
        }


    }
}
