/*
 * Forwards delivery-create-type register operations through the injected ICallerBase, one RestCall
 * per method under /RegistersDeliveryCreateType/. It offers no GetNew or SetDefault. Its
 * parameters use generic names such as itemId, up and active instead of prefixed ids, and each
 * value is copied into its parameter object unchanged. The caller reference set in the constructor
 * is the only state.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// The bare name DeliveryCreateType means this proxy inside the class, so the data type is
    /// written Model.DeliveryCreateType.
    /// </summary>
    public class DeliveryCreateType : IEditorDataAccess, Server.Interfaces.Registers.IDeliveryCreateType 
    {
        /// <summary>
        /// Assigned only by the constructor and used by every method.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public DeliveryCreateType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Filtered only by OFF_Id and activeOnly, with no parent id.
        /// </summary>
        public List<Model.DeliveryCreateType> Search(Int32 OFF_Id, Boolean activeOnly)
        {
            return _callerBase.RestCall<List<Model.DeliveryCreateType>>($"/RegistersDeliveryCreateType/Search/",
                new DeliveryCreateTypeSearchParameter{OFF_Id = OFF_Id, activeOnly = activeOnly});
        }
        public Model.DeliveryCreateType GetSingle(Int32 OFF_Id, Int32 DCT_Id)
        {
            return _callerBase.RestCall<Model.DeliveryCreateType>($"/RegistersDeliveryCreateType/GetSingle/",
                new DeliveryCreateTypeGetSingleParameter{OFF_Id = OFF_Id, DCT_Id = DCT_Id});
        }
        /// <summary>
        /// The NoResult value is discarded, so the caller gets no record or status back.
        /// </summary>
        public void Save(Model.DeliveryCreateType mod)
        {
            _callerBase.RestCall<NoResult>($"/RegistersDeliveryCreateType/Save/",
                new DeliveryCreateTypeSaveParameter{mod = mod});
        }
        public bool ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersDeliveryCreateType/ChangeOrderAlpha/",
                new DeliveryCreateTypeChangeOrderAlphaParameter{OFF_Id = OFF_Id, falling = falling});
        }
        /// <summary>
        /// The record is named itemId and the direction flag is up in lower case, unlike the Up
        /// property used by the customer proxies. Initializer names must match the parameter class
        /// or the code does not compile.
        /// </summary>
        public bool ChangeOrder(Int32 OFF_Id, Int32 itemId, Boolean up)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersDeliveryCreateType/ChangeOrder/",
                new DeliveryCreateTypeChangeOrderParameter{OFF_Id = OFF_Id, itemId = itemId, up = up});
        }
        public bool CheckDelete(Int32 OFF_Id, Int32 itemId)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersDeliveryCreateType/CheckDelete/",
                new DeliveryCreateTypeCheckDeleteParameter{OFF_Id = OFF_Id, itemId = itemId});
        }
        public bool Delete(Int32 OFF_Id, Int32 itemId)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersDeliveryCreateType/Delete/",
                new DeliveryCreateTypeDeleteParameter{OFF_Id = OFF_Id, itemId = itemId});
        }
        /// <summary>
        /// The flag is called active here; it is sent exactly as passed, true or false.
        /// </summary>
        public bool SetActive(Int32 OFF_Id, Int32 itemId, Boolean active)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersDeliveryCreateType/SetActive/",
                new DeliveryCreateTypeSetActiveParameter{OFF_Id = OFF_Id, itemId = itemId, active = active});
        }
    }
}
