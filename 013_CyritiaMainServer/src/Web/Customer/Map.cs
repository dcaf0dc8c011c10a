/*
 * Supplies map data for the web portal: vehicle and delivery information for a supplier by SHI_Id,
 * for a customer by DEL_Id, and a newer customer variant filtered by vehicle, employee and
 * position parameters. Each method returns null when OFF_Id is 0 and otherwise returns one stored
 * procedure's DataSet.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class Map(IDatabaseAccess databaseAccess) : IMap, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet? GetVehicleAndDeliveryInfoForSupplier(int OFF_Id, int SUP_Id, int SHI_Id)
    {
        // The OFF_Id guard returns null before any database call, so callers must treat null as no
        // result.
        if (OFF_Id == 0) return null;

        // SHI_Id is wrapped in NullIfZeroOrEmpty, while SUP_Id is passed as given.
        return _databaseAccess.ExecuteDataSet(
            "k2_inetu_map_del_get_current", 
            "OFF_Id", OFF_Id,
            "SUP_Id", SUP_Id,
            "SHI_Id", _databaseAccess.NullIfZeroOrEmpty(SHI_Id));
    }

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet? GetVehicleAndDeliveryInfoForCustomer(int OFF_Id, int CUS_Id, int CRE_Id, int DEL_Id)
    {
        if (OFF_Id == 0) return null;

        // This is the only method in the class that runs with ReadOnly set.
        return _databaseAccess.ExecuteDataSet(new ExecuteSettings { ReadOnly = true },
            "k2_inetc_map_del_get_current",
            "OFF_Id", OFF_Id,
            "CUS_Id", CUS_Id,
            "CRE_Id", CRE_Id,
            "DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id));
    }

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet? GetVehicleAndDeliveryInfoForCustomerNew(
            int OFF_Id,
            int CUS_Id,
            int DEL_Id,
            int VHC_Id,
            int EMP_Id,
            int? Id_From,
            DateTime? PositionSince,
            bool UsePositionHistory)
    {
        if (OFF_Id == 0) return null;

        // Id_From and PositionSince are nullable and forwarded unchanged along with
        // UsePositionHistory. DEL_Id alone is wrapped in NullIfZeroOrEmpty.
        return _databaseAccess.ExecuteDataSet(
            "k2_inet_map_del_get_current",
            "OFF_Id", OFF_Id,
            "CUS_Id", CUS_Id,
            "DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id),
            "VHC_Id", VHC_Id,
            "EMP_Id", EMP_Id,
            "Id_From", Id_From,
            "PositionSince", PositionSince,
            "UsePositionHistory", UsePositionHistory);
    }
}
