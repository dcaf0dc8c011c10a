/*
 * Wraps the k2_pzo_* commands for PZO_Id items, whose scoping argument is a PZC_Id rather than a
 * SEL_Id. Save, GetAll, Copy, CopyRoot and ChangeOrderAlpha all take a PZC_Id of some form. Calls
 * follow the base-class pattern of a name/value object array that begins with OFF_Id. Geo-zone
 * links are added with AssignGeoZone, removed with UnassignGeoZone and read back with
 * GetContainedGeoZones.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class PriceZone(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IChildK2ServerComponent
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

        public bool SetName(int OFF_Id, int PZO_Id, string PZO_Name)
        {
            return ExecuteNonQuery("k2_pzo_set_name",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZO_Id", PZO_Id, 
                    "PZO_Name", PZO_Name
                });
        }

        /// <summary>
        /// Same arguments as GetSingle, but a different command, k2_pzo_get_all_single, which
        /// decides the returned rows.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int PZO_Id)
        {
            return ExecuteDataSet("k2_pzo_get_all_single",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZO_Id", PZO_Id
                });
        }

        public DataSet GetSingle(int OFF_Id, int PZO_Id)
        {
            return ExecuteDataSet("k2_pzo_get_single",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZO_Id", PZO_Id
                });
        }

        /// <summary>
        /// Sends the scoping PZO_PZC_Id alongside the code and name, and returns the command's
        /// single value after Util.CheckForNullInteger.
        /// </summary>
        public int Save(int OFF_Id, int PZO_Id, int PZO_PZC_Id, string PZO_Code, string PZO_Name)
        {
             return 
                Util.CheckForNullInteger(ExecuteScalar("k2_pzo_save", 
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZO_Id", PZO_Id,
                    "PZO_PZC_Id", PZO_PZC_Id,
                    "PZO_Code", PZO_Code, 
                    "PZO_Name", PZO_Name
                }));
        }

        /// <summary>
        /// Unlike the other CheckDelete methods, this reads a plain scalar from k2_pzo_check_delete
        /// rather than a value named UseCount. The inversion is the same: a scalar that converts to
        /// true makes this return false.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PZO_Id)
        {
            return 
                !(Util.CheckForNullBool(ExecuteScalar("k2_pzo_check_delete",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZO_Id", PZO_Id
                })));
        }

        public bool Delete(int OFF_Id, int PZO_Id)
        {
            return ExecuteNonQuery("k2_pzo_delete",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZO_Id", PZO_Id
                });
        }

        /// <summary>
        /// Identifies the link by GZO_Id and a PZC_Id rather than a PZO_Id, and returns only a
        /// bool. AssignGeoZone, by contrast, takes the PZO_Id and returns an int.
        /// </summary>
        public bool UnassignGeoZone(int OFF_Id, int GZO_Id, int PZC_Id)
        {
            return ExecuteNonQuery("k2_pzo_unassign_geo_zone",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "GZO_Id", GZO_Id,
                    "PZC_Id", PZC_Id
                });
        }

        /// <summary>
        /// The int is the command's single value after Util.CheckForNullInteger, so callers get a
        /// number rather than a raw object.
        /// </summary>
        public int AssignGeoZone(int OFF_Id, int GZO_Id, int PZO_Id)
        {
            return 
                Util.CheckForNullInteger(ExecuteScalar("k2_pzo_assign_geo_zone", 
                new object[] {
                    "OFF_Id", OFF_Id,
                    "GZO_Id", GZO_Id,
                    "PZO_Id", PZO_Id
                }));
        }

        public DataSet GetContainedGeoZones(int OFF_Id, int PZO_Id)
        {
            return ExecuteDataSet("k2_pzo_get_contained_geo_zones",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PZO_Id", PZO_Id
            });
        }

        /// <summary>
        /// Unlike the same-named methods in the sibling price classes, this one runs a command. It
        /// sends a PZC_Id rather than an item id.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int PZC_Id)
        {
            return ExecuteNonQuery("k2_pzo_change_order_alpha",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PZC_Id", PZC_Id
            });
        }

        /// <summary>
        /// Only the item and the Up flag are sent, so the new position comes from
        /// k2_pzo_change_order.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PZO_Id, bool Up)
        {
            return ExecuteNonQuery("k2_pzo_change_order",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PZO_Id", PZO_Id,
                "Up", Up
            });
        }

        public bool SetActive(int OFF_Id, int PZO_Id, bool PZO_Active)
        {
            return ExecuteNonQuery("k2_pzo_set_active",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PZO_Id", PZO_Id,
                "PZO_Active", PZO_Active
            });
        }

        public bool SetDefault(int OFF_Id, int PZO_Id)
        {
            return ExecuteNonQuery("k2_pzo_set_default",
            new object[] {
                "OFF_Id", OFF_Id,
                "PZO_Id", PZO_Id
            });
        }
        /// <summary>
        /// The target is a PZC_Id_To, not the SEL_Id_To used by the sibling classes' Copy methods.
        /// </summary>
        public int Copy(int OFF_Id, int PZO_Id, int PZC_Id_To)
        {
            var res = ExecuteScalar("k2_pzo_copy",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZO_Id", PZO_Id,
                    "PZC_Id_To", PZC_Id_To
                });

            return Util.CheckForNullInteger(res);
        }

        /// <summary>
        /// Keyed by PZC_Id and runs k2_pzo_get_all_old, so tracing it means searching for that
        /// command string.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int PZC_Id)
        {
            return ExecuteDataSet("k2_pzo_get_all_old",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PZC_Id", PZC_Id
            });
        }
        /// <summary>
        /// Copies between two PZC_Id values rather than SEL_Id values, and returns only
        /// ExecuteNonQuery's bool.
        /// </summary>
        public bool CopyRoot(int OFF_Id, int PZC_Id_From, int PZC_Id_To)
        {
            return ExecuteNonQuery("k2_pzo_copy_root",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "PZC_Id_From", PZC_Id_From,
                    "PZC_Id_To", PZC_Id_To
                });
        }
        #region Tree Functions
        public bool ChangeOrderDrag(int OFF_Id, int PZO_Id_Move, int PZO_Id_Target)
        {
            return ExecuteNonQuery("k2_pzo_change_order_drag",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PZO_Id_Move", PZO_Id_Move,
                    "PZO_Id_Target", PZO_Id_Target
                });
        }

        #endregion
    }
}
