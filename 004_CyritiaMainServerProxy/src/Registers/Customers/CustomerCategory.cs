/*
 * Forwards customer-category editing to the injected caller: creating a blank record, listing,
 * fetching, saving, activating, deleting and reordering. Every method except Save sends OFF_Id
 * with its other arguments on a new parameter object, using a literal route under
 * /RegistersCustomersCustomerCategory/. Each returns RestCall's result unchanged, and Save sends
 * only the model. The class keeps no state beyond the caller set in the constructor.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers.Customers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.ServerProxy;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers.Customers
{
    public class CustomerCategory : IEditorDataAccess, ICustomerCategory
    {
        private readonly ICallerBase _callerBase;
        public CustomerCategory(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The model type is written in full because inside this class the bare name
        /// CustomerCategory would mean the proxy class itself.
        /// </summary>
        public Cyritia.Main.Model.CustomerCategory GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.CustomerCategory>("/RegistersCustomersCustomerCategory/GetNew/", new CustomerCategoryGetNewParameter() { OFF_Id = OFF_Id });
            
        }

        /// <summary>
        /// Returns a list rather than a Boolean, and this class passes that list on without reading
        /// it.
        /// </summary>
        public List<Cyritia.Main.Model.CustomerCategory> SetDefault(int OFF_Id, int CUC_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.CustomerCategory>>("/RegistersCustomersCustomerCategory/SetDefault/", new CustomerCategorySetDefaultParameter() { OFF_Id = OFF_Id, CUC_Id = CUC_Id });
            
        }

        public Boolean SetActive(int OFF_Id, int CUC_Id, Boolean CUC_Active)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersCustomerCategory/SetActive/", new CustomerCategorySetActiveParameter() { OFF_Id = OFF_Id, CUC_Id = CUC_Id, CUC_Active = CUC_Active });
            
        }

        public Boolean CheckDelete(int OFF_Id, int CUC_Id)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersCustomerCategory/CheckDelete/", new CustomerCategoryCheckDeleteParameter() { OFF_Id = OFF_Id, CUC_Id = CUC_Id });
            
        }

        /// <summary>
        /// Delete does not call CheckDelete first, so a caller wanting that check must make both
        /// calls itself.
        /// </summary>
        public Boolean Delete(int OFF_Id, int CUC_Id)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersCustomerCategory/Delete/", new CustomerCategoryDeleteParameter() { OFF_Id = OFF_Id, CUC_Id = CUC_Id });
            
        }

        /// <summary>
        /// Up and falling are forwarded as given. ChangeOrder targets one CUC_Id, while
        /// ChangeOrderAlpha below takes no id at all.
        /// </summary>
        public Boolean ChangeOrder(int OFF_Id, int CUC_Id, Boolean Up)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersCustomerCategory/ChangeOrder/", new CustomerCategoryChangeOrderParameter() { OFF_Id = OFF_Id, CUC_Id = CUC_Id, Up = Up });
            
        }

        public Boolean ChangeOrderAlpha(int OFF_Id, Boolean falling)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersCustomerCategory/ChangeOrderAlpha/", new CustomerCategoryChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
            
        }

        public List<Cyritia.Main.Model.CustomerCategory> Search(int OFF_Id, Boolean activeOnly)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.CustomerCategory>>("/RegistersCustomersCustomerCategory/Search/", new CustomerCategorySearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
            
        }

        public Cyritia.Main.Model.CustomerCategory GetSingle(int OFF_Id, int CUC_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.CustomerCategory>("/RegistersCustomersCustomerCategory/GetSingle/", new CustomerCategoryGetSingleParameter() { OFF_Id = OFF_Id, CUC_Id = CUC_Id });
            
        }

        /// <summary>
        /// The model object itself is placed on the parameter, and RestCall is asked for NoResult.
        /// Its return value is discarded, so the method returns nothing.
        /// </summary>
        public void Save(Cyritia.Main.Model.CustomerCategory mod)
        {
            _callerBase.RestCall<NoResult>("/RegistersCustomersCustomerCategory/Save/", new CustomerCategorySaveParameter() { mod = mod });
            
        }

    }
}
