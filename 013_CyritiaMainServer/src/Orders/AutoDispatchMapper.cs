/*
 * Converts the DataSets returned by the auto-dispatch queries into model objects. MapRoutesDataSet
 * reads routes, route groups and route schemas from the first three tables by position, and
 * MapCapacitiesDataSet reads per-route capacities by shipment date from the first table. Both
 * return an empty result instead of null when Util.DataSetEmpty reports no data, so callers can
 * iterate without a null check. Columns that must be filled are read with direct casts, and
 * nullable ones go through the Util.CheckForNull helpers.
 */
using System.Data;

using Cyritia.Main.Model.AutoDispatch;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
    internal static class AutoDispatchMapper {
        /// <summary>
        /// Table position is the contract with the query: table 0 rows become Route, table 1 rows
        /// become RouteGroup and table 2 rows become RouteSchema. Each table has its own
        /// Tables.Count guard, so a DataSet with only two tables yields routes and route groups and
        /// adds nothing to Schemas.
        /// </summary>
        public static RoutesResult MapRoutesDataSet(DataSet ds) {
            RoutesResult result = new RoutesResult();
            if (Util.DataSetEmpty(ds))
                return result;

            // Routes (table 0)
            if ((ds.Tables.Count >= 1)) {
                // The direct (int) casts on OFF_Id, ROU_Id and ROU_ROT_Id throw
                // InvalidCastException when the column holds DBNull, so the query must always fill
                // them; Convert.ToBoolean on the two flag columns also throws on DBNull.
                foreach (DataRow dr in ds.Tables[0].Rows) {
                    // ROU_OSC_Id is filled from the column named OSC_Id, not ROU_OSC_Id, so any
                    // change to the query has to keep that column name.
                    result.Routes.Add(new Model.AutoDispatch.Route {
                        OFF_Id = (int)dr["OFF_Id"],
                        ROU_Id = (int)dr["ROU_Id"],
                        ROU_REG_Id = Util.CheckForNullInteger(dr["ROU_REG_Id"]),
                        ROU_ROT_Id = (int)dr["ROU_ROT_Id"],
                        ROU_Date = Util.CheckForNullLocalDate(dr["ROU_Date"]),
                        ROU_Name = Convert.ToString(dr["ROU_Name"]) ?? string.Empty,
                        HUB_Id_From = Util.CheckForNullInteger(dr["HUB_Id_From"]),
                        HUB_Id_To = Util.CheckForNullInteger(dr["HUB_Id_To"]),
                        AUD_EarliestTime_From = Util.CheckForNullableLocalTime(dr["AUD_EarliestTime_From"]),
                        AUD_LatestTime_From = Util.CheckForNullableLocalTime(dr["AUD_LatestTime_From"]),
                        AUD_EarliestTime_To = Util.CheckForNullableLocalTime(dr["AUD_EarliestTime_To"]),
                        AUD_LatestTime_To = Util.CheckForNullableLocalTime(dr["AUD_LatestTime_To"]),
                        AUD_DeadlineTime_From = Util.CheckForNullableLocalTime(dr["AUD_DeadlineTime_From"]),
                        AUD_DayDifference_From = Util.CheckForNullInteger(dr["AUD_DayDifference_From"]),
                        AUD_PlusDays_To = Util.CheckForNullInteger(dr["AUD_PlusDays_To"]),
                        ROU_OFF_Id_Pickup = Util.CheckForNullInteger(dr["ROU_OFF_Id_Pickup"]),
                        ROU_EMP_Id_Pickup = Util.CheckForNullInteger(dr["ROU_EMP_Id_Pickup"]),
                        ROU_VHC_Id_Pickup = Util.CheckForNullInteger(dr["ROU_VHC_Id_Pickup"]),
                        ROU_SCO_Id_Pickup = Util.CheckForNullInteger(dr["ROU_SCO_Id_Pickup"]),
                        ROU_OFF_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_OFF_Id_LineHaul"]),
                        ROU_EMP_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_EMP_Id_LineHaul"]),
                        ROU_VHC_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_VHC_Id_LineHaul"]),
                        ROU_SCO_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_SCO_Id_LineHaul"]),
                        ROU_OFF_Id_Delivery = Util.CheckForNullInteger(dr["ROU_OFF_Id_Delivery"]),
                        ROU_EMP_Id_Delivery = Util.CheckForNullInteger(dr["ROU_EMP_Id_Delivery"]),
                        ROU_VHC_Id_Delivery = Util.CheckForNullInteger(dr["ROU_VHC_Id_Delivery"]),
                        ROU_SCO_Id_Delivery = Util.CheckForNullInteger(dr["ROU_SCO_Id_Delivery"]),
                        ROU_SharingPoints = Util.CheckForNullInteger(dr["ROU_SharingPoints"]),
                        ROU_SpecificDeliveryOptionsOnly = Convert.ToBoolean(dr["ROU_SpecificDeliveryOptionsOnly"]),
                        ROU_ScheduledTemplate = Convert.ToBoolean(dr["ROU_ScheduledTemplate"]),
                        ROU_OSC_Id = Util.CheckForNullInteger(dr["OSC_Id"])
                    });
                }
            }

            // RouteGroups (table 1)
            if ((ds.Tables.Count >= 2)) {
                foreach (DataRow dr in ds.Tables[1].Rows) {
                    result.RouteGroups.Add(new Model.AutoDispatch.RouteGroup {
                        ROU_Id = (int)dr["ROU_Id"],
                        HUB_Id_From = Util.CheckForNullInteger(dr["HUB_Id_From"]),
                        HUB_Id_To = Util.CheckForNullInteger(dr["HUB_Id_To"]),
                        ROG_Id = (int)dr["ROG_Id"]
                    });
                }
            }

            // Schemas (table 2)
            if ((ds.Tables.Count >= 3)) {
                foreach (DataRow dr in ds.Tables[2].Rows) {
                    // The schema flags use a direct (bool) cast, which accepts only a boxed bool,
                    // while the route flags above go through Convert.ToBoolean, which also accepts
                    // numbers and strings such as "True".
                    result.Schemas.Add(new RouteSchema {
                        AUD_ROU_Id = (int)dr["AUD_ROU_Id"],
                        AUD_AUT_Id = (int)dr["AUD_AUT_Id"],
                        AUD_PlusDays = Util.CheckForNullInteger(dr["AUD_PlusDays"]),
                        AUD_EarliestTime = Util.CheckForNullableLocalTime(dr["AUD_EarliestTime"]),
                        AUD_LatestTime = Util.CheckForNullableLocalTime(dr["AUD_LatestTime"]),
                        Interval = (int)dr["Interval"],
                        Specificity = (int)dr["Specificity"],
                        ROU_MovePlusDaysToNextValidDay = (bool)dr["ROU_MovePlusDaysToNextValidDay"],
                        AUD_Monday = (bool)dr["AUD_Monday"],
                        AUD_Tuesday = (bool)dr["AUD_Tuesday"],
                        AUD_Wednesday = (bool)dr["AUD_Wednesday"],
                        AUD_Thursday = (bool)dr["AUD_Thursday"],
                        AUD_Friday = (bool)dr["AUD_Friday"],
                        AUD_Saturday = (bool)dr["AUD_Saturday"],
                        AUD_Sunday = (bool)dr["AUD_Sunday"]
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Reads only table 0. Each row gives the current capacity of one route (SHI_ROU_Id) on one
        /// shipment date, and all three columns are cast directly, so none of them may be DBNull.
        /// </summary>
        public static List<RouteCapacity> MapCapacitiesDataSet(DataSet ds) {
            List<RouteCapacity> list = new List<RouteCapacity>();
            // Empty input gives an empty list, not null.
            if (Util.DataSetEmpty(ds))
                return list;

            foreach (DataRow dr in ds.Tables[0].Rows) {
                list.Add(new RouteCapacity {
                    SHI_ShipmentDate = (DateTime)dr["SHI_ShipmentDate"],
                    SHI_ROU_Id = (int)dr["SHI_ROU_Id"],
                    CurrentCapacity = (int)dr["CurrentCapacity"]
                });
            }
            return list;
        }
    }
}
