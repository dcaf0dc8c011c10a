/*
 * Exposes the k2_pst_* database commands as typed methods, and hands the connection settings and
 * logger straight to the DatabaseAccess base. Each method that reaches the database packs its
 * arguments into a flat object array of alternating names and values, with OFF_Id first. It then
 * passes that array to one inherited helper: ExecuteNonQuery for bool results, ExecuteDataSet for
 * result sets, and ExecuteScalar or ExecuteNonQueryParameterResult when a single value comes back.
 * The class keeps no fields of its own, and no method here calls another, so nothing in this class
 * makes one call depend on an earlier one.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class PriceServiceType(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IChildK2ServerComponent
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
        /// Sends only OFF_Id, PST_Id and PST_Name, which makes it the narrow alternative to Save's
        /// full argument list. The bool returned is whatever ExecuteNonQuery reports for
        /// k2_pst_set_name.
        /// </summary>
        public bool SetName(int OFF_Id, int PST_Id, string PST_Name)
        {
            return ExecuteNonQuery("k2_pst_set_name",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PST_Id", PST_Id, 
                    "PST_Name", PST_Name
                });
        }

        /// <summary>
        /// Takes the same two arguments as GetSingle but runs a different command,
        /// k2_pst_get_all_single. The tables and columns in the DataSet are decided by that
        /// command, not by this code.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int PST_Id)
        {
            return ExecuteDataSet("k2_pst_get_all_single",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PST_Id", PST_Id
                });
        }

        /// <summary>
        /// Keyed by SEL_Id rather than PST_Id, so the result does not depend on any single service
        /// type. GetAllowedVehicleTypes is the PST_Id-keyed counterpart.
        /// </summary>
        public DataSet GetAllVehicleTypes(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pst_get_all_vehicle_types",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SEL_Id", SEL_Id
                });
        }
        /// <summary>
        /// Uses the same SEL_Id keying as GetAllVehicleTypes, with k2_pst_get_all_add_service_types
        /// as the command. GetAllowedAddServiceTypes is its PST_Id-keyed counterpart.
        /// </summary>
        public DataSet GetAllAddServiceTypes(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pst_get_all_add_service_types",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "SEL_Id", SEL_Id
                });
        }
        public DataSet GetAllowedVehicleTypes(int OFF_Id, int PST_Id)
        {
            return ExecuteDataSet("k2_pst_get_allowed_vehicle_types",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PST_Id", PST_Id
                });
        }
        public DataSet GetAllowedAddServiceTypes(int OFF_Id, int PST_Id)
        {
            return ExecuteDataSet("k2_pst_get_allowed_add_service_types",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PST_Id", PST_Id
                });
        }
        /// <summary>
        /// One command handles both values of Allow, so callers switch the pairing on or off by
        /// passing true or false rather than calling separate methods.
        /// PriceVehicleType.SetAllowedServiceType takes the same kind of ids from the other side
        /// and runs its own command, k2_pvt_set_allowed_service_type.
        /// </summary>
        public bool SetAllowedVehicleType(int OFF_Id, int PST_Id, int PVT_Id, bool Allow)
        {
            return ExecuteNonQuery("k2_pst_set_allowed_vehicle_type",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PST_Id", PST_Id,
                    "PVT_Id", PVT_Id,
                    "Allow",  Allow
                });
        }
        /// <summary>
        /// Mirrors SetAllowedVehicleType, with PAT_Id in place of PVT_Id and
        /// k2_pst_set_allowed_add_service_type as the command.
        /// </summary>
        public bool SetAllowedAddServiceType(int OFF_Id, int PST_Id, int PAT_Id, bool Allow)
        {
            return ExecuteNonQuery("k2_pst_set_allowed_add_service_type",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PST_Id", PST_Id,
                    "PAT_Id", PAT_Id,
                    "Allow", Allow
                });
        }

        class ServiceTime
        {
            public int OFF_Id { get; set; }
            public int PSM_PST_Id { get; set; }
            public int? PSM_PickupEarliestMinutes { get; set; }
            public int? PSM_PickupLatestMinutes { get; set; }
            public int? PSM_DeliveryEarliestMinutes { get; set; }
            public int? PSM_DeliveryLatestMinutes { get; set; }
            public LocalTime? PSM_PickupEarliestFixedTime { get; set; }
            public LocalTime? PSM_PickupLatestFixedTime { get; set; }
            public LocalTime? PSM_DeliveryEarliestFixedTime { get; set; }
            public LocalTime? PSM_DeliveryLatestFixedTime { get; set; }
            public decimal? PSM_DeliveryEarliestDrivingTimeFactor { get; set; }
            public decimal? PSM_DeliveryLatestDrivingTimeFactor { get; set; }
            public bool PSM_PickupEarliestMandatory { get; set; }
            public bool PSM_PickupLatestMandatory { get; set; }
            public bool PSM_DeliveryEarliestMandatory { get; set; }
            public bool PSM_DeliveryLatestMandatory { get; set; }
        }

        /// <summary>
        /// Runs k2_pst_get_all_old, keyed by SEL_Id. The command name differs from the method name,
        /// so search for the command string when tracing this call into the database.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pst_get_all_old",
            new object[] {
                "OFF_Id", OFF_Id, 
                "SEL_Id", SEL_Id
            });
        }

        public DataSet GetSingle(int OFF_Id, int PST_Id)
        {
            return ExecuteDataSet("k2_pst_get_single",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PST_Id", PST_Id
                });
        }

        /// <summary>
        /// Sends every PST_* setting plus the related ids in one call, and returns the command's
        /// single value after Util.CheckForNullInteger. Nullable arguments such as
        /// PST_EarliestSMSTime, PST_ValidOrder or PST_ServiceTimeFirstStopSeconds box to a null
        /// reference when they have no value. For those, null reaches the array rather than 0 or
        /// false. Adding a column means adding both a parameter here and a matching name/value pair
        /// below.
        /// </summary>
        public int Save(int OFF_Id, int PST_Id, int SEL_Id, int DLC_Id, int PTS_Id, int PDS_Id, int WCA_Id, int ROG_Id,
            int HSE_Id, int PCA_Id_FreightBill, int PCA_Id_PackageId, string PST_Code, string PST_Name, string PST_Descr,
            int PST_Color, int PST_BackgroundColor, bool PST_AvailInternet, bool PST_DisallowSaveOrderWithoutPriceOnInternet,
            LocalTime? PST_EarliestSMSTime, LocalTime? PST_LatestSMSTime, bool PST_AutoDispatchEnabled, bool PST_AutoDispatchSingleLeg,
            bool PST_OffTimeIntermediate, bool PST_OffTimePickup, bool PST_OffTimeDelivery, bool? PST_ValidOrder, bool? PST_ReadyForInvoicing,
            bool? PST_NotToBeInvoiced, bool PST_ConstructionService, bool PST_UsePriceServiceVehicle, bool PST_SkipApprovalForChanges,
            bool PST_NoAutoConsolidation, bool PST_NoAutoConsignment, bool PST_NoLoadInDispatchScanningOnly,
            bool PST_TollCalculationEnabled, bool PST_TollGroupCosts, bool PST_TollLocalCurrency, bool PST_TollConsiderVehicleDimensions,
            bool PST_TollCalculateRoundTrip, bool PST_AllowToRecalculateETAAutomatically, bool PST_AllowToRecalculateRouteAutomatically, int? PST_ServiceTimeFirstStopSeconds,
            int? PST_ServiceTimeAdditionalStopSeconds)
        {
            // The pairs follow the parameter list, except that PST_TollLocalCurrency is placed
            // before PST_TollGroupCosts. Each value still sits directly after its own name, so
            // check the pairings by name, not by position.
            return
                Util.CheckForNullInteger(ExecuteScalar("k2_pst_save",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "PST_Id", PST_Id, 
                    "SEL_Id", SEL_Id, 
                    "DLC_Id", DLC_Id,
                    "PTS_Id", PTS_Id,
                    "PDS_Id", PDS_Id,
                    "WCA_Id", WCA_Id,
                    "ROG_Id", ROG_Id,
                    "HSE_Id", HSE_Id,
                    "PCA_Id_FreightBill", PCA_Id_FreightBill,
                    "PCA_Id_PackageId", PCA_Id_PackageId,
                    "PST_Code", PST_Code, 
                    "PST_Name", PST_Name,
                    "PST_Descr", PST_Descr,
                    "PST_Color", PST_Color,
                    "PST_BackgroundColor", PST_BackgroundColor,
                    "PST_AvailInternet", PST_AvailInternet,
                    "PST_DisallowSaveOrderWithoutPriceOnInternet", PST_DisallowSaveOrderWithoutPriceOnInternet,
                    "PST_EarliestSMSTime", PST_EarliestSMSTime,
                    "PST_LatestSMSTime", PST_LatestSMSTime,
                    "PST_AutoDispatchEnabled", PST_AutoDispatchEnabled,
                    "PST_AutoDispatchSingleLeg", PST_AutoDispatchSingleLeg,
                    "PST_OffTimeIntermediate", PST_OffTimeIntermediate,
                    "PST_OffTimePickup", PST_OffTimePickup,
                    "PST_OffTimeDelivery", PST_OffTimeDelivery,
                    "PST_ValidOrder", PST_ValidOrder,
                    "PST_ReadyForInvoicing", PST_ReadyForInvoicing,
                    "PST_NotToBeInvoiced", PST_NotToBeInvoiced,
                    "PST_ConstructionService", PST_ConstructionService,
                    "PST_UsePriceServiceVehicle", PST_UsePriceServiceVehicle,
                    "PST_SkipApprovalForChanges", PST_SkipApprovalForChanges,
                    "PST_NoAutoConsolidation", PST_NoAutoConsolidation,
                    "PST_NoAutoConsignment", PST_NoAutoConsignment,
                    "PST_NoLoadInDispatchScanningOnly", PST_NoLoadInDispatchScanningOnly,
                    "PST_TollCalculationEnabled", PST_TollCalculationEnabled,
                    "PST_TollLocalCurrency", PST_TollLocalCurrency,
                    "PST_TollGroupCosts", PST_TollGroupCosts,
                    "PST_TollConsiderVehicleDimensions", PST_TollConsiderVehicleDimensions,
                    "PST_TollCalculateRoundTrip", PST_TollCalculateRoundTrip,
                    "PST_AllowToRecalculateETAAutomatically", PST_AllowToRecalculateETAAutomatically,
                    "PST_AllowToRecalculateRouteAutomatically", PST_AllowToRecalculateRouteAutomatically,
                    "PST_ServiceTimeFirstStopSeconds", PST_ServiceTimeFirstStopSeconds,
                    "PST_ServiceTimeAdditionalStopSeconds", PST_ServiceTimeAdditionalStopSeconds
               }));
        }

        /// <summary>
        /// Reads the value returned under the name UseCount from k2_pst_check_delete, converts it
        /// with Util.CheckForNullBool and inverts it. If the conversion gives true the method
        /// returns false, and if it gives false the method returns true. Delete does not call this
        /// itself, so a caller that wants this answer must ask for it first.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PST_Id)
        {
            return
                !(Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_pst_check_delete", "UseCount",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PST_Id", PST_Id
                })));
        }

        /// <summary>
        /// Runs k2_pst_delete directly without consulting CheckDelete, so any guard against
        /// removing an item in use has to come from the caller or from the command.
        /// </summary>
        public bool Delete(int OFF_Id, int PST_Id)
        {
            return ExecuteNonQuery("k2_pst_delete",
            new object[] {
                    "OFF_Id", OFF_Id, 
                    "PST_Id", PST_Id
                });
        }

        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            return false;
        }

        /// <summary>
        /// Up only chooses the direction. The command receives just the item and the flag, so the
        /// new position is worked out by k2_pst_change_order, not here.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PST_Id, bool Up)
        {
            return ExecuteNonQuery("k2_pst_change_order",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PST_Id", PST_Id,
                "Up", Up
            });
        }

        /// <summary>
        /// Passes PST_Active through unchanged, so both activating and deactivating go through the
        /// same command.
        /// </summary>
        public bool SetActive(int OFF_Id, int PST_Id, bool PST_Active)
        {
            return ExecuteNonQuery("k2_pst_set_active",
            new object[] {
                "OFF_Id", OFF_Id, 
                "PST_Id", PST_Id,
                "PST_Active", PST_Active
            });
        }
        /// <summary>
        /// Unlike SetActive it takes no flag; only OFF_Id and PST_Id are sent to
        /// k2_pst_set_default.
        /// </summary>
        public bool SetDefault(int OFF_Id, int PST_Id)
        {
            return ExecuteNonQuery("k2_pst_set_default",
            new object[] {
                "OFF_Id", OFF_Id,
                "PST_Id", PST_Id
            });
        }
        /// <summary>
        /// Copies one PST_Id under the SEL_Id_To target and returns k2_pst_copy's single value
        /// after Util.CheckForNullInteger. CopyRoot, by contrast, takes a SEL_Id_From and SEL_Id_To
        /// pair and returns only a bool.
        /// </summary>
        public int Copy(int OFF_Id, int PST_Id, int SEL_Id_To)
        {
            var res = ExecuteScalar("k2_pst_copy",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "PST_Id", PST_Id,
                    "SEL_Id_To", SEL_Id_To
                });

            return Util.CheckForNullInteger(res);
        }
        /// <summary>
        /// Works from a SEL_Id pair rather than a PST_Id, so no single item is named. The bool
        /// reports only what ExecuteNonQuery returns, not how many items were copied.
        /// </summary>
        public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
        {
            return ExecuteNonQuery("k2_pst_copy_root",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "SEL_Id_From", SEL_Id_From,
                    "SEL_Id_To", SEL_Id_To
                });
        }
        #region Tree Functions
        /// <summary>
        /// Sends the dragged item and the drop target. Where PST_Id_Move ends up relative to
        /// PST_Id_Target is decided by k2_pst_change_order_drag, whereas ChangeOrder is the
        /// step-wise alternative driven by the Up flag.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int PST_Id_Move, int PST_Id_Target)
        {
            return ExecuteNonQuery("k2_pst_change_order_drag",
                new object[]
                {
                    "OFF_Id", OFF_Id,
                    "PST_Id_Move", PST_Id_Move,
                    "PST_Id_Target", PST_Id_Target
                });
        }

        #endregion
    }
}
