/*
 * Declares the terminal service contract, mostly keyed by OFF_Id. It covers lookups of drivers,
 * vehicles, hubs, damage and proof-of-delivery reference data, scan contexts and scan batches,
 * mostly returned as DataSets. It also has a few writes that return an int or a saved
 * PrintRequest.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Terminal
{
    public interface ITerminal : ISoaService
    {
        DataSet GetMasterResourceType(int OFF_Id);
        DataSet GetDrivers(int OFF_Id, int SUP_Id, string SearchText);
        DataSet GetVehicles(int OFF_Id, int SUP_Id, string SearchText);
        DataSet ResourceSearch(int OFF_Id, string SearchText);
        /// <summary>
        /// The only member without OFF_Id: it takes a PrintRequest and returns a PrintRequest.
        /// </summary>
        PrintRequest SavePrintRequest(PrintRequest prq);
        DataSet GetActiveHubs(int OFF_Id);
        DataSet GetProofOfDeliveryTypes(int OFF_Id);

        DataSet GetCustomerPODRequirements(int OFF_Id, int DEL_Id);

        /// <summary>
        /// Coordinates here are non-nullable decimals, whereas RegisterWrongLocationScan takes
        /// decimal? for both, so only the latter call can pass null for a missing position.
        /// </summary>
        int SaveUnknownScanProofOfDelivery(int OFF_Id, int UPS_Id, int UFS_Id, int UPP_Id_Latest, int POO_Id, int POT_Id, int POT_Id_Sub, DateTime POD_DateTime, string POD_Name, string POD_Descr, string POD_Comment, string POD_Signature, decimal POD_Latitude, decimal POD_longitude);
        DataSet GetPackageScanContext(int OFF_Id, int PSC_Id);
        DataSet GetFreightBillScanContext(int OFF_Id, int FBS_Id);
        DataSet GetPackageContext(int OFF_Id, int DEL_Id, int PAC_Id, int PSY_Id);
        int RegisterWrongLocationScan(int OFF_Id, int WLL_DEL_Id, int WLL_PAC_Id, int WLL_HUB_Id, int WLL_OFF_Id_Resource, int WLL_EMP_Id, int WLL_VHC_Id, int WLL_SCO_Id, string WLL_BarCode, bool WLL_FreightBillScan, decimal? Latitude, decimal? Longitude);
        DataSet GetDamageTypes(int OFF_Id);
        DataSet GetDamageEvents(int OFF_Id);
        DataSet GetDamageReasons(int OFF_Id);
        DataSet GetDamageTypeEvents(int OFF_Id);
        DataSet GetDamageEventReasons(int OFF_Id);
        DataSet GetActiveTerminalPrintingPlaces(int OFF_Id, int HUB_Id);
        DataSet GetCurrentScanBatches(int OFF_Id, int USR_Id, int PSY_Id);
        int CreateNewScanBatch(int OFF_Id);
        /// <summary>
        /// Returns a typed Delivery object rather than a DataSet, unlike the other package-scan
        /// lookups such as GetPackageScanContext.
        /// </summary>
        Model.Order.Delivery GetOrderByPackageScanId(int OFF_Id, int PSC_Id);
        DataSet GetMatchingConsolidationForInscan(int OFF_Id, int DEL_Id);
        DataSet SearchCurrentScanBatches(int OFF_Id);
        DataSet GetPackagesFromLoadCarrier(int OFF_Id, int LCA_Id);
    }
}
