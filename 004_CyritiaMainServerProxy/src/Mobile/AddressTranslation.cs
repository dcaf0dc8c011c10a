/*
 * Forwards requests that link an address, given by ADR_Id or ADR_ExternalId, to a
 * MAT_UnitAddressId for a given MOT_Id, plus reverse lookups and disconnects. All of them go
 * through an injected ICallerBase under "/MobileAddressTranslation/". Each method copies its
 * arguments into its own parameter object and returns RestCall's result unchanged.
 */
using Cyritia.Main.Api.Model.Parameters.Mobile;
using Cyritia.Main.Server.Interfaces.Mobile;
using System.Data;

namespace Cyritia.Main.ServerProxy.Mobile
{
    public class AddressTranslation : IAddressTranslation
    {
        /// <summary>
        /// The only state, shared by all five methods.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public AddressTranslation(ICallerBase callerBase) => _callerBase = callerBase;

        public DataSet GetUnitAddressByAddressId(int OFF_Id, int MOT_Id, int ADR_Id) =>
            _callerBase.RestCall<DataSet>("/MobileAddressTranslation/GetUnitAddressByAddressId/", new AddressTranslationGetUnitAddressByAddressIdParameter
            {
                OFF_Id = OFF_Id,
                MOT_Id = MOT_Id,
                ADR_Id = ADR_Id
            }, null);

        /// <summary>
        /// Sends both ADR_Id and ADR_ExternalId together with the unit address id; the int result
        /// comes straight from RestCall&lt;int&gt;.
        /// </summary>
        public int ConnectUnitAddressToAddressId(int OFF_Id, int MOT_Id, int ADR_Id, string ADR_ExternalId, string MAT_UnitAddressId) =>
            _callerBase.RestCall<int>("/MobileAddressTranslation/ConnectUnitAddressToAddressId/", new AddressTranslationConnectUnitAddressToAddressIdParameter
            {
                OFF_Id = OFF_Id,
                MOT_Id = MOT_Id,
                ADR_Id = ADR_Id,
                ADR_ExternalId = ADR_ExternalId,
                MAT_UnitAddressId = MAT_UnitAddressId
            }, null);

        /// <summary>
        /// Keyed by the string ADR_ExternalId rather than the numeric ADR_Id that the other lookups
        /// use.
        /// </summary>
        public DataSet GetAssignedToAddress(int OFF_Id, int MOT_Id, string ADR_ExternalId) =>
            _callerBase.RestCall<DataSet>("/MobileAddressTranslation/GetAssignedToAddress/", new AddressTranslationGetAssignedToAddressParameter
            {
                OFF_Id = OFF_Id,
                MOT_Id = MOT_Id,
                ADR_ExternalId = ADR_ExternalId
            }, null);

        /// <summary>
        /// Takes the same three ids as GetUnitAddressByAddressId and, like it, returns a DataSet
        /// rather than a status flag.
        /// </summary>
        public DataSet DisconnectUnitAddressFromAddressId(int OFF_Id, int MOT_Id, int ADR_Id) =>
            _callerBase.RestCall<DataSet>("/MobileAddressTranslation/DisconnectUnitAddressFromAddressId/", new AddressTranslationDisconnectUnitAddressFromAddressIdParameter
            {
                OFF_Id = OFF_Id,
                MOT_Id = MOT_Id,
                ADR_Id = ADR_Id
            }, null);

        /// <summary>
        /// Reverse direction of GetUnitAddressByAddressId: the key here is the string
        /// MAT_UnitAddressId.
        /// </summary>
        public DataSet GetAddressByUnitAddressId(int OFF_Id, int MOT_Id, string MAT_UnitAddressId) =>
            _callerBase.RestCall<DataSet>("/MobileAddressTranslation/GetAddressByUnitAddressId/", new AddressTranslationGetAddressByUnitAddressIdParameter
            {
                OFF_Id = OFF_Id,
                MOT_Id = MOT_Id,
                MAT_UnitAddressId = MAT_UnitAddressId
            }, null);
    }
}
