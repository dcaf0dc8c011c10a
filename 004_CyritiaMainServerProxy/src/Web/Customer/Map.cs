/*
 * Returns vehicle and delivery data as DataSets through RestCall under "/WebCustomerMap/". The
 * supplier variant keys on SUP_Id and SHI_Id, and the customer variants key on CUS_Id and DEL_Id.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class Map : IMap
{
    private readonly ICallerBase _callerBase;

    public Map(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetVehicleAndDeliveryInfoForSupplier(int OFF_Id, int SUP_Id, int SHI_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerMap/GetVehicleAndDeliveryInfoForSupplier/", new MapGetVehicleAndDeliveryInfoForSupplierParameter()
        {
            OFF_Id = OFF_Id,
             SUP_Id = SUP_Id,
             SHI_Id = SHI_Id,
        });
    }

    /// <summary>
    /// Sends CRE_Id along with CUS_Id and DEL_Id, which the New variant below no longer takes.
    /// </summary>
    public DataSet GetVehicleAndDeliveryInfoForCustomer(int OFF_Id, int CUS_Id, int CRE_Id, int DEL_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerMap/GetVehicleAndDeliveryInfoForCustomer/", new MapGetVehicleAndDeliveryInfoForCustomerParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             CRE_Id = CRE_Id,
             DEL_Id = DEL_Id,
        });
    }

    /// <summary>
    /// Drops CRE_Id and adds VHC_Id, EMP_Id and three position arguments. Id_From and PositionSince
    /// are nullable and are sent as null when not given, while UsePositionHistory is always sent.
    /// </summary>
    public DataSet GetVehicleAndDeliveryInfoForCustomerNew(int OFF_Id, int CUS_Id, int DEL_Id, int VHC_Id, int EMP_Id, int? Id_From, DateTime? PositionSince, bool UsePositionHistory)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerMap/GetVehicleAndDeliveryInfoForCustomerNew/", new MapGetVehicleAndDeliveryInfoForCustomerNewParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             DEL_Id = DEL_Id,
             VHC_Id = VHC_Id,
             EMP_Id = EMP_Id,
             Id_From = Id_From,
             PositionSince = PositionSince,
             UsePositionHistory = UsePositionHistory,
        });
    }
}
