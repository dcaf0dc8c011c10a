/*
 * Forwards editing of customer statistical groups to the injected caller: creating a blank record,
 * listing, fetching, saving, activating, deleting and reordering. Every method except Save sends
 * OFF_Id and, where needed, a CSG_Id on a new parameter object, using a literal route under
 * /RegistersCustomersStatisticalCustomer/. Each returns RestCall's result unchanged, and nothing
 * is validated or cached on this side.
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
    public class StatisticalCustomer : IEditorDataAccess, IStatisticalCustomer
    {
        private readonly ICallerBase _callerBase;
        /// <summary>
        /// Stores the caller without a null check, so a null one fails on first use with a
        /// NullReferenceException.
        /// </summary>
        public StatisticalCustomer(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Cyritia.Main.Model.CustomerStatisticalGroup GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.CustomerStatisticalGroup>("/RegistersCustomersStatisticalCustomer/GetNew/", new StatisticalCustomerGetNewParameter() { OFF_Id = OFF_Id });
            
        }

        /// <summary>
        /// Passes on whatever list of groups RestCall returns, and no element is read here.
        /// </summary>
        public List<Cyritia.Main.Model.CustomerStatisticalGroup> SetDefault(int OFF_Id, int CSG_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.CustomerStatisticalGroup>>("/RegistersCustomersStatisticalCustomer/SetDefault/", new StatisticalCustomerSetDefaultParameter() { OFF_Id = OFF_Id, CSG_Id = CSG_Id });
            
        }

        /// <summary>
        /// CSG_Active is forwarded as given, so the same call serves both true and false.
        /// </summary>
        public Boolean SetActive(int OFF_Id, int CSG_Id, Boolean CSG_Active)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersStatisticalCustomer/SetActive/", new StatisticalCustomerSetActiveParameter() { OFF_Id = OFF_Id, CSG_Id = CSG_Id, CSG_Active = CSG_Active });
            
        }

        /// <summary>
        /// CheckDelete and Delete are separate round trips, and Delete here never consults
        /// CheckDelete.
        /// </summary>
        public Boolean CheckDelete(int OFF_Id, int CSG_Id)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersStatisticalCustomer/CheckDelete/", new StatisticalCustomerCheckDeleteParameter() { OFF_Id = OFF_Id, CSG_Id = CSG_Id });
            
        }

        public Boolean Delete(int OFF_Id, int CSG_Id)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersStatisticalCustomer/Delete/", new StatisticalCustomerDeleteParameter() { OFF_Id = OFF_Id, CSG_Id = CSG_Id });
            
        }

        public Boolean ChangeOrder(int OFF_Id, int CSG_Id, Boolean Up)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersStatisticalCustomer/ChangeOrder/", new StatisticalCustomerChangeOrderParameter() { OFF_Id = OFF_Id, CSG_Id = CSG_Id, Up = Up });
            
        }

        /// <summary>
        /// Takes no CSG_Id, so the falling flag is the only input besides OFF_Id.
        /// </summary>
        public Boolean ChangeOrderAlpha(int OFF_Id, Boolean falling)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersStatisticalCustomer/ChangeOrderAlpha/", new StatisticalCustomerChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
            
        }

        /// <summary>
        /// activeOnly travels as an ordinary Boolean on the parameter, so false is sent explicitly
        /// rather than left out.
        /// </summary>
        public List<Cyritia.Main.Model.CustomerStatisticalGroup> Search(int OFF_Id, Boolean activeOnly)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.CustomerStatisticalGroup>>("/RegistersCustomersStatisticalCustomer/Search/", new StatisticalCustomerSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
            
        }

        public Cyritia.Main.Model.CustomerStatisticalGroup GetSingle(int OFF_Id, int CSG_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.CustomerStatisticalGroup>("/RegistersCustomersStatisticalCustomer/GetSingle/", new StatisticalCustomerGetSingleParameter() { OFF_Id = OFF_Id, CSG_Id = CSG_Id });
            
        }

        /// <summary>
        /// Unlike every other method here, Save takes no OFF_Id, only the model. RestCall is typed
        /// as NoResult and its return value is ignored.
        /// </summary>
        public void Save(Cyritia.Main.Model.CustomerStatisticalGroup mod)
        {
            _callerBase.RestCall<NoResult>("/RegistersCustomersStatisticalCustomer/Save/", new StatisticalCustomerSaveParameter() { mod = mod });
            
        }

    }
}
