/*
 * Forwards auto-dispatch route lookups to the injected caller. Every method builds a fresh
 * parameter object from its arguments, pairs it with a literal route under /OrdersAutoDispatch/,
 * and returns RestCall's result as the method's return type. The Scheduled methods without the
 * Model suffix ask for a DataSet, while the Model variants ask for a RoutesResult. The Direct,
 * Pickup, Delivery and LineHaul Model methods without Scheduled add ROU_Date and instanceDays.
 * Nothing is cached or checked, so each call goes to the caller again.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model.AutoDispatch;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.ServerProxy;
using System.Collections.Generic;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class AutoDispatch : IAutoDispatch
    {
        /// <summary>
        /// The only state, set once in the constructor and shared by all calls on this instance.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public AutoDispatch(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Address arguments are passed through as given, so null or empty strings reach the
        /// parameter object untouched.
        /// </summary>
        public System.Data.DataSet GetScheduledPickupRoutes(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/OrdersAutoDispatch/GetScheduledPickupRoutes/", new AutoDispatchGetScheduledPickupRoutesParameter() { OFF_Id = OFF_Id, COU_Id = COU_Id, ZipCode = ZipCode, City = City, Street = Street, StreetNo = StreetNo });
            
        }

        public System.Data.DataSet GetScheduledDeliveryRoutes(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/OrdersAutoDispatch/GetScheduledDeliveryRoutes/", new AutoDispatchGetScheduledDeliveryRoutesParameter() { OFF_Id = OFF_Id, COU_Id = COU_Id, ZipCode = ZipCode, City = City, Street = Street, StreetNo = StreetNo });
            
        }

        /// <summary>
        /// Trace: GetScheduledLineHaulRoutes(5) sends the route
        /// /OrdersAutoDispatch/GetScheduledLineHaulRoutes/ with a parameter whose OFF_Id is 5 and
        /// returns the DataSet that RestCall yields.
        /// </summary>
        public System.Data.DataSet GetScheduledLineHaulRoutes(int OFF_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/OrdersAutoDispatch/GetScheduledLineHaulRoutes/", new AutoDispatchGetScheduledLineHaulRoutesParameter() { OFF_Id = OFF_Id });
            
        }

        /// <summary>
        /// Each _From argument goes to its _From property and each _To argument to its _To
        /// property. All are ints and strings, so a call site that swaps the two groups still
        /// compiles and is sent as written.
        /// </summary>
        public RoutesResult GetScheduledDirectRoutesModel(int OFF_Id, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_To)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetScheduledDirectRoutesModel/", new AutoDispatchGetScheduledDirectRoutesModelParameter() { OFF_Id = OFF_Id, COU_Id_From = COU_Id_From, ZipCode_From = ZipCode_From, City_From = City_From, Street_From = Street_From, StreetNo_From = StreetNo_From, COU_Id_To = COU_Id_To, ZipCode_To = ZipCode_To, City_To = City_To, Street_To = Street_To, StreetNo_To = StreetNo_To });
            
        }

        /// <summary>
        /// Takes the same inputs as GetScheduledPickupRoutes, but asks for the result as a
        /// RoutesResult instead of a DataSet, through a separate route.
        /// </summary>
        public RoutesResult GetScheduledPickupRoutesModel(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetScheduledPickupRoutesModel/", new AutoDispatchGetScheduledPickupRoutesModelParameter() { OFF_Id = OFF_Id, COU_Id = COU_Id, ZipCode = ZipCode, City = City, Street = Street, StreetNo = StreetNo });
            
        }

        public RoutesResult GetScheduledDeliveryRoutesModel(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetScheduledDeliveryRoutesModel/", new AutoDispatchGetScheduledDeliveryRoutesModelParameter() { OFF_Id = OFF_Id, COU_Id = COU_Id, ZipCode = ZipCode, City = City, Street = Street, StreetNo = StreetNo });
            
        }

        public RoutesResult GetScheduledLineHaulRoutesModel(int OFF_Id)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetScheduledLineHaulRoutesModel/", new AutoDispatchGetScheduledLineHaulRoutesModelParameter() { OFF_Id = OFF_Id });
            
        }

        /// <summary>
        /// ROU_Date is a NodaTime LocalDate, a calendar date with no time or zone, so no time-zone
        /// conversion happens on this side. instanceDays is forwarded unchanged, zero and negative
        /// values included.
        /// </summary>
        public RoutesResult GetDirectRoutesModel(int OFF_Id, LocalDate ROU_Date, int instanceDays, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_To)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetDirectRoutesModel/", new AutoDispatchGetDirectRoutesModelParameter() { OFF_Id = OFF_Id, ROU_Date = ROU_Date, instanceDays = instanceDays, COU_Id_From = COU_Id_From, ZipCode_From = ZipCode_From, City_From = City_From, Street_From = Street_From, StreetNo_From = StreetNo_From, COU_Id_To = COU_Id_To, ZipCode_To = ZipCode_To, City_To = City_To, Street_To = Street_To, StreetNo_To = StreetNo_To });
            
        }

        /// <summary>
        /// Here COU_Id comes before ROU_Date and instanceDays, while GetDirectRoutesModel puts the
        /// date first. Positional callers must follow each method's own order.
        /// </summary>
        public RoutesResult GetPickupRoutesModel(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceDays, string ZipCode, string City, string Street, string StreetNo)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetPickupRoutesModel/", new AutoDispatchGetPickupRoutesModelParameter() { OFF_Id = OFF_Id, COU_Id = COU_Id, ROU_Date = ROU_Date, instanceDays = instanceDays, ZipCode = ZipCode, City = City, Street = Street, StreetNo = StreetNo });
            
        }

        public RoutesResult GetDeliveryRoutesModel(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceDays, string ZipCode, string City, string Street, string StreetNo)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetDeliveryRoutesModel/", new AutoDispatchGetDeliveryRoutesModelParameter() { OFF_Id = OFF_Id, COU_Id = COU_Id, ROU_Date = ROU_Date, instanceDays = instanceDays, ZipCode = ZipCode, City = City, Street = Street, StreetNo = StreetNo });
            
        }

        public RoutesResult GetLineHaulRoutesModel(int OFF_Id, LocalDate ROU_Date, int instanceDays)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetLineHaulRoutesModel/", new AutoDispatchGetLineHaulRoutesModelParameter() { OFF_Id = OFF_Id, ROU_Date = ROU_Date, instanceDays = instanceDays });
            
        }

        /// <summary>
        /// Looks up by a single ROU_Id rather than by address or date.
        /// </summary>
        public RoutesResult GetRouteModel(int OFF_Id, int ROU_Id)
        {
            return _callerBase.RestCall<RoutesResult>("/OrdersAutoDispatch/GetRouteModel/", new AutoDispatchGetRouteModelParameter() { OFF_Id = OFF_Id, ROU_Id = ROU_Id });
            
        }

        /// <summary>
        /// The caller's ROU_Ids list is assigned to the parameter as it is, and a null or empty
        /// list is forwarded without a check. extraDays travels next to autodispatchStartDate
        /// unchanged.
        /// </summary>
        public List<RouteCapacity> GetRoutesCapacitiesModel(int OFF_Id, int extraDays, LocalDate autodispatchStartDate, List<int> ROU_Ids)
        {
            return _callerBase.RestCall<List<RouteCapacity>>("/OrdersAutoDispatch/GetRoutesCapacitiesModel/", new AutoDispatchGetRoutesCapacitiesModelParameter() { OFF_Id = OFF_Id, extraDays = extraDays, autodispatchStartDate = autodispatchStartDate, ROU_Ids = ROU_Ids });
            
        }

    }
}
