/*
 * Generates dated bill additions from scheduled templates for one office and region, up to a given
 * date. The factory gives each new BillAdditions instance the data sources and the two object
 * factories. CreateScheduled first asks the resource-loan source to create down payments, then
 * reads the office's holidays and loads the templates with their schedules. It attaches each
 * schedule to the templates that share its OSC_Id, expands every scheduled template into one copy
 * per valid day, and saves the copies one at a time. Failures come back as false rather than as
 * exceptions.
 */
namespace Cyritia.Main.Order.ScheduledObjects;

using NodaTime;
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

public class BillAdditionsFactory : IBillAdditionsFactory
{
    private readonly Lazy<IObjectScheduleFactory> _objectScheduleFactory;
    private readonly Lazy<IPBAFactory> _pBAFactory;
    private readonly IObjectSchedule _objectScheduleDataSource;
    private readonly IResourceLoan _resourceLoansDataSource;
    private readonly IPredefinedBillAddition _predefinedBillAdditionDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;

    public BillAdditionsFactory(Lazy<IObjectScheduleFactory> objectScheduleFactory, Lazy<IPBAFactory> pBAFactory, IObjectSchedule objectScheduleDataSource, IResourceLoan resourceLoansDataSource, IPredefinedBillAddition predefinedBillAdditionDataSource, ICyritiaLogger cyritiaLogger)
    {
        this._objectScheduleFactory = objectScheduleFactory;
        this._pBAFactory = pBAFactory;
        this._objectScheduleDataSource = objectScheduleDataSource;
        this._resourceLoansDataSource = resourceLoansDataSource;
        this._predefinedBillAdditionDataSource = predefinedBillAdditionDataSource;
        this._cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// Each call builds a new instance. The Lazy factories are created on first access and then
    /// reused for every later call.
    /// </summary>
    public BillAdditions Create()
    {
        return new BillAdditions(this._objectScheduleFactory.Value, this._pBAFactory.Value, this._objectScheduleDataSource, this._resourceLoansDataSource, this._predefinedBillAdditionDataSource, this._cyritiaLogger);
    }
}

public class BillAdditions
{
    protected readonly IObjectScheduleFactory _objectScheduleFactory;
    protected readonly IPBAFactory _pBAFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly IPredefinedBillAddition _predefinedBillAdditionDataSource;
    protected readonly IResourceLoan _resourceLoansDataSource;
    protected readonly IObjectSchedule _objectScheduleDataSource;

    /// <summary>
    /// Needs write access. Returns false as soon as a save reports 0 or any step throws, and this
    /// method does not remove copies already saved before that point.
    /// </summary>
    [MethodAccess(ACL_AccessLevel.Write)]
    public bool CreateScheduled(int OFF_Id, int USR_Id, int REG_Id, LocalDate UntilDate, LocalDate BillDate)
    {
        try
        {
            List<PBA> billAdditions = [];
            LocalDate dateofPBA = new();
            List<PBA> PBAstoStore = [];
            List<LocalDate> HolidayDates = [];
            // Down payments are created before anything is read, and this method does not repeat
            // or revert this call if a later step returns false.
            _resourceLoansDataSource.CreateResourceLoanDownPayments(OFF_Id, USR_Id, UntilDate, BillDate);
            System.Data.DataSet dataSet = _objectScheduleDataSource.GetAllHolidays(OFF_Id);
            // Holidays come from the first table. A single list is built here and the same list
            // object is given to every schedule below.
            foreach(System.Data.DataRow dataRow in dataSet.Tables[0].Rows)
                HolidayDates.Add(dataRow["HOL_Date"].CheckForNullLocalDate());
            dataSet = _objectScheduleDataSource.GetAllScheduledBillAdditions(OFF_Id, REG_Id);
            foreach(System.Data.DataRow dataRow in dataSet.Tables[0].Rows) //PBAs
            {
                var BillAddition = _pBAFactory.Create();
                // Rows that Load rejects are dropped and never scheduled.
                if(BillAddition.Load(dataRow))
                    billAdditions.Add(BillAddition);
            }
            // The second table lists the schedules used by the loaded templates. Each one is
            // re-read by its id so the schedule object is built from its full row.
            foreach(System.Data.DataRow dataRow in dataSet.Tables[1].Rows) //ObjectSchedule for these PBAs
            {
                var scheduleRow = _objectScheduleDataSource.GetSingle(OFF_Id, Convert.ToInt32(dataRow["OSC_Id"]));
                var schedule = _objectScheduleFactory.Create(scheduleRow);
                schedule.HolidayList = HolidayDates;
                // One schedule can serve several templates, so every template with the same OSC_Id
                // gets the same schedule instance.
                foreach(PBA billAddition in billAdditions)
                {
                    if(billAddition.OSC_Id == Convert.ToInt32(dataRow["OSC_Id"]))
                    {
                        billAddition.Schedule = schedule;
                    }
                }
            }
            foreach (PBA billAddition in billAdditions)
            {
                // Templates whose OSC_Id matched no schedule row are skipped.
                if (billAddition.Schedule == null)
                    continue;
                // Starts at the later of the schedule's first valid day and the day after the last
                // generated date. With LatestDate on the 10th and ValidFrom on the 5th it starts
                // on the 11th; with ValidFrom on the 15th it starts on the 15th.
                if (billAddition.Schedule.OSC_ValidFromDate > billAddition.LatestDate)
                    dateofPBA = billAddition.Schedule.OSC_ValidFromDate;
                else
                    dateofPBA = billAddition.LatestDate.AddDays(1);
                // UntilDate is inclusive; if the start day is already after it, no copies are made
                // for this template.
                while(dateofPBA <= UntilDate)
                {
                    if(billAddition.Schedule.ValidForDay(dateofPBA, false))
                        PBAstoStore.Add(billAddition.CreateCopy(dateofPBA));
                    dateofPBA = dateofPBA.AddDays(1);
                }
            }
            foreach (PBA billAddition in PBAstoStore)
            {
                // Each copy is saved with 0 as the second argument, and a 0 result stops the
                // method at once with false.
                if(_predefinedBillAdditionDataSource.Save(OFF_Id, 0, billAddition.SCO_Id, billAddition.SUP_Id, billAddition.EMP_Id, billAddition.VHC_Id, billAddition.BAT_Id, billAddition.REG_Id, billAddition.CUR_Id, billAddition.OSC_Id, billAddition.SLT_Id, billAddition.PBA_Date, billAddition.Descr, billAddition.Value, false) == 0)
                    return false;
            }
        }
        catch (Exception ex)
        {
            // The exception is logged with an empty message and turned into a false result.
            this._cyritiaLogger.LogError(ex, String.Empty);
            return false;
        }
        return true;
    }

    public BillAdditions(IObjectScheduleFactory objectScheduleFactory, IPBAFactory pBAFactory, IObjectSchedule objectScheduleDataSource, IResourceLoan resourceLoansDataSource, IPredefinedBillAddition predefinedBillAdditionDataSource, ICyritiaLogger cyritiaLogger)
    {
        this._objectScheduleFactory = objectScheduleFactory;
        this._pBAFactory = pBAFactory;
        this._objectScheduleDataSource = objectScheduleDataSource;
        this._resourceLoansDataSource = resourceLoansDataSource;
        this._predefinedBillAdditionDataSource = predefinedBillAdditionDataSource;
        this._cyritiaLogger = cyritiaLogger;
    }
}
