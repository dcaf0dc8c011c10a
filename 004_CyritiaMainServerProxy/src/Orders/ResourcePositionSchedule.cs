/*
 * Proxies saving and listing resource position schedules through the injected caller's RestCall.
 * Save packs one schedule's ids, time window and coordinates into a parameter object. GetAll asks
 * for the entries of one OFF_Id between two dates. The two methods share nothing but the caller.
 */
using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class ResourcePositionSchedule  : IResourcePositionSchedule
    {
		private readonly ICallerBase _callerBase;

        public ResourcePositionSchedule(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		/// <summary>
		/// Returns the Int32 from the call as is. Longitude and latitude stay Decimal all the way,
		/// so the proxy adds no floating-point rounding.
		/// </summary>
		public int Save(System.Int32 OFF_Id, System.Int32 RES_Id, System.Int32 RES_EMP_Id, System.Int32 RES_VHC_Id, System.Int32 RES_WOT_Id, System.DateTime RES_StartDateTime, System.DateTime RES_StopDateTime, System.Decimal RES_Longitude, System.Decimal RES_Latitude)  {
			return _callerBase.RestCall<System.Int32>("/OrdersResourcePositionSchedule/Save/", new ResourcePositionScheduleSaveParameter { OFF_Id = OFF_Id, RES_Id = RES_Id, RES_EMP_Id = RES_EMP_Id, RES_VHC_Id = RES_VHC_Id, RES_WOT_Id = RES_WOT_Id, RES_StartDateTime = RES_StartDateTime, RES_StopDateTime = RES_StopDateTime, RES_Longitude = RES_Longitude, RES_Latitude = RES_Latitude }, null);
		}

		/// <summary>
		/// Takes NodaTime LocalDate values, which carry no time of day, unlike the DateTime pair
		/// that Save sends.
		/// </summary>
		public List<Cyritia.Main.Model.ResourcePositionSchedule> GetAll(int OFF_Id, LocalDate dateFrom, LocalDate dateTo)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.ResourcePositionSchedule>>("/OrdersResourcePositionSchedule/GetAll/", new ResourcePositionScheduleGetAllParameter { OFF_Id = OFF_Id, dateFrom = dateFrom, dateTo = dateTo }, null);
		}

    }
}
