/*
 * Forwards customer-project register operations through the injected ICallerBase, one RestCall per
 * method under the /RegistersCustomerProject/ route. Arguments are copied unchanged into the
 * matching parameter object, and the typed result is returned as is, except that Save discards its
 * result. Apart from the caller reference set once in the constructor, the class keeps no state,
 * so its methods can be called in any order here.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Inside the class the bare name CustomerProject means this proxy, hence Model.CustomerProject
    /// for the data type.
    /// </summary>
    public class CustomerProject : IEditorDataAccess, Server.Interfaces.Registers.ICustomerProject
    {
        /// <summary>
        /// Assigned only in the constructor and used by every method.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public CustomerProject(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Sends CPR_CUS_Id along with OFF_Id; the returned record is exactly what RestCall yields,
        /// with nothing set locally.
        /// </summary>
        public Model.CustomerProject GetNew(Int32 OFF_Id, Int32 CPR_CUS_Id)
        {
            return _callerBase.RestCall<Model.CustomerProject>($"/RegistersCustomerProject/GetNew/",
                new CustomerProjectGetNewParameter{OFF_Id = OFF_Id, CPR_CUS_Id = CPR_CUS_Id});
        }
        /// <summary>
        /// Returns a list rather than a flag.
        /// </summary>
        public List<Model.CustomerProject> SetDefault(Int32 OFF_Id, Int32 CPR_Id)
        {
            return _callerBase.RestCall<List<Model.CustomerProject>>($"/RegistersCustomerProject/SetDefault/",
                new CustomerProjectSetDefaultParameter{OFF_Id = OFF_Id, CPR_Id = CPR_Id});
        }
        public bool SetActive(Int32 OFF_Id, Int32 CPR_Id, Boolean CPR_Active)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProject/SetActive/",
                new CustomerProjectSetActiveParameter{OFF_Id = OFF_Id, CPR_Id = CPR_Id, CPR_Active = CPR_Active});
        }
        public bool CheckDelete(Int32 OFF_Id, Int32 CPR_Id)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProject/CheckDelete/",
                new CustomerProjectCheckDeleteParameter{OFF_Id = OFF_Id, CPR_Id = CPR_Id});
        }
        public bool Delete(Int32 OFF_Id, Int32 CPR_Id)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProject/Delete/",
                new CustomerProjectDeleteParameter{OFF_Id = OFF_Id, CPR_Id = CPR_Id});
        }
        public bool ChangeOrder(Int32 OFF_Id, Int32 CPR_Id, Boolean Up)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProject/ChangeOrder/",
                new CustomerProjectChangeOrderParameter{OFF_Id = OFF_Id, CPR_Id = CPR_Id, Up = Up});
        }
        public bool ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomerProject/ChangeOrderAlpha/",
                new CustomerProjectChangeOrderAlphaParameter{OFF_Id = OFF_Id, falling = falling});
        }
        /// <summary>
        /// Scoped by CPR_CUS_Id and filtered by activeOnly, both forwarded unchanged.
        /// </summary>
        public List<Model.CustomerProject> Search(Int32 OFF_Id, Int32 CPR_CUS_Id, Boolean activeOnly)
        {
            return _callerBase.RestCall<List<Model.CustomerProject>>($"/RegistersCustomerProject/Search/",
                new CustomerProjectSearchParameter{OFF_Id = OFF_Id, CPR_CUS_Id = CPR_CUS_Id, activeOnly = activeOnly});
        }
        /// <summary>
        /// Sends both CPR_Id and CPR_CUS_Id, so callers must supply the pair rather than the record
        /// id alone.
        /// </summary>
        public Model.CustomerProject GetSingle(Int32 OFF_Id, Int32 CPR_Id, Int32 CPR_CUS_Id)
        {
            return _callerBase.RestCall<Model.CustomerProject>($"/RegistersCustomerProject/GetSingle/",
                new CustomerProjectGetSingleParameter{OFF_Id = OFF_Id, CPR_Id = CPR_Id, CPR_CUS_Id = CPR_CUS_Id});
        }
        /// <summary>
        /// Takes a flag named showInactive, while Search takes activeOnly. Each is sent under its
        /// own name, and neither is converted into the other here.
        /// </summary>
        public List<Model.CustomerProject> GetAll(Int32 OFF_Id, Int32 CPR_CUS_Id, Boolean showInactive)
        {
            return _callerBase.RestCall<List<Model.CustomerProject>>($"/RegistersCustomerProject/GetAll/",
                new CustomerProjectGetAllParameter{OFF_Id = OFF_Id, CPR_CUS_Id = CPR_CUS_Id, showInactive = showInactive});
        }
        /// <summary>
        /// The NoResult value is thrown away, so this method gives the caller no record or status
        /// back.
        /// </summary>
        public void Save(Model.CustomerProject mod)
        {
            _callerBase.RestCall<NoResult>($"/RegistersCustomerProject/Save/",
                new CustomerProjectSaveParameter{mod = mod});
        }
    }
}
