/*
 * Searches shipments for proof-of-delivery work and looks up their packages and POD type lists.
 * GetShipments turns its two date strings into nullable DateTime values, then sends every filter,
 * with PodSearch fixed to true, to the same search procedure that ShipmentSearch calls with
 * PodSearch false. The other three methods are plain lookups keyed by office, shipment or POD
 * type.
 */
using System;
using Cyritia.Main.Server.Interfaces.Web.Resource;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.Server.Web.Resource
{
    public class ProofOfDelivery : IProofOfDelivery, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Injected once and shared by all four methods.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        public ProofOfDelivery(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }


        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet GetShipments(
            int OFF_Id,
            int IOS_Id,
            int SUP_Id,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id,
            int HUB_Id,
            int DEL_Id,
            int DateType,
            string DateFrom,
            string DateTo,
            string FreightBill,
            string SenderReference,
            string ReceiverReference,
            string PackageId,
            string From,
            string To,
            string SenderCity,
            string ReceiverCity,
            string ExtraId1,
            string Trail,
            string Resource,
            bool ActiveAffectsVehicleLoad,
            bool InScannedInPeriod,
            bool OutScannedInPeriod,
            bool Incoming,
            bool Outgoing,
            bool IncludeShipmentForOtherResources)
        {      

            // These start as null and stay null when no string is given.
            DateTime? _DateFrom = null;
            DateTime? _DateTo = null;

            // DateTime.TryParse uses the current culture. An unparsable string such as "abc"
            // becomes null instead of raising an error, so the search still runs with that bound
            // sent as null.
            if (DateFrom != null)
                _DateFrom = DateTime.TryParse(DateFrom, out DateTime date)
                    ? date
                    : null;

            if (DateTo != null)
                _DateTo = DateTime.TryParse(DateTo, out DateTime date)
                    ? date
                    : null;

            // Only DEL_Id goes through NullIfZeroOrEmpty. The other ids, such as SUP_Id or VHC_Id,
            // go through as given, so a zero reaches the procedure as zero. This call sets
            // ReadOnly, unlike the ShipmentSearch call to the same procedure.
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings() { ReadOnly = true },
                "k2_inetr_shi_search",
                "OFF_Id", OFF_Id,
                "IOS_Id", IOS_Id,
                "SUP_Id", SUP_Id,
                "EMP_Id", EMP_Id,
                "VHC_Id", VHC_Id,
                "SCO_Id", SCO_Id,
                "HUB_Id", HUB_Id,
                "DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id),
                "DateType", DateType,
                "DateFrom", _DateFrom,
                "DateTo", _DateTo,
                "FreightBill", FreightBill,
                "SenderReference", SenderReference,
                "ReceiverReference", ReceiverReference,
                "PackageId", PackageId,
                "From", From,
                "To", To,
                "SenderCity", SenderCity,
                "ReceiverCity", ReceiverCity,
                "ExtraId1", ExtraId1,
                "Trail", Trail,
                "Resource", Resource,
                "ActiveAffectsVehicleLoad", ActiveAffectsVehicleLoad,
                "InScannedInPeriod", InScannedInPeriod,
                "OutScannedInPeriod", OutScannedInPeriod,
                "Incoming", Incoming,
                "Outgoing", Outgoing,
                "PodSearch", true,
                "IncludeShipmentForOtherResources", IncludeShipmentForOtherResources);
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet GetPackages(int OFF_Id, int SHI_Id)
        {
            // Returns the packages of a single shipment, with ReadOnly set.
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings() { ReadOnly = true },
                "k2_inetr_get_packages",
                "OFF_Id", OFF_Id,
                "SHI_Id", SHI_Id);
        }



        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet GetAllPodTypes(int OFF_Id)
        {
            // Runs without ExecuteSettings and returns the procedure's POD type DataSet for the
            // office.
            return _databaseAccess.ExecuteDataSet("k2_inetr_pod_get_pod_types",
                "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet GetAllSubPodTypes(int OFF_Id, int POT_Id)
        {
            // Lists the sub-types under one POT_Id; the id is passed as given.
            return _databaseAccess.ExecuteDataSet("k2_inetr_pod_get_sub_pod_types",
                "OFF_Id", OFF_Id,
                "POT_Id", POT_Id);
        }
    }
}
