/*
 * Declares the terminal-side server-proxy calls: lookups of resources, hubs, damage data,
 * proof-of-delivery types and scan contexts, and a few writes for print requests, proof of
 * delivery, wrong-location scans and scan batches. Most members take OFF_Id first and return an
 * untyped DataSet. Only SavePrintRequest and GetOrderByPackageScanId work with typed models, and
 * the writes return int or a model.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Terminal
{
    public interface ITerminal
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetMasterResourceType(int OFF_Id);
        /// <summary>
        /// GetDrivers and GetVehicles share the OFF_Id, SUP_Id, SearchText shape, while
        /// ResourceSearch drops SUP_Id.
        /// </summary>
        DataSet GetDrivers(int OFF_Id, int SUP_Id, string SearchText);
        DataSet GetVehicles(int OFF_Id, int SUP_Id, string SearchText);
        DataSet ResourceSearch(int OFF_Id, string SearchText);
        DataSet GetTerminalMessages(int OFF_Id);
        PrintRequest SavePrintRequest(PrintRequest prq);
        DataSet GetActiveHubs(int OFF_Id);
        DataSet GetProofOfDeliveryTypes(int OFF_Id);
        DataSet GetCustomerPODRequirements(int OFF_Id, int DEL_Id);
        /// <summary>
        /// Its fourteen values are all passed by position. The seven ints before POD_DateTime share
        /// one type, so a swapped argument still compiles. Latitude and longitude are non-nullable
        /// decimals here.
        /// </summary>
        int SaveUnknownScanProofOfDelivery(int OFF_Id, int UPS_Id, int UFS_Id, int UPP_Id_Latest, int POO_Id, int POT_Id, int POT_Id_Sub, DateTime POD_DateTime, string POD_Name, string POD_Descr, string POD_Comment, string POD_Signature, decimal POD_Latitude, decimal POD_longitude);
        DataSet GetPackageScanContext(int OFF_Id, int PSC_Id);
        DataSet GetFreightBillScanContext(int OFF_Id, int FBS_Id);
        DataSet GetPackageContext(int OFF_Id, int DEL_Id, int PAC_Id, int PSY_Id);
        /// <summary>
        /// Unlike SaveUnknownScanProofOfDelivery, this takes nullable Latitude and Longitude, so
        /// callers may pass null for them.
        /// </summary>
        int RegisterWrongLocationScan(int OFF_Id, int WLL_DEL_Id, int WLL_PAC_Id, int WLL_HUB_Id, int WLL_OFF_Id_Resource, int WLL_EMP_Id, int WLL_VHC_Id, int WLL_SCO_Id, string WLL_BarCode, bool WLL_FreightBillScan, decimal? Latitude, decimal? Longitude);
        DataSet GetDamageTypes(int OFF_Id);
        DataSet GetDamageEvents(int OFF_Id);
        DataSet GetDamageReasons(int OFF_Id);
        DataSet GetDamageTypeEvents(int OFF_Id);
        DataSet GetDamageEventReasons(int OFF_Id);
        DataSet GetActiveTerminalPrintingPlaces(int OFF_Id, int HUB_Id);
        DataSet GetCurrentScanBatches(int OFF_Id, int USR_Id, int PSY_Id);
        /// <summary>
        /// CreateNewScanBatch takes only OFF_Id and returns an int.
        /// </summary>
        int CreateNewScanBatch(int OFF_Id);
        /// <summary>
        /// GetOrderByPackageScanId returns a typed Delivery rather than a DataSet.
        /// </summary>
        Delivery GetOrderByPackageScanId(int OFF_Id, int PSC_Id);
        DataSet GetMatchingConsolidationForInscan(int OFF_Id, int DEL_Id);
        DataSet SearchCurrentScanBatches(int OFF_Id);
    }
}
