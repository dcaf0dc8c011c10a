/*
 * Forwards editor-style operations on payment-import records to routes under
 * /EconomyPaymentImport/ through the injected ICallerBase. Reads return Model.PaymentImport
 * objects or lists, the state, order and delete calls return bool, and Save returns nothing. Each
 * call is independent and keeps no cache, so a record from GetNew or GetSingle only changes
 * remotely once the caller passes it to Save.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Inside this class the unqualified name PaymentImport means the proxy itself. That is why the
    /// record type is always written with the Model qualifier.
    /// </summary>
    public class PaymentImport : IEditorDataAccess, IPaymentImport
    {
        /// <summary>
        /// This is the single caller shared by all methods. It is readonly, so it cannot be swapped
        /// after construction.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// No null check is made here. A null callerBase shows up as a NullReferenceException on
        /// the first call, not at construction.
        /// </summary>
        public PaymentImport(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only the office id is sent. The returned model is whatever RestCall builds, and nothing
        /// here fills or defaults its fields.
        /// </summary>
        public Model.PaymentImport GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PaymentImport>("/EconomyPaymentImport/GetNew/",
                                              new PaymentImportGetNewParameter
                                                  {
                                                      OFF_Id = OFF_Id
                                                  }, null);
        }

        /// <summary>
        /// The record is identified by office and PAI id together, and the object returned by
        /// RestCall is passed through unchanged.
        /// </summary>
        public Model.PaymentImport GetSingle(int OFF_Id, int PAI_Id)
        {
            return _callerBase.RestCall<Model.PaymentImport>("/EconomyPaymentImport/GetSingle/",
                                              new PaymentImportGetSingleParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAI_Id = PAI_Id
                                                  }, null);
        }

        /// <summary>
        /// The activeOnly flag is forwarded unchanged, so all filtering happens outside this class.
        /// </summary>
        public List<Model.PaymentImport> GetAll(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PaymentImport>>("/EconomyPaymentImport/GetAll/",
                                              new PaymentImportGetAllParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      activeOnly = activeOnly
                                                  }, null);
        }

        /// <summary>
        /// The requested state goes out as PAI_Active. The proxy does not check the current state,
        /// so sending the same value twice still makes two calls.
        /// </summary>
        public bool SetActive(int OFF_Id, int PAI_Id, bool PAI_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPaymentImport/SetActive/",
                                              new PaymentImportSetActiveParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAI_Id = PAI_Id,
                                                      PAI_Active = PAI_Active
                                                  }, null);
        }

        /// <summary>
        /// Sends the record's own id with the name. The proxy compares nothing itself and only
        /// returns RestCall's bool.
        /// </summary>
        public bool NameBusy(int OFF_Id, int PAI_Id, string PAI_Name)
        {
            return _callerBase.RestCall<bool>("/EconomyPaymentImport/NameBusy/",
                                              new PaymentImportNameBusyParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      PAI_Id = PAI_Id,
                                                      PAI_Name = PAI_Name
                                                  }, null);
        }

        /// <summary>
        /// Unlike the other methods this takes no OFF_Id, so anything the save needs travels inside
        /// mod. The NoResult value is discarded, so callers get no status back from this method.
        /// </summary>
        public void Save(Model.PaymentImport mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPaymentImport/Save/",
                                              new PaymentImportSaveParameter
                                                  {
                                                      mod = mod
                                                  }, null);
        }

        /// <summary>
        /// CheckDelete and Delete are separate calls, and this class never runs one before the
        /// other. Any check-then-delete order is up to the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int itemId)
        {
            return _callerBase.RestCall<bool>("/EconomyPaymentImport/CheckDelete/",
                                              new PaymentImportCheckDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      itemId = itemId
                                                  }, null);
        }

        public bool Delete(int OFF_Id, int itemId)
        {
            return _callerBase.RestCall<bool>("/EconomyPaymentImport/Delete/",
                                              new PaymentImportDeleteParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      itemId = itemId
                                                  }, null);
        }

        /// <summary>
        /// The up flag is sent as given to move one item by itemId. There is no local bounds check
        /// for the first or last position.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int itemId, bool up)
        {
            return _callerBase.RestCall<bool>("/EconomyPaymentImport/ChangeOrder/",
                                              new PaymentImportChangeOrderParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      itemId = itemId,
                                                      up = up
                                                  }, null);
        }

        /// <summary>
        /// Works on the office's whole list, so no item id is sent, and falling picks the
        /// direction.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPaymentImport/ChangeOrderAlpha/",
                                              new PaymentImportChangeOrderAlphaParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      falling = falling
                                                  }, null);
        }
    }
}
