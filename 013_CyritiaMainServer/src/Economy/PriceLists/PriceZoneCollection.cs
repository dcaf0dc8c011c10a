/*
 * Wraps the k2_pzc_* commands for PZC_Id items on top of DatabaseAccess, building the same
 * name/value object array with OFF_Id first. Save sends SEL_Id, GZC_Id and TCO_Id values alongside
 * the name. The lookup methods return geo zone collections and tariff collections for a SEL_Id,
 * and free geo zones for a PZC_Id. SyncGeoZone is the one method here that reaches a k2_pzo
 * command rather than a k2_pzc one.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class PriceZoneCollection(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IChildK2ServerComponent
    {
        public int ParentId
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public bool SetName(int OFF_Id, int PZC_Id, string PZC_Name)
        {
            return ExecuteNonQuery("k2_pzc_set_name",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZC_Id", PZC_Id, 
                    "PZC_Name", PZC_Name
                });
        }

        public DataSet GetAllSingle(int OFF_Id, int PZC_Id)
        {
            return ExecuteDataSet("k2_pzc_get_all_single",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZC_Id", PZC_Id
                });
        }

        public DataSet GetSingle(int OFF_Id, int PZC_Id)
        {
            return ExecuteDataSet("k2_pzc_get_single",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZC_Id", PZC_Id
                });
        }

        /// <summary>
        /// Sends the three related ids and the name in one call, and returns the command's single
        /// value after Util.CheckForNullInteger.
        /// </summary>
        public int Save(int OFF_Id, int PZC_Id, int SEL_Id, int GZC_Id, int TCO_Id, string PZC_Name)
        {
            return Util.CheckForNullInteger(ExecuteScalar("k2_pzc_save",
             new object[]
            {
                "OFF_Id", OFF_Id,
                "PZC_Id", PZC_Id,
                "SEL_Id", SEL_Id,
                "GZC_Id", GZC_Id,
                "TCO_Id", TCO_Id,
                "PZC_Name", PZC_Name
         }));
        }
        /// <summary>
        /// Reads the UseCount value from k2_pzc_check_delete and inverts its Util.CheckForNullBool
        /// conversion. For example, a conversion of false gives true here.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PZC_Id)
        {
            return
                !(Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_pzc_check_delete", "UseCount",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZC_Id", PZC_Id
                })));
        }

        /// <summary>
        /// Delete does not consult CheckDelete, so callers must ask for that answer first if they
        /// need it.
        /// </summary>
        public bool Delete(int OFF_Id, int PZC_Id)
        {
            return ExecuteNonQuery("k2_pzc_delete",
            new object[] {
                    "OFF_Id", OFF_Id,
                    "PZC_Id", PZC_Id
                });
        }

        public bool ChangeOrderAlpha(int OFF_Id, int x)
        {
            return false;
        }

        /// <summary>
        /// Only the direction flag is sent; the new position comes from k2_pzc_change_order.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PZC_Id, bool Up)
        {
            return ExecuteNonQuery("k2_pzc_change_order",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PZC_Id", PZC_Id,
                "Up", Up
            });
        }

        public bool SetActive(int OFF_Id, int PZC_Id, bool PZC_Active)
        {
            return ExecuteNonQuery("k2_pzc_set_active",
            new object[] {
                "OFF_Id", OFF_Id,
                "PZC_Id", PZC_Id,
                "PZC_Active", PZC_Active
            });
        }

        public bool SetDefault(int OFF_Id, int PZC_Id)
        {
            return ExecuteNonQuery("k2_pzc_set_default",
            new object[] {
                "OFF_Id", OFF_Id,
                "PZC_Id", PZC_Id
            });
        }
        /// <summary>
        /// Copies one PZC_Id under SEL_Id_To and returns the converted scalar, whereas CopyRoot
        /// takes a SEL_Id pair and returns a bool.
        /// </summary>
        public int Copy(int OFF_Id, int PZC_Id, int SEL_Id_To)
        {
            var res = ExecuteScalar("k2_pzc_copy",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZC_Id", PZC_Id,
                    "SEL_Id_To", SEL_Id_To
                });

            return Util.CheckForNullInteger(res);
        }
        /// <summary>
        /// Keyed by SEL_Id, like GetAllTariffCollections below, so both lists depend on the SEL_Id
        /// scope rather than on any PZC_Id.
        /// </summary>
        public DataSet GetAllGeoZoneCollections(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pzc_get_all_geo_zone_collections",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SEL_Id", SEL_Id
                });
        }
        public DataSet GetAllTariffCollections(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pzc_get_all_tariff_collections",
                new object[]
                {
                    "OFF_Id", OFF_Id, 
                    "SEL_Id", SEL_Id
                });
        }

        /// <summary>
        /// Keyed by PZC_Id, unlike the two collection lookups above, so the result depends on the
        /// chosen item.
        /// </summary>
        public DataSet GetFreeGeoZones(int OFF_Id, int PZC_Id)
        {
            return ExecuteDataSet("k2_pzc_get_free_geo_zones",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PZC_Id", PZC_Id
                });
        }

        /// <summary>
        /// Runs k2_pzc_get_all_old, keyed by SEL_Id.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pzc_get_all_old",
            new object[] {
                "OFF_Id", OFF_Id, 
                "SEL_Id", SEL_Id
            });
        }
        public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
        {
            return ExecuteNonQuery("k2_pzc_copy_root",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "SEL_Id_From", SEL_Id_From,
                    "SEL_Id_To", SEL_Id_To
                });
        }
        /// <summary>
        /// Runs k2_pzo_sync_geo_zones, a command from PriceZone's k2_pzo family. The PZC_GZC_Id
        /// argument is sent under the name GZC_Id, so that is the name the command receives.
        /// </summary>
        public bool SyncGeoZone(int OFF_Id, int PZC_Id, int PZC_GZC_Id)
        {
            return ExecuteNonQuery("k2_pzo_sync_geo_zones",
                new object[] {
                    "OFF_Id", OFF_Id,
                    "PZC_Id", PZC_Id,
                    "GZC_Id", PZC_GZC_Id
                });
        }
    }

}
