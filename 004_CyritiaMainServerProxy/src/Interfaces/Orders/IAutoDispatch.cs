/*
 * Declares route lookups in two families. Scheduled routes are found by address alone, and dated
 * routes by a LocalDate plus an instanceDays count. Each family has direct, pickup, delivery and
 * line-haul variants: direct takes a from and a to address, pickup and delivery take one address,
 * and line-haul takes none. GetRoute reads one route by ROU_Id.
 */
using System.Data;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface IAutoDispatch
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetScheduledDirectRoutes(int OFF_Id,
            int COU_Id_From, string ZipCode_From, string City_From, string Street_From,
            int COU_Id_To, string ZipCode_To, string City_To, string Street_To);
        DataSet GetScheduledPickupRoutes(int OFF_Id,
            int COU_Id, string ZipCode, string City, string Street);
        DataSet GetScheduledDeliveryRoutes(int OFF_Id,
            int COU_Id, string ZipCode, string City, string Street);
        DataSet GetScheduledLineHaulRoutes(int OFF_Id);

        DataSet GetDirectRoutes(int OFF_Id, LocalDate ROU_Date, int instanceDays,
            int COU_Id_From, string ZipCode_From, string City_From, string Street_From,
            int COU_Id_To, string ZipCode_To, string City_To, string Street_To);
        /// <summary>
        /// Here COU_Id comes before the date, while GetDirectRoutes keeps a country id with each
        /// address.
        /// </summary>
        DataSet GetPickupRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceDays,
            string ZipCode, string City, string Street);
        DataSet GetDeliveryRoutes(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceDays,
            string ZipCode, string City, string Street);
        DataSet GetLineHaulRoutes(int OFF_Id, LocalDate ROU_Date, int instanceDays);
        DataSet GetRoute(int OFF_Id, int ROU_Id);
    }
}
