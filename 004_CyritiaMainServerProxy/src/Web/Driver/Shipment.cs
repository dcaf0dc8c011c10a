/*
 * Serves the driver web area through RestCall under "/WebDriverShipment/". Summary and shipment
 * lists for one EMP_Id over a date range come back as DataSets, and two ownership checks return
 * bools.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Driver;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Driver;

namespace Cyritia.Main.ServerProxy.Web.Driver;

public class Shipment : IShipment
{
    private readonly ICallerBase _callerBase;

    public Shipment(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// GetDriverSummary and GetDriverShipments take identical arguments and differ only in route
    /// and parameter type. DateFrom and DateTo are passed without ordering checks, and
    /// IncludeFuelExtra goes through unchanged.
    /// </summary>
    public DataSet GetDriverSummary(int OFF_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
    {
        return _callerBase.RestCall<DataSet>("/WebDriverShipment/GetDriverSummary/", new ShipmentGetDriverSummaryParameter()
        {
            OFF_Id = OFF_Id,
             EMP_Id = EMP_Id,
             DateFrom = DateFrom,
             DateTo = DateTo,
             IncludeFuelExtra = IncludeFuelExtra,
        });
    }

    public DataSet GetDriverShipments(int OFF_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
    {
        return _callerBase.RestCall<DataSet>("/WebDriverShipment/GetDriverShipments/", new ShipmentGetDriverShipmentsParameter()
        {
            OFF_Id = OFF_Id,
             EMP_Id = EMP_Id,
             DateFrom = DateFrom,
             DateTo = DateTo,
             IncludeFuelExtra = IncludeFuelExtra,
        });
    }

    /// <summary>
    /// The two ownership checks differ only in which id they send: DEL_Id here, SHI_Id in
    /// CheckOwnershipShipment. Both return RestCall's bool unchanged.
    /// </summary>
    public bool CheckOwnershipDelivery(int OFF_Id, int EMP_Id, int DEL_Id)
    {
        return _callerBase.RestCall<bool>("/WebDriverShipment/CheckOwnershipDelivery/", new ShipmentCheckOwnershipDeliveryParameter()
        {
            OFF_Id = OFF_Id,
             EMP_Id = EMP_Id,
             DEL_Id = DEL_Id,
        });
    }

    public bool CheckOwnershipShipment(int OFF_Id, int EMP_Id, int SHI_Id)
    {
        return _callerBase.RestCall<bool>("/WebDriverShipment/CheckOwnershipShipment/", new ShipmentCheckOwnershipShipmentParameter()
        {
            OFF_Id = OFF_Id,
             EMP_Id = EMP_Id,
             SHI_Id = SHI_Id,
        });
    }
}
