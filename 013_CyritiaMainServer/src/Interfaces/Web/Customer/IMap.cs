/*
 * Declares map lookups of vehicle and delivery info for a supplier or a customer.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface IMap : ISoaService
    {
        DataSet GetVehicleAndDeliveryInfoForSupplier(int OFF_Id, int SUP_Id, int SHI_Id);
        DataSet GetVehicleAndDeliveryInfoForCustomer(int OFF_Id, int CUS_Id, int CRE_Id, int DEL_Id);
        /// <summary>
        /// Id_From and PositionSince are nullable, and UsePositionHistory is a separate flag.
        /// </summary>
        DataSet GetVehicleAndDeliveryInfoForCustomerNew(int OFF_Id, int CUS_Id, int DEL_Id, int VHC_Id, int EMP_Id, int? Id_From, DateTime? PositionSince, bool UsePositionHistory);
    }
}
