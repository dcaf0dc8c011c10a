/*
 * Looks up routes for an OFF_Id. Delivery and pickup lookups take one address, direct lookups take
 * a from address and a to address, line-haul lookups take only the date, and GetRoute finds a
 * single route by ROU_Id. Each list lookup takes a NodaTime LocalDate plus instanceRouteDays.
 */
using NodaTime;

namespace Cyritia.Main.Order.AutoDispatching
{
    public interface IRoutes
    {
        void ClearCache();
        List<Route> GetDeliveryRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo);
        List<Route> GetDirectRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_to);
        List<Route> GetLineHaulRoutes(int OFF_Id, LocalDate ROU_Date, int instanceRouteDays);
        List<Route> GetPickupRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceRouteDays, string ZipCode, string City, string Street, string StreetNo);
        Route GetRoute(int OFF_Id, int ROU_Id);
    }
}
