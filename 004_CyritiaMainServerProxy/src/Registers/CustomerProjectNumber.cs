/*
 * Forwards customer-project-number register operations through the injected ICallerBase, one
 * RestCall per method under /RegistersCustomerProjectNumber/. Records here are addressed by CPN_Id
 * together with CPN_CUS_Id and CPN_CPR_Id, and every such id is passed through unchanged. The
 * caller reference set in the constructor is the only state.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// The bare name CustomerProjectNumber means this proxy inside the class, so the data type is
    /// written Model.CustomerProjectNumber.
    /// </summary>
    public class CustomerProjectNumber : IEditorDataAccess, Server.Interfaces.Registers.ICustomerProjectNumber
    {
        /// <summary>
        /// Set once by the constructor; every method depends on it.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public CustomerProjectNumber(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Needs both CPN_CUS_Id and CPN_CPR_Id besides OFF_Id; the new record is taken as-is from
        /// the call.
        /// </summary>
        public Model.CustomerProjectNumber GetNew(Int32 OFF_Id, Int32 CPN_CUS_Id, Int32 CPN_CPR_Id)
        {
            return _callerBase.RestCall<Model.CustomerProjectNumber>($"/RegistersCustomerProjectNumber/GetNew/",
                new CustomerProjectNumberGetNewParameter{OFF_Id = OFF_Id, CPN_CUS_Id = CPN_CUS_Id, CPN_CPR_Id = CPN_CPR_Id});
        }
        /// <summary>
        /// Returns the list RestCall yields instead of a success flag.
        /// </summary>
        public List<Model.CustomerProjectNumber> SetDefault(Int32 OFF_Id, Int32 CPN_Id)
        {
            return _callerBase.RestCall<List<Model.CustomerProjectNumber>>($"/RegistersCustomerProjectNumber/SetDefault/",
                new CustomerProjectNumberSetDefaultParameter{OFF_Id = OFF_Id, CPN_Id = CPN_Id});
        }
        public bool SetActive(Int32 OFF_Id, Int32 CPN_Id, Boolean CPN_Active)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProjectNumber/SetActive/",
                new CustomerProjectNumberSetActiveParameter{OFF_Id = OFF_Id, CPN_Id = CPN_Id, CPN_Active = CPN_Active});
        }
        /// <summary>
        /// Returns the bool from RestCall directly; nothing is deleted by this call on the proxy's
        /// side.
        /// </summary>
        public bool CheckDelete(Int32 OFF_Id, Int32 CPN_Id)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProjectNumber/CheckDelete/",
                new CustomerProjectNumberCheckDeleteParameter{OFF_Id = OFF_Id, CPN_Id = CPN_Id});
        }
        public bool Delete(Int32 OFF_Id, Int32 CPN_Id)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProjectNumber/Delete/",
                new CustomerProjectNumberDeleteParameter{OFF_Id = OFF_Id, CPN_Id = CPN_Id});
        }
        public bool ChangeOrder(Int32 OFF_Id, Int32 CPN_Id, Boolean Up)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProjectNumber/ChangeOrder/",
                new CustomerProjectNumberChangeOrderParameter{OFF_Id = OFF_Id, CPN_Id = CPN_Id, Up = Up});
        }
        public bool ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProjectNumber/ChangeOrderAlpha/",
                new CustomerProjectNumberChangeOrderAlphaParameter{OFF_Id = OFF_Id, falling = falling});
        }
        /// <summary>
        /// Unlike the Search methods of the other proxies, this one has no activeOnly flag; it is
        /// scoped only by the two parent ids.
        /// </summary>
        public List<Model.CustomerProjectNumber> Search(Int32 OFF_Id, Int32 CPN_CUS_Id, Int32 CPN_CPR_Id)
        {
            return _callerBase.RestCall<List<Model.CustomerProjectNumber>>($"/RegistersCustomerProjectNumber/Search/",
                new CustomerProjectNumberSearchParameter{OFF_Id = OFF_Id, CPN_CUS_Id = CPN_CUS_Id, CPN_CPR_Id = CPN_CPR_Id});
        }
        /// <summary>
        /// Sends four ids, and each must be supplied by the caller; none is looked up or defaulted
        /// here.
        /// </summary>
        public Model.CustomerProjectNumber GetSingle(Int32 OFF_Id, Int32 CPN_Id, Int32 CPN_CUS_Id, Int32 CPN_CPR_Id)
        {
            return _callerBase.RestCall<Model.CustomerProjectNumber>($"/RegistersCustomerProjectNumber/GetSingle/",
                new CustomerProjectNumberGetSingleParameter{OFF_Id = OFF_Id, CPN_Id = CPN_Id, CPN_CUS_Id = CPN_CUS_Id, CPN_CPR_Id = CPN_CPR_Id});
        }
        /// <summary>
        /// Discards the NoResult value, so no status comes back to the caller.
        /// </summary>
        public void Save(Model.CustomerProjectNumber mod)
        {
            _callerBase.RestCall<NoResult>($"/RegistersCustomerProjectNumber/Save/",
                new CustomerProjectNumberSaveParameter{mod = mod});
        }
    }
}
