/*
 * Declares subcontractor-web summaries and shipment lists over a date range for one SCO_Id, plus
 * delivery and shipment ownership checks by that SCO_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Subcontractor
{
    public interface IShipment : ISoaService
    {
        DataSet GetSummary(int OFF_Id, int SCO_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        DataSet GetShipments(int OFF_Id, int SCO_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);
        bool CheckOwnershipDelivery(int OFF_Id, int SCO_Id, int DEL_Id);
        bool CheckOwnershipShipment(int OFF_Id, int SCO_Id, int SHI_Id);
    }
}
