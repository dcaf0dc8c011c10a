/*
 * Forwards notification preference register calls to a remote service through the injected
 * ICallerBase, with one fixed /RegistersNotificationPreference/ route per method and null as the
 * third RestCall argument. GetNew, Search and GetSingle also carry four extra ids, NOP_CUS_Id,
 * NOP_CRE_Id, NOP_CPR_Id and NOP_HSE_Id, in their parameter objects. Unlike the other
 * IEditorDataAccess classes in this folder, there is no SetDefault. Results are returned as
 * RestCall gives them.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class NotificationPreference : IEditorDataAccess, INotificationPreference
    {
        private readonly ICallerBase _callerBase;

        public NotificationPreference(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// All four NOP_ ids are copied as given; zero or any other value goes out unchecked, and
        /// this class gives no value a special meaning.
        /// </summary>
        public Model.NotificationPreference GetNew(int OFF_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id)
        {
            return _callerBase.RestCall<Model.NotificationPreference>(
                "/RegistersNotificationPreference/GetNew/", new NotificationPreferenceGetNewParameter { OFF_Id = OFF_Id, NOP_CUS_Id = NOP_CUS_Id, NOP_CRE_Id = NOP_CRE_Id, NOP_CPR_Id = NOP_CPR_Id, NOP_HSE_Id = NOP_HSE_Id }, null);
        }
        public bool SetActive(int OFF_Id, int NOP_Id, bool NOP_Active)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersNotificationPreference/SetActive/", new NotificationPreferenceSetActiveParameter { OFF_Id = OFF_Id, NOP_Id = NOP_Id, NOP_Active = NOP_Active }, null);
        }
        /// <summary>
        /// Sends the same ids as Delete; the answer is returned to the caller and not used here.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int NOP_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersNotificationPreference/CheckDelete/", new NotificationPreferenceCheckDeleteParameter { OFF_Id = OFF_Id, NOP_Id = NOP_Id }, null);
        }
        public bool Delete(int OFF_Id, int NOP_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersNotificationPreference/Delete/", new NotificationPreferenceDeleteParameter { OFF_Id = OFF_Id, NOP_Id = NOP_Id }, null);
        }
        public bool ChangeOrder(int OFF_Id, int NOP_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersNotificationPreference/ChangeOrder/", new NotificationPreferenceChangeOrderParameter { OFF_Id = OFF_Id, NOP_Id = NOP_Id, Up = Up }, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersNotificationPreference/ChangeOrderAlpha/", new NotificationPreferenceChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
        }
        /// <summary>
        /// Takes no activeOnly flag, unlike most Search methods here, so the request carries only
        /// OFF_Id and the four NOP_ ids.
        /// </summary>
        public List<Model.NotificationPreference> Search(int OFF_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id)
        {
            return _callerBase.RestCall<List<Model.NotificationPreference>>(
                "/RegistersNotificationPreference/Search/", new NotificationPreferenceSearchParameter { OFF_Id = OFF_Id, NOP_CUS_Id = NOP_CUS_Id, NOP_CRE_Id = NOP_CRE_Id, NOP_CPR_Id = NOP_CPR_Id, NOP_HSE_Id = NOP_HSE_Id }, null);
        }
        /// <summary>
        /// Sends NOP_Id together with the same four ids used by Search, so a caller needs all of
        /// them at hand to fetch one record.
        /// </summary>
        public Model.NotificationPreference GetSingle(int OFF_Id, int NOP_Id, int NOP_CUS_Id, int NOP_CRE_Id, int NOP_CPR_Id, int NOP_HSE_Id)
        {
            return _callerBase.RestCall<Model.NotificationPreference>(
                "/RegistersNotificationPreference/GetSingle/", new NotificationPreferenceGetSingleParameter { OFF_Id = OFF_Id, NOP_Id = NOP_Id, NOP_CUS_Id = NOP_CUS_Id, NOP_CRE_Id = NOP_CRE_Id, NOP_CPR_Id = NOP_CPR_Id, NOP_HSE_Id = NOP_HSE_Id }, null);
        }
        /// <summary>
        /// The model travels whole, and the NoResult reply is discarded.
        /// </summary>
        public void Save(Model.NotificationPreference mod)
        {
            _callerBase.RestCall<NoResult>(
                "/RegistersNotificationPreference/Save/", new NotificationPreferenceSaveParameter { mod = mod }, null);
        }
    }
}
