/*
 * Runs the general shipment search, the non-POD counterpart of ProofOfDelivery.GetShipments with
 * three extra filters. It parses the two date strings into nullable DateTime values, builds a flat
 * name-value array and prints each pair to the console. It then sends the same pairs to the search
 * procedure with PodSearch fixed to false and returns the resulting DataSet unchanged.
 */
using System;
using Cyritia.Main.Server.Interfaces.Web.Resource;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.Server.Web.Resource
{
    public class ShipmentSearch : IShipmentSearch, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Injected once; only GetShipments uses it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        public ShipmentSearch(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// All ids except DEL_Id are sent as given. ShipmentsNotPickup, ShipmentsNotDelivered and
        /// PendingOrdersEnabled are the filters the POD search lacks.
        /// </summary>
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
            bool ShipmentsNotPickup,
            bool ShipmentsNotDelivered,
            bool IncludeShipmentForOtherResources,
            bool PendingOrdersEnabled)
        {

            // These stay null when no date string is given.
            DateTime? _DateFrom = null;
            DateTime? _DateTo = null;

            // TryParse uses the current culture, and an unparsable value becomes null instead of
            // throwing, so the search runs with that bound sent as null.
            if (DateFrom != null)
                _DateFrom = DateTime.TryParse(DateFrom, out DateTime date)
                    ? date
                    : null;

            if (DateTo != null)
                _DateTo = DateTime.TryParse(DateTo, out DateTime date)
                    ? date
                    : null;

            // Names and values alternate, so even indexes hold names and odd indexes hold values.
            // The array repeats the pair list of the ExecuteDataSet call below; when a parameter
            // is added or renamed, both lists must change together or the printed values will not
            // match what is sent.
            var debugParams = new object[]
            {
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
                "PodSearch", false,
                "ShipmentsNotPickup", ShipmentsNotPickup,
                "ShipmentsNotDelivered", ShipmentsNotDelivered,
                "IncludeShipmentForOtherResources", IncludeShipmentForOtherResources,
                "IncludePendingInternetOrders", PendingOrdersEnabled
            };

            Console.WriteLine("=== Debug ExecuteDataSet Parameters ===");

            // Steps by two and reads i + 1, which depends on the array having an even length. A
            // null value prints as nothing after the equals sign.
            for (int i = 0; i < debugParams.Length; i += 2)
            {
                Console.WriteLine($"{debugParams[i]} = {debugParams[i + 1]}");
            }

            // Runs without ExecuteSettings, unlike the ProofOfDelivery search on the same
            // procedure. NullIfZeroOrEmpty is applied to DEL_Id again here, separately from the
            // printed array, and PendingOrdersEnabled is sent under the name
            // IncludePendingInternetOrders.
            var res = _databaseAccess.ExecuteDataSet("k2_inetr_shi_search",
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
                "PodSearch", false,
                "ShipmentsNotPickup", ShipmentsNotPickup,
                "ShipmentsNotDelivered", ShipmentsNotDelivered,
                "IncludeShipmentForOtherResources", IncludeShipmentForOtherResources,
                "IncludePendingInternetOrders", PendingOrdersEnabled);

            return res;
        }
    }
}
