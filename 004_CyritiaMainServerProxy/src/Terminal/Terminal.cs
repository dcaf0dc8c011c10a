/*
 * Forwards terminal operations to a remote service through the injected ICallerBase. Each method
 * packs its arguments into a parameter object of its own type and passes it, with a fixed
 * /TerminalTerminal/ route, to RestCall. The result comes back typed as DataSet, int, PrintRequest
 * or Delivery. Most methods are lookups keyed by OFF_Id plus, in some, a further id or search
 * text. A few send scan, proof-of-delivery or print data and return an int or an object. No
 * argument is validated or transformed, nothing is cached, and the caller instance is the only
 * state, so methods can be called in any order.
 */
using Cyritia.Main.ServerProxy.Terminal;
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Terminal;
using System.Data;

namespace Cyritia.Main.ServerProxy.Terminal
{
    /// <summary>
    /// Implements ITerminal with one-line forwards. A signature change needs a matching property on
    /// the corresponding Terminal parameter class, because the initializers copy arguments by name.
    /// </summary>
    public class Terminal : ITerminal
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// No null check: a null callerBase is stored and only fails on the first RestCall.
        /// </summary>
        public Terminal(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

#region methods
			public DataSet GetMasterResourceType(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetMasterResourceType/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetMasterResourceTypeParameter(){OFF_Id = OFF_Id});
			}
			/// <summary>
			/// SearchText is passed as given, including null or empty; any matching or trimming
			/// happens beyond this method. SUP_Id is sent alongside OFF_Id as a second key.
			/// </summary>
			public DataSet GetDrivers(int OFF_Id, int SUP_Id, string SearchText)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetDrivers/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetDriversParameter(){OFF_Id = OFF_Id, SUP_Id = SUP_Id, SearchText = SearchText});
			}
			/// <summary>
			/// Same shape as GetDrivers; only the route and parameter type differ.
			/// </summary>
			public DataSet GetVehicles(int OFF_Id, int SUP_Id, string SearchText)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetVehicles/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetVehiclesParameter(){OFF_Id = OFF_Id, SUP_Id = SUP_Id, SearchText = SearchText});
			}
			/// <summary>
			/// Unlike GetDrivers and GetVehicles, this takes no SUP_Id, so the request carries only
			/// OFF_Id and SearchText.
			/// </summary>
			public DataSet ResourceSearch(int OFF_Id, string SearchText)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/ResourceSearch/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalResourceSearchParameter(){OFF_Id = OFF_Id, SearchText = SearchText});
			}
			/// <summary>
			/// Returns the PrintRequest produced by RestCall. This method never writes into prq, so
			/// callers should read results from the returned object rather than from prq.
			/// </summary>
			public PrintRequest SavePrintRequest(PrintRequest prq)
			{
				return _callerBase.RestCall<PrintRequest>("/TerminalTerminal/SavePrintRequest/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalSavePrintRequestParameter(){prq = prq});
			}
			public DataSet GetActiveHubs(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetActiveHubs/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetActiveHubsParameter(){OFF_Id = OFF_Id});
			}
			public DataSet GetProofOfDeliveryTypes(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetProofOfDeliveryTypes/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetProofOfDeliveryTypesParameter(){OFF_Id = OFF_Id});
			}
			public DataSet GetCustomerPODRequirements(int OFF_Id, int DEL_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetCustomerPODRequirements/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetCustomerPODRequirementsParameter(){OFF_Id = OFF_Id, DEL_Id = DEL_Id});
			}
			/// <summary>
			/// Forwards every proof-of-delivery field, including the POD_Signature string, without
			/// checks. POD_Latitude and POD_longitude are non-nullable here, unlike in
			/// RegisterWrongLocationScan, so some decimal must always be supplied. The int result
			/// is returned unexamined.
			/// </summary>
			public int SaveUnknownScanProofOfDelivery(int OFF_Id, int UPS_Id, int UFS_Id, int UPP_Id_Latest, int POO_Id, int POT_Id, int POT_Id_Sub, DateTime POD_DateTime, string POD_Name, string POD_Descr, string POD_Comment, string POD_Signature, decimal POD_Latitude, decimal POD_longitude)
			{
				return _callerBase.RestCall<int>("/TerminalTerminal/SaveUnknownScanProofOfDelivery/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalSaveUnknownScanProofOfDeliveryParameter(){OFF_Id = OFF_Id, UPS_Id = UPS_Id, UFS_Id = UFS_Id, UPP_Id_Latest = UPP_Id_Latest, POO_Id = POO_Id, POT_Id = POT_Id, POT_Id_Sub = POT_Id_Sub, POD_DateTime = POD_DateTime, POD_Name = POD_Name, POD_Descr = POD_Descr, POD_Comment = POD_Comment, POD_Signature = POD_Signature, POD_Latitude = POD_Latitude, POD_longitude = POD_longitude});
			}
			public DataSet GetPackageScanContext(int OFF_Id, int PSC_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetPackageScanContext/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetPackageScanContextParameter(){OFF_Id = OFF_Id, PSC_Id = PSC_Id});
			}
			public DataSet GetFreightBillScanContext(int OFF_Id, int FBS_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetFreightBillScanContext/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetFreightBillScanContextParameter(){OFF_Id = OFF_Id, FBS_Id = FBS_Id});
			}
			/// <summary>
			/// Sends four ids together; a zero or unmatched id is forwarded as is and handled, if
			/// at all, on the remote side.
			/// </summary>
			public DataSet GetPackageContext(int OFF_Id, int DEL_Id, int PAC_Id, int PSY_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetPackageContext/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetPackageContextParameter(){OFF_Id = OFF_Id, DEL_Id = DEL_Id, PAC_Id = PAC_Id, PSY_Id = PSY_Id});
			}
			/// <summary>
			/// Latitude and Longitude are nullable, so a scan without a position can pass null for
			/// both. WLL_BarCode and WLL_FreightBillScan go through unchanged.
			/// </summary>
			public int RegisterWrongLocationScan(int OFF_Id, int WLL_DEL_Id, int WLL_PAC_Id, int WLL_HUB_Id, int WLL_OFF_Id_Resource, int WLL_EMP_Id, int WLL_VHC_Id, int WLL_SCO_Id, string WLL_BarCode, bool WLL_FreightBillScan, decimal? Latitude, decimal? Longitude)
			{
				return _callerBase.RestCall<int>("/TerminalTerminal/RegisterWrongLocationScan/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalRegisterWrongLocationScanParameter(){OFF_Id = OFF_Id, WLL_DEL_Id = WLL_DEL_Id, WLL_PAC_Id = WLL_PAC_Id, WLL_HUB_Id = WLL_HUB_Id, WLL_OFF_Id_Resource = WLL_OFF_Id_Resource, WLL_EMP_Id = WLL_EMP_Id, WLL_VHC_Id = WLL_VHC_Id, WLL_SCO_Id = WLL_SCO_Id, WLL_BarCode = WLL_BarCode, WLL_FreightBillScan = WLL_FreightBillScan, Latitude = Latitude, Longitude = Longitude});
			}
			/// <summary>
			/// First of five damage lookups, GetDamageTypes through GetDamageEventReasons. Each
			/// takes only OFF_Id and differs from the others only in route and parameter type.
			/// </summary>
			public DataSet GetDamageTypes(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetDamageTypes/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetDamageTypesParameter(){OFF_Id = OFF_Id});
			}
			public DataSet GetDamageEvents(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetDamageEvents/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetDamageEventsParameter(){OFF_Id = OFF_Id});
			}
			public DataSet GetDamageReasons(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetDamageReasons/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetDamageReasonsParameter(){OFF_Id = OFF_Id});
			}
			public DataSet GetDamageTypeEvents(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetDamageTypeEvents/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetDamageTypeEventsParameter(){OFF_Id = OFF_Id});
			}
			public DataSet GetDamageEventReasons(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetDamageEventReasons/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetDamageEventReasonsParameter(){OFF_Id = OFF_Id});
			}
			/// <summary>
			/// Narrows the request by HUB_Id as well as OFF_Id.
			/// </summary>
			public DataSet GetActiveTerminalPrintingPlaces(int OFF_Id, int HUB_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetActiveTerminalPrintingPlaces/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetActiveTerminalPrintingPlacesParameter(){OFF_Id = OFF_Id, HUB_Id = HUB_Id});
			}
			/// <summary>
			/// Sends USR_Id and PSY_Id as well as OFF_Id, whereas SearchCurrentScanBatches sends
			/// OFF_Id alone.
			/// </summary>
			public DataSet GetCurrentScanBatches(int OFF_Id, int USR_Id, int PSY_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetCurrentScanBatches/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetCurrentScanBatchesParameter(){OFF_Id = OFF_Id, USR_Id = USR_Id, PSY_Id = PSY_Id});
			}
			/// <summary>
			/// Returns RestCall's int reply directly; nothing in this class stores it.
			/// </summary>
			public int CreateNewScanBatch(int OFF_Id)
			{
				return _callerBase.RestCall<int>("/TerminalTerminal/CreateNewScanBatch/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalCreateNewScanBatchParameter(){OFF_Id = OFF_Id});
			}
			/// <summary>
			/// Unlike the surrounding lookups, this asks RestCall for a typed Delivery rather than
			/// a DataSet, so the result shape is fixed by that model class.
			/// </summary>
			public Delivery GetOrderByPackageScanId(int OFF_Id, int PSC_Id)
			{
				return _callerBase.RestCall<Delivery>("/TerminalTerminal/GetOrderByPackageScanId/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetOrderByPackageScanIdParameter(){OFF_Id = OFF_Id, PSC_Id = PSC_Id});
			}
			public DataSet GetMatchingConsolidationForInscan(int OFF_Id, int DEL_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetMatchingConsolidationForInscan/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetMatchingConsolidationForInscanParameter(){OFF_Id = OFF_Id, DEL_Id = DEL_Id});
			}
			public DataSet SearchCurrentScanBatches(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/SearchCurrentScanBatches/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalSearchCurrentScanBatchesParameter(){OFF_Id = OFF_Id});
			}
			/// <summary>
			/// Keyed by OFF_Id and LCA_Id; like the other lookups, the DataSet comes back without
			/// inspection.
			/// </summary>
			public DataSet GetPackagesFromLoadCarrier(int OFF_Id, int LCA_Id)
			{
				return _callerBase.RestCall<DataSet>("/TerminalTerminal/GetPackagesFromLoadCarrier/", new Cyritia.Main.Api.Model.Parameters.Terminal.TerminalGetPackagesFromLoadCarrierParameter(){OFF_Id = OFF_Id, LCA_Id = LCA_Id});
			}
#endregion

    }
}
