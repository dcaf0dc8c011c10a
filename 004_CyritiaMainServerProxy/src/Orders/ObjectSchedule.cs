/*
 * Forwards object schedule work to the injected caller. This covers reading and saving a schedule,
 * saving and deleting its breaks, and listing scheduled and auto-scheduled orders for a date. It
 * also reads holidays, scheduled bill additions and a per-schedule count, and marks a schedule as
 * generated for a date. Every method is one synchronous RestCall with the route
 * /OrdersObjectSchedule/ plus the method name and a parameter object of matching name. Dates and
 * times travel as NodaTime LocalDate and LocalTime values.
 */
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class ObjectSchedule : IObjectSchedule
    {
        private readonly ICallerBase _callerBase;
        public ObjectSchedule(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        /// <summary>
        /// The model type is qualified because the bare name ObjectSchedule would bind to this
        /// proxy class. It lives under Model.Order, while the schedule-type enum used by Save comes
        /// from Model.Orders.
        /// </summary>
        public Model.Order.ObjectSchedule GetSingle(int OFF_Id, int OSC_Id)
        {
            return _callerBase.RestCall<Model.Order.ObjectSchedule>("/OrdersObjectSchedule/GetSingle/", new ObjectScheduleGetSingleParameter { OFF_Id = OFF_Id, OSC_Id = OSC_Id });
        }
        /// <summary>
        /// The nullable OSC_ValidUntilDate and OSC_GenerateTime are copied as they are, so a null
        /// stays null in the parameter. No argument is checked or defaulted before the call.
        /// </summary>
        public int Save(int OFF_Id, int OSC_Id, NodaTime.LocalDate OSC_ValidFromDate, NodaTime.LocalDate? OSC_ValidUntilDate, Model.Orders.ObjectSchedule.ObjectScheduleTypes OSC_Type, int OSC_Interval, bool OSC_Weekdays, bool OSC_Holidays, bool OSC_DaysBeforeHolidays, bool OSC_AutoGenerate, NodaTime.LocalTime? OSC_GenerateTime, int OSC_GenerateFutureDays, int OSC_InstanceInMonth, string OSC_Options)
        {
            return _callerBase.RestCall<int>("/OrdersObjectSchedule/Save/", new ObjectScheduleSaveParameter { OFF_Id = OFF_Id, OSC_Id = OSC_Id, OSC_ValidFromDate = OSC_ValidFromDate, OSC_ValidUntilDate = OSC_ValidUntilDate, OSC_Type = OSC_Type, OSC_Interval = OSC_Interval, OSC_Weekdays = OSC_Weekdays, OSC_Holidays = OSC_Holidays, OSC_DaysBeforeHolidays = OSC_DaysBeforeHolidays, OSC_AutoGenerate = OSC_AutoGenerate, OSC_GenerateTime = OSC_GenerateTime, OSC_GenerateFutureDays = OSC_GenerateFutureDays, OSC_InstanceInMonth = OSC_InstanceInMonth, OSC_Options = OSC_Options });
        }
        /// <summary>
        /// Both break dates are nullable and passed through unchanged. DeleteBreaks below takes
        /// only the schedule id, with no dates.
        /// </summary>
        public int SaveBreak(int OFF_Id, int OSC_Id, NodaTime.LocalDate? OSB_FromDate, NodaTime.LocalDate? OSB_UntilDate)
        {
            return _callerBase.RestCall<int>("/OrdersObjectSchedule/SaveBreak/", new ObjectScheduleSaveBreakParameter { OFF_Id = OFF_Id, OSC_Id = OSC_Id, OSB_FromDate = OSB_FromDate, OSB_UntilDate = OSB_UntilDate });
        }
        public bool DeleteBreaks(int OFF_Id, int OSC_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersObjectSchedule/DeleteBreaks/", new ObjectScheduleDeleteBreaksParameter { OFF_Id = OFF_Id, OSC_Id = OSC_Id });
        }
        public List<ScheduledOrder> GetAllScheduledOrders(int OFF_Id, NodaTime.LocalDate theDate)
        {
            return _callerBase.RestCall<List<ScheduledOrder>>("/OrdersObjectSchedule/GetAllScheduledOrders/", new ObjectScheduleGetAllScheduledOrdersParameter { OFF_Id = OFF_Id, theDate = theDate });
        }
        /// <summary>
        /// The tuple element names objectSchedule and orderId exist only at compile time. At run
        /// time the list holds ValueTuple values whose fields are Item1 and Item2.
        /// </summary>
        public List<(Model.Order.ObjectSchedule objectSchedule, int orderId)> GetAllAutoScheduledOrders(int OFF_Id, NodaTime.LocalTime localTime, NodaTime.LocalDate localDate)
        {
            return _callerBase.RestCall<List<(Model.Order.ObjectSchedule objectSchedule, int orderId)>>("/OrdersObjectSchedule/GetAllAutoScheduledOrders/", new ObjectScheduleGetAllAutoScheduledOrdersParameter { OFF_Id = OFF_Id, localTime = localTime, localDate = localDate });
        }
        /// <summary>
        /// Same as GetAllScheduledOrders, with an added TRA_Id in the parameter object.
        /// </summary>
        public List<ScheduledOrder> GetAllScheduledOrdersWithTRAId(int OFF_Id, NodaTime.LocalDate theDate, int TRA_Id)
        {
            return _callerBase.RestCall<List<ScheduledOrder>>("/OrdersObjectSchedule/GetAllScheduledOrdersWithTRAId/", new ObjectScheduleGetAllScheduledOrdersWithTRAIdParameter { OFF_Id = OFF_Id, theDate = theDate, TRA_Id = TRA_Id });
        }
        public DataSet GetAllHolidays(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersObjectSchedule/GetAllHolidays/", new ObjectScheduleGetAllHolidaysParameter { OFF_Id = OFF_Id });
        }
        public DataSet GetAllScheduledBillAdditions(int OFF_Id, int REG_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersObjectSchedule/GetAllScheduledBillAdditions/", new ObjectScheduleGetAllScheduledBillAdditionsParameter { OFF_Id = OFF_Id, REG_Id = REG_Id });
        }
        public int GetScheduledOrdersAmount(int OFF_Id, int OSC_Id, NodaTime.LocalDate date)
        {
            return _callerBase.RestCall<int>("/OrdersObjectSchedule/GetScheduledOrdersAmount/", new ObjectScheduleGetScheduledOrdersAmountParameter { OFF_Id = OFF_Id, OSC_Id = OSC_Id, date = date });
        }
        /// <summary>
        /// Takes the same schedule id and date as GetScheduledOrdersAmount, but returns a bool
        /// instead of an int.
        /// </summary>
        public bool MarkAsGenerated(int OFF_Id, int OSC_Id, NodaTime.LocalDate localDate)
        {
            return _callerBase.RestCall<bool>("/OrdersObjectSchedule/MarkAsGenerated/", new ObjectScheduleMarkAsGeneratedParameter { OFF_Id = OFF_Id, OSC_Id = OSC_Id, localDate = localDate });
        }
    }
}
