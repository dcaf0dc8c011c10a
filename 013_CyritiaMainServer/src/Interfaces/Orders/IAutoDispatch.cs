/*
 * Declares route lookups in two forms: a legacy set returning DataSets and a typed set returning
 * RoutesResult models. The typed set repeats the scheduled lookups and adds date-bound variants
 * taking a NodaTime LocalDate and an instanceDays count, a single-route fetch and a capacity query
 * over a list of route ids. Each member takes OFF_Id first.
 */
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IAutoDispatch
    {
        #region Legacy
        /// <summary>
        /// Pickup and delivery lookups take one address as country id, zip code, city, street and
        /// number; the line-haul lookup takes only OFF_Id.
        /// </summary>
        System.Data.DataSet GetScheduledPickupRoutes(int OFF_Id,
            Int32 COU_Id, string ZipCode, string City, string Street, string StreetNo);

        System.Data.DataSet GetScheduledDeliveryRoutes(int OFF_Id,
           Int32 COU_Id, string ZipCode, string City, string Street, string StreetNo);

        System.Data.DataSet GetScheduledLineHaulRoutes(int OFF_Id);
        #endregion

        #region Typed Models (New API)
        /// <summary>
        /// Direct routes take both ends, so the address fields appear twice with _From and _To
        /// suffixes.
        /// </summary>
        Cyritia.Main.Model.AutoDispatch.RoutesResult GetScheduledDirectRoutesModel(int OFF_Id,
            Int32 COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From,
            Int32 COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_To);

        Cyritia.Main.Model.AutoDispatch.RoutesResult GetScheduledPickupRoutesModel(int OFF_Id,
            Int32 COU_Id, string ZipCode, string City, string Street, string StreetNo);

        Cyritia.Main.Model.AutoDispatch.RoutesResult GetScheduledDeliveryRoutesModel(int OFF_Id,
            Int32 COU_Id, string ZipCode, string City, string Street, string StreetNo);

        Cyritia.Main.Model.AutoDispatch.RoutesResult GetScheduledLineHaulRoutesModel(int OFF_Id);

        /// <summary>
        /// Adds ROU_Date and an instanceDays count to the direct lookup's two addresses.
        /// </summary>
        Cyritia.Main.Model.AutoDispatch.RoutesResult GetDirectRoutesModel(int OFF_Id, NodaTime.LocalDate ROU_Date, int instanceDays,
            int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From,
            int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_To);

        /// <summary>
        /// Argument order differs from the scheduled form: COU_Id comes before the date, and the
        /// address fields follow instanceDays.
        /// </summary>
        Cyritia.Main.Model.AutoDispatch.RoutesResult GetPickupRoutesModel(int OFF_Id, int COU_Id, NodaTime.LocalDate ROU_Date, int instanceDays,
            string ZipCode, string City, string Street, string StreetNo);

        Cyritia.Main.Model.AutoDispatch.RoutesResult GetDeliveryRoutesModel(int OFF_Id, int COU_Id, NodaTime.LocalDate ROU_Date, int instanceDays,
            string ZipCode, string City, string Street, string StreetNo);

        Cyritia.Main.Model.AutoDispatch.RoutesResult GetLineHaulRoutesModel(int OFF_Id, NodaTime.LocalDate ROU_Date, int instanceDays);

        Cyritia.Main.Model.AutoDispatch.RoutesResult GetRouteModel(int OFF_Id, Int32 ROU_Id);

        /// <summary>
        /// Returns RouteCapacity entries for the given ROU_Ids, with extraDays and
        /// autodispatchStartDate passed alongside.
        /// </summary>
        List<Cyritia.Main.Model.AutoDispatch.RouteCapacity> GetRoutesCapacitiesModel(int OFF_Id, int extraDays, NodaTime.LocalDate autodispatchStartDate, List<int> ROU_Ids);
        #endregion
    }
}
