/*
 * Manages route optimizer settings for one OFF_Id through stored procedures on the injected
 * IDatabaseAccess; each setting is a header record plus resource and shipment column entries.
 * GetSingle either builds a new setting from default columns or loads the header from one result
 * table and sorts the column rows from a second table into the two lists. Save writes the header
 * first, because its returned ROS_Id is then stamped onto every column before each column is saved
 * or deleted according to its SaveAction. The class keeps no state besides the database reference.
 */
#region namespaces

using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Data;

#endregion

namespace Cyritia.Main.Server.Settings;

public class RouteOptimizerSetting(IDatabaseAccess databaseAccess) : IEditorDataAccess, IRouteOptimizerSetting, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set once from the constructor and shared by every method; the class holds no other state.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;


    /// <summary>
    /// Creates an unsaved model with only OFF_Id set; unlike GetSingle with id 0, it does not call
    /// CreateDefaultColumns.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Main_Optimize_Settings, ACL_AccessLevel.Read)]
    public Model.RouteOptimizerSetting GetNew(int OFF_Id) =>
        new Model.RouteOptimizerSetting { OFF_Id = OFF_Id };


    // Set default RouteOptimizerSetting
    [MethodAccess(AOB_AccessObject.Main_Optimize_Settings, ACL_AccessLevel.Write)]
    public List<Model.RouteOptimizerSetting> SetDefault(int OFF_Id, int ROS_Id)
    {
        _databaseAccess.ExecuteNonQuery("k2_ros_set_default", "OFF_Id", OFF_Id, "ROS_Id", ROS_Id);
        return [];
    }

    /// <summary>
    /// Passes the requested flag to the procedure and returns ExecuteNonQuery's bool unchanged.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Main_Optimize_Settings, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int ROS_Id, bool ROS_Active) =>
        _databaseAccess.ExecuteNonQuery("k2_ros_set_active", "OFF_Id", OFF_Id, "ROS_Id", ROS_Id, "ROS_Active", ROS_Active);


    // Check if possible to delete RouteOptimizerSetting
    [MethodAccess(AOB_AccessObject.Main_Optimize_Settings, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int ROS_Id) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ros_check_delete", "OFF_Id", OFF_Id, "ROS_Id", ROS_Id)) == 0;

    // Delete RouteOptimizerSetting
    [MethodAccess(AOB_AccessObject.Main_Optimize_Settings, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int ROS_Id) =>
        _databaseAccess.ExecuteNonQuery("k2_ros_delete", "OFF_Id", OFF_Id, "ROS_Id", ROS_Id);

    /// <summary>
    /// Saves one column entry outside the full Save; the procedure's scalar is turned into an int
    /// by Util.CheckForNullInteger instead of the unboxing cast that Save uses for the same
    /// procedure.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Analysis_Drivetime, ACL_AccessLevel.Write)]
    public int SaveColumn(int OFF_Id, int ROO_Id, int ROO_ROC_Id, int ROO_ROS_Id, int ROO_Order, int ROO_Width) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ros_save_column",
            "OFF_Id", OFF_Id,
            "ROO_Id", ROO_Id,
            "ROO_ROC_Id", ROO_ROC_Id,
            "ROO_ROS_Id", ROO_ROS_Id,
            "ROO_Order", ROO_Order,
            "ROO_Width", ROO_Width));

    [MethodAccess(AOB_AccessObject.Analysis_Drivetime, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int ROS_Id, bool Up) => false;

    [MethodAccess(AOB_AccessObject.Analysis_Drivetime, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) => false;

    [MethodAccess(AOB_AccessObject.Main_Optimize_Settings, ACL_AccessLevel.Read)]
    public List<Model.RouteOptimizerSetting> Search(int OFF_Id, bool activeOnly)
    {
        // activeOnly is passed to the procedure, which does any filtering; nothing is filtered
        // here.
        var ds = _databaseAccess.ExecuteDataSet("k2_ros_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
        return FillModelList(ds);
    }

    private static List<Model.RouteOptimizerSetting> FillModelList(DataSet ds)
    {
        List<Model.RouteOptimizerSetting> res = [];
        // Only the first result table is mapped; each row becomes one model filled by
        // LoadAsSearchResult, and an empty table yields an empty list.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.RouteOptimizerSetting mod = new();
            mod.LoadAsSearchResult(dr);
            res.Add(mod);
        }

        return res;
    }

    [MethodAccess(AOB_AccessObject.Main_Optimize_Settings, ACL_AccessLevel.Read)]
    public Model.RouteOptimizerSetting GetSingle(int OFF_Id, int ROS_Id)
    {
        Model.RouteOptimizerSetting res = new Model.RouteOptimizerSetting();
        // An id of 0 means a new setting: no database call is made, default columns are created
        // and only OFF_Id is set.
        if (ROS_Id == 0)
        {
            res.CreateDefaultColumns();
            res.OFF_Id = OFF_Id;
        }
        else
        {
            // The procedure must return two tables, the header row in Tables[0] and the column
            // rows in Tables[1]; if the header row is missing, Rows[0] throws.
            var ds = _databaseAccess.ExecuteDataSet("k2_ros_get_single", "OFF_Id", OFF_Id, "ROS_Id", ROS_Id);
            res.Load(ds.Tables[0].Rows[0]);

            foreach (DataRow dc in ds.Tables[1].Rows)
            {
                RouteOptimizerColumnControlSetting colCtr = new RouteOptimizerColumnControlSetting();
                colCtr.Load(dc);
                // Each column row is routed by its own flags: a row marked as a resource column
                // goes to ResourceColumns even if it is also marked as a shipment column, and a
                // row with neither flag is dropped.
                if (colCtr.IsResourceColumn)
                {
                    res.ResourceColumns.Add(colCtr);
                }
                else if (colCtr.IsShipmentColumn)
                {
                    res.ShipmentColumns.Add(colCtr);
                }
            }
        }
        return res;
    }

    // Save RouteOptimizerSetting
    [MethodAccess(AOB_AccessObject.Main_Optimize_Settings, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.RouteOptimizerSetting mod)
    {
        // The header is saved first because the columns below need its returned id, and for a new
        // setting with ROS_Id 0 the model then carries that id. The unboxing cast requires the
        // procedure to return an int. The four duration fields go through NullIfZeroOrEmpty before
        // they are sent, and all other fields are passed as they are.
        mod.ROS_Id = (int)_databaseAccess.ExecuteScalar("k2_ros_save",
        "OFF_Id", mod.OFF_Id,
        "ROS_Id", mod.ROS_Id,
        "ROS_Name", mod.ROS_Name,
        "ROS_Descr", mod.ROS_Descr,
        "ROS_IgnoreTimeConstraints", mod.ROS_IgnoreTimeConstraints,
        "ROS_OnlyIgnoreLatestTimes", mod.ROS_OnlyIgnoreLatestTimes,
        "ROS_SimpleMode", mod.ROS_SimpleMode,
        "ROS_ReversePickuporder", mod.ROS_ReversePickuporder,
        "ROS_CalculateDrivingTimeFromCurrentPosition", mod.ROS_CalculateDrivingTimeFromCurrentPosition,
        "ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime", mod.ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime,
        "ROS_NoPickupBeforeTime", mod.ROS_NoPickupBeforeTime,
        "ROS_NoDeliveryBeforeTime", mod.ROS_NoDeliveryBeforeTime,
        "ROS_ExtraTimeForDeadLineInSeconds", _databaseAccess.NullIfZeroOrEmpty(mod.ROS_ExtraTimeForDeadLineInSeconds),
        "ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds", _databaseAccess.NullIfZeroOrEmpty(mod.ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds),
        "ROS_ServiceTime", _databaseAccess.NullIfZeroOrEmpty(mod.ROS_ServiceTimeInSeconds),
        "ROS_UseManualServiceTime", mod.ROS_UseManualServiceTime,
        "ROS_LogRouting", mod.ROS_LogRouting,
        "ROS_LogEta", mod.ROS_LogEta,
        "ROS_NumberOfMaximumReoptimizationsAllowed", mod.ROS_NumberOfMaximumReoptimizationsAllowed,
        "ROS_ReoptimizationAddTimeInSeconds", _databaseAccess.NullIfZeroOrEmpty(mod.ROS_ReoptimizationAddTimeInSeconds),
        "ROS_IgnoreTimesAfterLastReoptimization", mod.ROS_IgnoreTimesAfterLastReoptimization,
        "ROS_MoveEarliestDatesToToday", mod.ROS_MoveEarliestDatesToToday,
        "ROS_MoveLatestDatesToToday", mod.ROS_MoveLatestDatesToToday,
        "ROS_SendDispatchMessage", mod.ROS_SendDispatchMessage,
        "ROS_NumberOfConcurrentCalculations", mod.ROS_NumberOfConcurrentCalculations,
        "ROS_ResourcePositionLogAgeThresholdInMinutes", mod.ROS_ResourcePositionLogAgeThresholdInMinutes,
        "ROS_UseWeightLimit", mod.ROS_UseWeightLimit,
        "ROS_UseVolumeLimit", mod.ROS_UseVolumeLimit,
        "ROS_UseAreaLimit", mod.ROS_UseAreaLimit,
        "ROS_UseLoadMeterLimit", mod.ROS_UseLoadMeterLimit,
        "ROS_UseExtraDimension1Limit", mod.ROS_UseExtraDimension1Limit,
        "ROS_UseExtraDimension2Limit", mod.ROS_UseExtraDimension2Limit,
        "ROS_UseExtraDimension3Limit", mod.ROS_UseExtraDimension3Limit,
        "ROS_UseExtraDimension4Limit", mod.ROS_UseExtraDimension4Limit,
        "ROS_UseExtraDimension5Limit", mod.ROS_UseExtraDimension5Limit,
        "ROS_UseDeliveryOptionsAsEquipment", mod.ROS_UseDeliveryOptionsAsEquipment,
        "ROS_UsePriceLimit", mod.ROS_UsePriceLimit,
        "ROS_PriceLimit", mod.ROS_PriceLimit,
        "ROS_MultiVehicleOptimizationCalculationTimeSeconds", mod.ROS_MultiVehicleOptimizationCalculationTimeSeconds,
        "ROS_UseBalancingMode", mod.ROS_UseBalancingMode,
        "ROS_UseResourceHomePosition", mod.ROS_UseResourceHomePosition,
        "ROS_LoadActiveShipmentsForSelectedVehicles", mod.ROS_LoadActiveShipmentsForSelectedVehicles,
        "ROS_DistanceTimeWeighting", mod.ROS_DistanceTimeWeighting,
        "ROS_ShowFeedbackWindow", mod.ROS_ShowFeedbackWindow,
        "ROS_EditSortOrder", mod.ROS_EditSortOrder,

        "ROS_WarnAboutShipmentsWithBadAccuracy", mod.ROS_WarnAboutShipmentsWithBadAccuracy,
        "ROS_WarnAboutVehiclesWithoutPosition", mod.ROS_WarnAboutVehiclesWithoutPosition,
        "ROS_WarnAboutVehiclesWithOldPosition", mod.ROS_WarnAboutVehiclesWithOldPosition,
        "ROS_WarnAboutShipmentsThatAreImpossibleToDo", mod.ROS_WarnAboutShipmentsThatAreImpossibleToDo,
        "ROS_WarnAboutVehiclesWithZeroInCapacity", mod.ROS_WarnAboutVehiclesWithZeroInCapacity,
        "ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles", mod.ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles);

        // Resource and shipment columns are merged into one list so that a single loop handles
        // both, resources first and then shipments.
        List<RouteOptimizerColumnControlSetting> allCol = [];
        allCol.AddRange(mod.ResourceColumns);
        allCol.AddRange(mod.ShipmentColumns);
        foreach (RouteOptimizerColumnControlSetting colCtr in allCol)
        {
            // Every column, whatever its SaveAction, is stamped with the header id just returned,
            // so the columns of a new setting point at the new header.
            colCtr.ROO_ROS_Id = mod.ROS_Id;
            switch (colCtr.SaveAction)
            {
                // Save inserts or updates the column through the procedure and stores the returned
                // id, which must be an int for the cast.
                case ModelBase.SaveActions.Save:
                    colCtr.ROO_Id = (int)_databaseAccess.ExecuteScalar("k2_ros_save_column",
                        "OFF_Id", colCtr.OFF_Id,
                        "ROO_Id", colCtr.ROO_Id,
                        "ROO_ROC_Id", colCtr.ROO_ROC_Id,
                        "ROO_ROS_Id", colCtr.ROO_ROS_Id,
                        "ROO_Width", colCtr.ROO_Width,
                        "ROO_Order", colCtr.ROO_Order);
                    break;
                // After the delete, ROO_Id is set to 0 so the in-memory column no longer refers to
                // the removed row; any other SaveAction makes no database call.
                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_ros_delete_column",
                        "OFF_Id", colCtr.OFF_Id,
                        "ROO_Id", colCtr.ROO_Id);
                    colCtr.ROO_Id = 0;
                    break;
            }
        }
    }
}
