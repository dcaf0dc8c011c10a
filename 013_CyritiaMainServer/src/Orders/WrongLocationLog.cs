/*
 * Searches the wrong-location log, sets an entry's active flag, and lists the office's employees
 * and hubs. Every method is one stored-procedure call through the injected IDatabaseAccess.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Orders;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using System;
using System.Data;

namespace Cyritia.Main.Server.Orders;

public class WrongLocationLog : IWrongLocationLog, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public WrongLocationLog(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// The model's nested enums are fully qualified with global:: because, inside this namespace,
    /// WrongLocationLog names this class. Each mode is sent as its upper-cased enum name, and the
    /// Showinactive argument goes out under the parameter name ShowInactive.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORD_WLL, ACL_AccessLevel.A)]
    public DataSet GetAll(int OFF_Id, global::Cyritia.Main.Model.Orders.WrongLocationLog.MainSearchMode MainMode, global::Cyritia.Main.Model.Orders.WrongLocationLog.SubSearchMode SubMode, int EMP_Id, int HUB_Id, string SearchString, DateTime DateFrom, DateTime DateTo, bool Showinactive)
    {
        return _databaseAccess.ExecuteDataSet("k2_wll_get_all",
            "OFF_Id", OFF_Id,
            "MainMode", MainMode.ToString().ToUpper(),
            "SubMode", SubMode.ToString().ToUpper(),
            "EMP_Id", EMP_Id,
            "HUB_Id", HUB_Id,
            "SearchString", SearchString,
            "DateFrom", DateFrom,
            "DateTo", DateTo,
            "ShowInactive", Showinactive);
    }

    /// <summary>
    /// The only write here and the only method needing level B; the bool is what ExecuteNonQuery
    /// reports.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORD_WLL, ACL_AccessLevel.B)]
    public bool SetStatus(int OFF_Id, int WLL_Id, bool WLL_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_wll_set_status",
            "OFF_Id", OFF_Id,
            "WLL_Id", WLL_Id,
            "WLL_Active", WLL_Active);
    }

    [MethodAccess(AOB_AccessObject.ORD_WLL, ACL_AccessLevel.A)]
    public DataSet GetEmployees(int OFF_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_wll_get_employees",
            "OFF_Id", OFF_Id);
    }

    [MethodAccess(AOB_AccessObject.ORD_WLL, ACL_AccessLevel.A)]
    public DataSet GetHubs(int OFF_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_wll_get_hubs",
            "OFF_Id", OFF_Id);
    }
}
