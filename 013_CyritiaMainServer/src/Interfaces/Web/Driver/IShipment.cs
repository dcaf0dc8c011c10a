/*
 * Declares driver-web summaries and shipment lists over a date range for one EMP_Id, plus
 * ownership checks of a delivery or shipment by that EMP_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Driver
{
    public interface IShipment : ISoaService
    {
        DataSet GetDriverSummary(int OFF_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetDriverShipments(int OFF_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        bool CheckOwnershipDelivery(int OFF_Id, int EMP_Id, int DEL_Id);
        bool CheckOwnershipShipment(int OFF_Id, int EMP_Id, int SHI_Id);
    }
}
