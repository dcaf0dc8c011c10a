/*
 * Forwards route group upkeep to the injected caller in the same shape as the route proxy. Each
 * method copies its arguments into a matching parameter object and calls RestCall with a literal
 * "/OrdersRouteGroup/<method>/" route and a null third argument. Group ids travel as ROG_Id.
 * Results come back as a group, a list of groups, a Boolean or nothing.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class RouteGroup : IEditorDataAccess, IRouteGroup
    {
		private readonly ICallerBase _callerBase;

        public RouteGroup(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		public Cyritia.Main.Model.RouteGroup GetNew(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<Cyritia.Main.Model.RouteGroup>("/OrdersRouteGroup/GetNew/", new RouteGroupGetNewParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// Returns the list of groups given back by the call instead of a flag.
		/// </summary>
		public List<Cyritia.Main.Model.RouteGroup> SetDefault(System.Int32 OFF_Id, System.Int32 ROG_Id)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.RouteGroup>>("/OrdersRouteGroup/SetDefault/", new RouteGroupSetDefaultParameter { OFF_Id = OFF_Id, ROG_Id = ROG_Id }, null);
		}

		public System.Boolean SetActive(System.Int32 OFF_Id, System.Int32 ROG_Id, System.Boolean ROG_Active)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRouteGroup/SetActive/", new RouteGroupSetActiveParameter { OFF_Id = OFF_Id, ROG_Id = ROG_Id, ROG_Active = ROG_Active }, null);
		}

		/// <summary>
		/// No check is made before Delete here, so running CheckDelete first is left to the caller.
		/// </summary>
		public System.Boolean CheckDelete(System.Int32 OFF_Id, System.Int32 ROG_Id)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRouteGroup/CheckDelete/", new RouteGroupCheckDeleteParameter { OFF_Id = OFF_Id, ROG_Id = ROG_Id }, null);
		}

		public System.Boolean Delete(System.Int32 OFF_Id, System.Int32 ROG_Id)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRouteGroup/Delete/", new RouteGroupDeleteParameter { OFF_Id = OFF_Id, ROG_Id = ROG_Id }, null);
		}

		/// <summary>
		/// Up is forwarded unchanged as the direction flag for ROG_Id.
		/// </summary>
		public System.Boolean ChangeOrder(System.Int32 OFF_Id, System.Int32 ROG_Id, System.Boolean Up)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRouteGroup/ChangeOrder/", new RouteGroupChangeOrderParameter { OFF_Id = OFF_Id, ROG_Id = ROG_Id, Up = Up }, null);
		}

		public System.Boolean ChangeOrderAlpha(System.Int32 OFF_Id, System.Boolean falling)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRouteGroup/ChangeOrderAlpha/", new RouteGroupChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
		}

		/// <summary>
		/// Takes only an active filter, with no text, date or region arguments, unlike the route
		/// search.
		/// </summary>
		public List<Cyritia.Main.Model.RouteGroup> Search(System.Int32 OFF_Id, System.Boolean activeOnly)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.RouteGroup>>("/OrdersRouteGroup/Search/", new RouteGroupSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);
		}

		public Cyritia.Main.Model.RouteGroup GetSingle(System.Int32 OFF_Id, System.Int32 ROG_Id)  {
			return _callerBase.RestCall<Cyritia.Main.Model.RouteGroup>("/OrdersRouteGroup/GetSingle/", new RouteGroupGetSingleParameter { OFF_Id = OFF_Id, ROG_Id = ROG_Id }, null);
		}

		/// <summary>
		/// The model is sent whole, not as separate fields, and the NoResult value from RestCall is
		/// discarded.
		/// </summary>
		public void Save(Cyritia.Main.Model.RouteGroup mod)  {
			 _callerBase.RestCall<NoResult>("/OrdersRouteGroup/Save/", new RouteGroupSaveParameter { mod = mod }, null);
		}

    }
}
