/*
 * Exposes the terminal search and lookup operations as thin forwarding calls. Each method copies
 * its arguments one-to-one into a new request object named after the class and method, such as
 * TerminalSearchArrivingFreightBillParameter. It passes that object, a route of the form
 * "/DispatchingTerminal/<MethodName>/" and null to RestCall on the injected caller, then returns
 * the result typed as a DataSet. The class keeps no state besides the caller, so calls can be made
 * in any order and nothing is cached between them.
 */
using System.Buffers;
using System.Data;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class Terminal
         : ITerminal
    {
        /// <summary>
        /// The only shared dependency; every method sends its request through this one instance.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The caller is stored as given and every method dereferences it, so it must be non-null
        /// before any method runs.
        /// </summary>
        public Terminal(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// No argument is checked or trimmed here; a null or empty DEL_FreightBill is forwarded as
        /// it is. Unlike the departing variant, this request carries no SCO_Id.
        /// </summary>
        public DataSet SearchArrivingFreightBill(int OFF_Id, int HUB_Id, string DEL_FreightBill, int OFF_Id_Resource, int EMP_Id, int VHC_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingTerminal/SearchArrivingFreightBill/", new TerminalSearchArrivingFreightBillParameter
            {
                OFF_Id = OFF_Id, HUB_Id = HUB_Id, DEL_FreightBill = DEL_FreightBill, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id
            }, null);
        }

        /// <summary>
        /// Same fields as SearchArrivingFreightBill plus SCO_Id. It goes to its own route, so the
        /// two searches cannot be swapped by changing arguments alone.
        /// </summary>
        public DataSet SearchDepartingFreightBill(int OFF_Id, int HUB_Id, string DEL_FreightBill, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingTerminal/SearchDepartingFreightBill/", new TerminalSearchDepartingFreightBillParameter
            {
                OFF_Id = OFF_Id, HUB_Id = HUB_Id, DEL_FreightBill = DEL_FreightBill, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id
            }, null);
        }

        /// <summary>
        /// IncludeAlreadyDelivered exists only on this arriving package search; the departing
        /// package search has SCO_Id instead.
        /// </summary>
        public DataSet SearchArrivingPackageId(int OFF_Id, int HUB_Id, string PAC_PackageId, bool IncludeAlreadyDelivered, int OFF_Id_Resource, int EMP_Id, int VHC_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingTerminal/SearchArrivingPackageId/", new TerminalSearchArrivingPackageIdParameter
            {
                OFF_Id = OFF_Id, HUB_Id = HUB_Id, PAC_PackageId = PAC_PackageId, IncludeAlreadyDelivered = IncludeAlreadyDelivered, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id
            }, null);
        }

        /// <summary>
        /// Same shape as SearchDepartingFreightBill, but it matches on PAC_PackageId rather than
        /// DEL_FreightBill.
        /// </summary>
        public DataSet SearchDepartingPackageId(int OFF_Id, int HUB_Id, string PAC_PackageId, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingTerminal/SearchDepartingPackageId/", new TerminalSearchDepartingPackageIdParameter
            {
                OFF_Id = OFF_Id, HUB_Id = HUB_Id, PAC_PackageId = PAC_PackageId, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id
            }, null);
        }

        /// <summary>
        /// The three ints are assigned by name, so callers must pass them in the order OFF_Id,
        /// DEL_Id, HUB_Id.
        /// </summary>
        public DataSet GetRemainingHubs(int OFF_Id, int DEL_Id, int HUB_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingTerminal/GetRemainingHubs/", new TerminalGetRemainingHubsParameter
            {
                OFF_Id = OFF_Id, DEL_Id = DEL_Id, HUB_Id = HUB_Id
            }, null);
        }

        /// <summary>
        /// The four bool flags and filter are sent exactly as given. No combination is rejected or
        /// defaulted here, including all flags false or a null keyWord.
        /// </summary>
        public DataSet GetShipmentsToAssignUsingIdExtensions(int OFF_Id, string keyWord, bool shipmentId, bool deliveryId, bool freightBill, bool packageId, int filter)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingTerminal/GetShipmentsToAssignUsingIdExtensions/", new TerminalGetShipmentsToAssignUsingIdExtensionsParameter
            {
                OFF_Id = OFF_Id, keyWord = keyWord, shipmentId = shipmentId, deliveryId = deliveryId, freightBill = freightBill, packageId = packageId, filter = filter
            }, null);
        }
    }
}
