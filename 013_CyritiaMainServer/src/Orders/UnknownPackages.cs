/*
 * Read-only lookups for unknown packages: one by id, a filtered list and the hub list. Each
 * returns the procedure's DataSet unchanged for the caller to read.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using System;
using System.Data;

namespace Cyritia.Main.Server.Orders;

public class UnknownPackages : IUnknownPackages, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public UnknownPackages(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// Needs ORD_UPS access, while the list and hub lookups below need ORD_UPS_CON.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORD_UPS, ACL_AccessLevel.A)]
    public DataSet GetSingle(int OFF_Id, int UPS_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ups_get_single",
            "OFF_Id", OFF_Id,
            "UPS_Id", UPS_Id);
    }

    /// <summary>
    /// Filters are passed as given: UPS_PackageId gets no wildcard conversion, and the dates go out
    /// as DateTime values.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORD_UPS_CON, ACL_AccessLevel.A)]
    public DataSet GetAll(int OFF_Id, int HUB_Id, string UPS_PackageId, DateTime DateFrom, DateTime DateTo)
    {
        return _databaseAccess.ExecuteDataSet("k2_ups_get_all",
            "OFF_Id", OFF_Id,
            "HUB_Id", HUB_Id,
            "UPS_PackageId", UPS_PackageId,
            "DateFrom", DateFrom,
            "DateTo", DateTo);
    }

    [MethodAccess(AOB_AccessObject.ORD_UPS_CON, ACL_AccessLevel.A)]
    public DataSet GetHubs(int OFF_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_ups_get_hubs",
            "OFF_Id", OFF_Id);
    }
}
