/*
 * Forwards customer-reference register operations through the injected ICallerBase, one RestCall
 * per method under /RegistersCustomerReference/. Besides the usual register calls it offers two
 * DataSet exports and a password update. Every argument is copied unchanged into a parameter
 * object, and the only state is the caller reference set by the constructor.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// The bare name CustomerReference refers to this proxy inside the class, so the data type is
    /// written Model.CustomerReference.
    /// </summary>
    public class CustomerReference : IEditorDataAccess, Server.Interfaces.Registers.ICustomerReference
    {
        /// <summary>
        /// Assigned once in the constructor and shared by all methods.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public CustomerReference(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Sends CRE_CUS_Id with OFF_Id and returns the record exactly as the call yields it.
        /// </summary>
        public Model.CustomerReference GetNew(Int32 OFF_Id, Int32 CRE_CUS_Id)
        {
            return _callerBase.RestCall<Model.CustomerReference>($"/RegistersCustomerReference/GetNew/",
                new CustomerReferenceGetNewParameter{OFF_Id = OFF_Id, CRE_CUS_Id = CRE_CUS_Id});
        }
        /// <summary>
        /// Among these register proxies only this SetDefault carries a RemoveDefault flag. It is
        /// forwarded as given together with CRE_Id, and the resulting list is returned.
        /// </summary>
        public List<Model.CustomerReference> SetDefault(Int32 OFF_Id, Int32 CRE_Id, Boolean RemoveDefault)
        {
            return _callerBase.RestCall<List<Model.CustomerReference>>($"/RegistersCustomerReference/SetDefault/",
                new CustomerReferenceSetDefaultParameter{OFF_Id = OFF_Id, CRE_Id = CRE_Id, RemoveDefault = RemoveDefault});
        }
        public bool SetActive(Int32 OFF_Id, Int32 CRE_Id, Boolean CRE_Active)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerReference/SetActive/",
                new CustomerReferenceSetActiveParameter{OFF_Id = OFF_Id, CRE_Id = CRE_Id, CRE_Active = CRE_Active});
        }
        public bool CheckDelete(Int32 OFF_Id, Int32 CRE_Id)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerReference/CheckDelete/",
                new CustomerReferenceCheckDeleteParameter{OFF_Id = OFF_Id, CRE_Id = CRE_Id});
        }
        public bool Delete(Int32 OFF_Id, Int32 CRE_Id)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerReference/Delete/",
                new CustomerReferenceDeleteParameter{OFF_Id = OFF_Id, CRE_Id = CRE_Id});
        }
        public bool ChangeOrder(Int32 OFF_Id, Int32 CRE_Id, Boolean Up)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerReference/ChangeOrder/",
                new CustomerReferenceChangeOrderParameter{OFF_Id = OFF_Id, CRE_Id = CRE_Id, Up = Up});
        }
        public bool ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerReference/ChangeOrderAlpha/",
                new CustomerReferenceChangeOrderAlphaParameter{OFF_Id = OFF_Id, falling = falling});
        }
        /// <summary>
        /// Scoped by CRE_CUS_Id and filtered by activeOnly, both sent unchanged.
        /// </summary>
        public List<Model.CustomerReference> Search(Int32 OFF_Id, Int32 CRE_CUS_Id, Boolean activeOnly)
        {
            return _callerBase.RestCall<List<Model.CustomerReference>>($"/RegistersCustomerReference/Search/",
                new CustomerReferenceSearchParameter{OFF_Id = OFF_Id, CRE_CUS_Id = CRE_CUS_Id, activeOnly = activeOnly});
        }
        /// <summary>
        /// Takes only OFF_Id and returns a DataSet, so its tables are read by name rather than as
        /// Model.CustomerReference items.
        /// </summary>
        public DataSet GetAllForExcelExport(Int32 OFF_Id)
        {
            return _callerBase.RestCall<DataSet>($"/RegistersCustomerReference/GetAllForExcelExport/",
                new CustomerReferenceGetAllForExcelExportParameter{OFF_Id = OFF_Id});
        }
        /// <summary>
        /// Keyed by CUS_Id, not CRE_Id, unlike the other single-record methods of this proxy.
        /// </summary>
        public DataSet GetSingleForExcelExport(Int32 OFF_Id, Int32 CUS_Id)
        {
            return _callerBase.RestCall<DataSet>($"/RegistersCustomerReference/GetSingleForExcelExport/",
                new CustomerReferenceGetSingleForExcelExportParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id});
        }
        /// <summary>
        /// Needs both CRE_Id and CRE_CUS_Id from the caller.
        /// </summary>
        public Model.CustomerReference GetSingle(Int32 OFF_Id, Int32 CRE_Id, Int32 CRE_CUS_Id)
        {
            return _callerBase.RestCall<Model.CustomerReference>($"/RegistersCustomerReference/GetSingle/",
                new CustomerReferenceGetSingleParameter{OFF_Id = OFF_Id, CRE_Id = CRE_Id, CRE_CUS_Id = CRE_CUS_Id});
        }
        /// <summary>
        /// The NoResult value is ignored, so Save returns nothing to its caller.
        /// </summary>
        public void Save(Model.CustomerReference mod)
        {
            _callerBase.RestCall<NoResult>($"/RegistersCustomerReference/Save/",
                new CustomerReferenceSaveParameter{mod = mod});
        }
        /// <summary>
        /// newPassword is placed in the parameter object as a plain string; this method neither
        /// hashes nor checks it. The bool from RestCall is returned as the outcome.
        /// </summary>
        public bool UpdatePassword(Int32 OFF_Id, Int32 CRE_Id, string newPassword)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerReference/UpdatePassword/",
                new CustomerReferenceUpdatePasswordParameter{OFF_Id = OFF_Id, CRE_Id = CRE_Id, newPassword = newPassword});
        }
    }
}
