using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Package scans at terminals and by resources, including undo, unknown packages and load carriers.
/// </summary>
public interface IPackage
{

    /// <summary>
    /// Main method to handle package scan and undo's
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PAC_Id"></param>
    /// <param name="SHI_Id"></param>
    /// <param name="HUB_Id"></param>
    /// <param name="USR_Id"></param>
    /// <param name="OFF_Id_Resource"></param>
    /// <param name="EMP_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <param name="SCO_Id"></param>
    /// <param name="PSY_Id"></param>
    /// <param name="undo"></param>
    /// <param name="scanTime"></param>
    /// <param name="PSC_Comment"></param>
    /// <param name="PSC_Routes"></param>
    /// <param name="PSC_BatchId"></param>
    /// <param name="PSC_Latitude"></param>
    /// <param name="PSC_Longitude"></param>
    /// <param name="PSC_Departure"></param>
    /// <returns></returns>
    DataContainer RegisterTerminalScan(int OFF_Id, int PAC_Id, int SHI_Id, int HUB_Id, int LCA_Id, int USR_Id, 
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, bool undo, DateTime? scanTime, string PSC_Comment, string PSC_Routes, int? PSC_BatchId, decimal? PSC_Latitude, decimal? PSC_Longitude, bool PSC_Departure);

    /// <summary>
    /// Used by resources (driver, bluetooth or simple webpage with a few edits) to scan super parcels into containers
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <param name="PAC_Id"></param>
    /// <param name="HUB_Id"></param>
    /// <param name="USR_Id"></param>
    /// <param name="OFF_Id_Resource"></param>
    /// <param name="EMP_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <param name="SCO_Id"></param>
    /// <returns></returns>
    DataSet ResourceAddPackageToConsignmentScan(int OFF_Id, int DEL_Id, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);

    /// <summary>
    /// Used by resources (driver, bluetooth or simple webpage with a few edits) to unpack super parcels from containers
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id_Consignment"></param>
    /// <param name="PAC_Id"></param>
    /// <param name="HUB_Id"></param>
    /// <param name="USR_Id"></param>
    /// <param name="OFF_Id_Resource"></param>
    /// <param name="EMP_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <param name="SCO_Id"></param>
    /// <returns></returns>
    DataSet ResourceRemovePackageFromConsignment(int OFF_Id, int DEL_Id_Consignment, int PAC_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id);

    /// <summary>
    /// Create new package scan without parent package
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="USR_Id"></param>
    /// <param name="HUB_Id"></param>
    /// <param name="OFF_Id_Resource"></param>
    /// <param name="EMP_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <param name="SCO_Id"></param>
    /// <param name="PSY_Id"></param>
    /// <param name="PAC_PackageId"></param>
    /// <param name="undo"></param>
    /// <param name="scanTime"></param>
    /// <param name="Latitude"></param>
    /// <param name="Longitude"></param>
    /// <returns></returns>
    DataSet RegisterUnknownPackage(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string PAC_PackageId, bool undo, DateTime? scanTime, decimal? Latitude, decimal? Longitude);

    /// <summary>
    /// Create a PAC if a scan of an unknown freight bill
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="USR_Id"></param>
    /// <param name="HUB_Id"></param>
    /// <param name="OFF_Id_Resource"></param>
    /// <param name="EMP_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <param name="SCO_Id"></param>
    /// <param name="PSY_Id"></param>
    /// <param name="DEL_FreightBill"></param>
    /// <param name="undo"></param>
    /// <param name="Latitude"></param>
    /// <param name="Longitude"></param>
    /// <returns></returns>
    DataSet RegisterUnknownFreightBill(int OFF_Id, int USR_Id, int HUB_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, string DEL_FreightBill, bool undo, decimal? Latitude, decimal? Longitude);

    /// <summary>
    /// Main method to handle package floor checking and undo's
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PAC_Id"></param>
    /// <param name="HUB_Id"></param>
    /// <param name="USR_Id"></param>
    /// <param name="scanTime"></param>
    /// <param name="comment"></param>
    /// <returns></returns>
    DataContainer RegisterFloorCheckTerminalScan(int OFF_Id, int PAC_Id, int HUB_Id, int LCA_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int PSY_Id, DateTime? scanTime, string comment, int? PSC_BatchId);

    /// <summary>
    /// Registers a package scan onto a load carrier.
    /// </summary>
    DataContainer RegisterLoadCarrierTerminalScan(int OFF_Id, int LCA_Id, int PAC_Id, int HUB_Id, int USR_Id, int PSY_Id);
}
