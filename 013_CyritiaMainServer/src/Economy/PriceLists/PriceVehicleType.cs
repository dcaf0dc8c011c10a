/*
 * Wraps the k2_pvt_* database commands in typed methods on top of DatabaseAccess, with the same
 * pattern as PriceServiceType. Arguments become a flat name/value object array beginning with
 * OFF_Id, and an inherited helper runs it and returns a bool, a DataSet or a converted single
 * value. SetAllowedServiceType and GetAllowedServiceTypes pair a PVT_Id with PST_Id values, the
 * reverse side of PriceServiceType.SetAllowedVehicleType, through commands of their own. No state
 * is kept between calls.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class PriceVehicleType(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IChildK2ServerComponent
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

        /// <summary>
        /// Sends only the id and the new PVT_Name, the narrow alternative to Save when just the
        /// name changes.
        /// </summary>
        public bool SetName(int OFF_Id, int PVT_Id, string PVT_Name)
        {
            return ExecuteNonQuery("k2_pvt_set_name",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PVT_Id", PVT_Id, 
                    "PVT_Name", PVT_Name
                });
        }

        /// <summary>
        /// Takes the same arguments as GetSingle but runs k2_pvt_get_all_single. The shape of the
        /// returned DataSet is defined by that command.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int PVT_Id)
        {
            return ExecuteDataSet("k2_pvt_get_all_single",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PVT_Id", PVT_Id
                });
        }

        public DataSet GetSingle(int OFF_Id, int PVT_Id)
        {
            return ExecuteDataSet("k2_pvt_get_single",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PVT_Id", PVT_Id
                });
        }

        /// <summary>
        /// The weight, dimension, axle and service-time arguments are int?, so an unset value
        /// reaches the array as a null reference rather than 0. Strings are passed as given, so a
        /// null PVT_Descr or PVT_VehicleProfile is sent as null too. The SEL_Id here travels under
        /// the name PVT_SEL_Id, not SEL_Id as in the lookup methods.
        /// </summary>
        public int Save(int OFF_Id, int PVT_Id, int PVT_SEL_Id, 
            string PVT_Code, string PVT_Name, string PVT_Descr, string PVT_VehicleProfile,
            int PVT_Color, int PVT_BackgroundColor, bool PVT_AvailInternet, int PVT_TEV_Id, int PVT_EMC_Id,
            int? PVT_TotalWeight, int? PVT_AxleWeight, int? PVT_NumberOfAxles, int? PVT_Height, int? PVT_Length, 
            int? PVT_Width, int? PVT_CylinderCapacity, int? PVT_HeightAboveFrontAxle,
            bool PVT_ParticleFilterInstalled, 
            int? PVT_ServiceTimeFirstStopSeconds, int? PVT_ServiceTimeAdditionalStopSeconds)
        {
            // The command's single value is passed through Util.CheckForNullInteger before it is
            // returned. The int callers see is therefore never a raw object.
            return
                Util.CheckForNullInteger(ExecuteScalar("k2_pvt_save", 
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "PVT_Id", PVT_Id, 
                    "PVT_SEL_Id", PVT_SEL_Id, 
                    "PVT_Code", PVT_Code, 
                    "PVT_Name", PVT_Name,
                    "PVT_Descr", PVT_Descr,
                    "PVT_VehicleProfile", PVT_VehicleProfile,
                    "PVT_Color", PVT_Color,
                    "PVT_BackgroundColor", PVT_BackgroundColor,
                    "PVT_AvailInternet", PVT_AvailInternet,
                    "PVT_TEV_Id", PVT_TEV_Id,
                    "PVT_EMC_Id", PVT_EMC_Id,
                    "PVT_TotalWeight", PVT_TotalWeight,
                    "PVT_AxleWeight", PVT_AxleWeight,
                    "PVT_NumberOfAxles", PVT_NumberOfAxles,
                    "PVT_Height", PVT_Height,
                    "PVT_Length", PVT_Length,
                    "PVT_Width", PVT_Width,
                    "PVT_CylinderCapacity", PVT_CylinderCapacity,
                    "PVT_HeightAboveFrontAxle", PVT_HeightAboveFrontAxle,
                    "PVT_ParticleFilterInstalled", PVT_ParticleFilterInstalled,
                    "PVT_ServiceTimeFirstStopSeconds", PVT_ServiceTimeFirstStopSeconds,
                    "PVT_ServiceTimeAdditionalStopSeconds", PVT_ServiceTimeAdditionalStopSeconds
                }));
        }

        /// <summary>
        /// Uses the same inversion as PriceServiceType.CheckDelete. A UseCount value that converts
        /// to true makes this return false; one that converts to false makes it return true.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PVT_Id)
        {
            return
                !(Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_pvt_check_delete", "UseCount",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PVT_Id", PVT_Id
                })));
        }

        /// <summary>
        /// Does not call CheckDelete first; callers that need that answer must ask for it before
        /// calling this.
        /// </summary>
        public bool Delete(int OFF_Id, int PVT_Id)
        {
            return ExecuteNonQuery("k2_pvt_delete",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PVT_Id", PVT_Id
                });
        }

        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            return false;
        }

        /// <summary>
        /// Only the direction flag is sent, so the resulting position comes from
        /// k2_pvt_change_order.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PVT_Id, bool Up)
        {
            return ExecuteNonQuery("k2_pvt_change_order",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PVT_Id", PVT_Id,
                "Up", Up
            });
        }

        public bool SetActive(int OFF_Id, int PVT_Id, bool PVT_Active)
        {
            return ExecuteNonQuery("k2_pvt_set_active",
            new object[] {
                "OFF_Id", OFF_Id,
                "PVT_Id", PVT_Id,
                "PVT_Active", PVT_Active
            });
        }

        public bool SetDefault(int OFF_Id, int PVT_Id)
        {
            return ExecuteNonQuery("k2_pvt_set_default",
            new object[] {
                "OFF_Id", OFF_Id,
                "PVT_Id", PVT_Id
            });
        }
        /// <summary>
        /// Copies a single PVT_Id under SEL_Id_To. It returns the command's value converted by
        /// Util.CheckForNullInteger, whereas CopyRoot returns only a bool.
        /// </summary>
        public int Copy(int OFF_Id, int PVT_Id, int SEL_Id_To)
        {
            var res = ExecuteScalar("k2_pvt_copy",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "PVT_Id", PVT_Id,
                    "SEL_Id_To", SEL_Id_To
                });

            return Util.CheckForNullInteger(res);
        }
        /// <summary>
        /// Both values of Allow go through this one command, so turning a pairing off is the same
        /// call with false.
        /// </summary>
        public bool SetAllowedServiceType(int OFF_Id, int PVT_Id, int PST_Id, bool Allow)
        {
            return ExecuteNonQuery("k2_pvt_set_allowed_service_type",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PVT_Id", PVT_Id,
                    "PST_Id", PST_Id,
                    "Allow", Allow
                });
        }
        /// <summary>
        /// Keyed by PVT_Id, whereas GetAllServiceTypes below is keyed by SEL_Id. Pair the two when
        /// a caller needs both the full list and one vehicle type's subset.
        /// </summary>
        public DataSet GetAllowedServiceTypes(int OFF_Id, int PVT_Id)
        {
            return ExecuteDataSet("k2_pvt_get_allowed_service_types",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PVT_Id", PVT_Id
                });
        }
        public DataSet GetAllServiceTypes(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pvt_get_all_service_types",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SEL_Id", SEL_Id
                });
        }

        /// <summary>
        /// Runs k2_pvt_get_all_old; search for that command string, not the method name, when
        /// tracing it.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pvt_get_all_old",
            new object[] {
                "OFF_Id", OFF_Id, 
                "SEL_Id", SEL_Id
            });
        }
        public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
        {
            return ExecuteNonQuery("k2_pvt_copy_root",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "SEL_Id_From", SEL_Id_From,
                    "SEL_Id_To", SEL_Id_To
                });
        }
        #region Tree Functions
        /// <summary>
        /// Only the moved and target ids are sent, so the final ordering is decided by
        /// k2_pvt_change_order_drag.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int PVT_Id_Move, int PVT_Id_Target)
        {
            return ExecuteNonQuery("k2_pvt_change_order_drag",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PVT_Id_Move", PVT_Id_Move,
                    "PVT_Id_Target", PVT_Id_Target
                });
        }

        #endregion
    }
}
