/*
 * Reads and writes a dispatch state-window settings group and its nested layout through stored
 * procedures on the injected database access object. GetSingle loads one group from a multi-table
 * data set and links its rows into a tree: panes hold windows, and windows hold statuses (each
 * with its selections), columns and targets, while views and user driver rows hang directly on the
 * group. Save walks the same tree top-down. It saves or deletes each node according to its
 * SaveAction and hands each parent's current id to its children, then calls GetSingle to return
 * what is now stored. The other public methods are mostly single stored-procedure calls for
 * listing, activating, reordering, deleting and per-column width and sort settings.
 */
using Cyritia.Main.Server.Interfaces.Settings.DispatchSettings;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Settings.DispatchSettings;
using StateWindowPane = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowPane;
using StateWindowUserDriverRow = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowUserDriverRow;
using StateWindowWindow = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowWindow;
using StateWindowWindowStatus = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowWindowStatus;
using StateWindowWindowStatusSelection = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowWindowStatusSelection;
using StateWindowWindowTarget = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowWindowTarget;
using StateWindowWindowColumn = Cyritia.Main.Model.Settings.DispatchSettings.StateWindowWindowColumn;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.DispatchSettings;

/// <summary>
/// Keeps no state beyond the database access object given to the primary constructor, so every call
/// goes straight to the database and public methods can be called in any order. Each MethodAccess
/// attribute pairs an access object with an access level. Where several are stacked on one method,
/// that method is tied to more than one such pair.
/// </summary>
public class StateWindowGroup(IDatabaseAccess databaseAccess) : IEditorDataAccess, IStateWindowGroup, IDatabaseAccesssProperty
{
    /// <summary>
    /// Captures the primary-constructor parameter once, so every method below shares the same
    /// database access instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    /// <summary>
    /// Exposes that same instance read-only, for code that holds this object only through
    /// IDatabaseAccesssProperty.
    /// </summary>
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    /// <summary>
    /// Builds an unsaved settings group in memory without touching the database. Only OFF_Id is
    /// set, and SWG_Id keeps whatever default the model gives it. A later Save passes that value
    /// unchanged to the save procedure, which returns the id the group ends up with.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Search)]
    public StateWindowSettings GetNew(int OFF_Id)
    {
        var result = new StateWindowSettings();
        result.OFF_Id = OFF_Id;
        return result;
    }

    /// <summary>
    /// Runs the set-default procedure for the given office and group. The data set it returns is
    /// discarded and the caller always receives a new empty list, so the only effect is whatever
    /// the procedure does in the database.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Search)]
    [MethodAccess(AOB_AccessObject.SettingsEditor, ACL_AccessLevel.Search)]
    public List<StateWindowSettings> SetDefault(int OFF_Id, int SWG_Id)
    {
        _ = _databaseAccess.ExecuteDataSet("k2_ds_swg_set_default",
            "OFF_Id", OFF_Id,
            "SWG_Id", SWG_Id);

        return new List<StateWindowSettings>();
    }

    /// <summary>
    /// Passes the active flag straight to the procedure and returns what ExecuteNonQuery reports.
    /// Nothing already loaded is refreshed, so a caller holding a tree from GetSingle must read it
    /// again to see the change.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Change)]
    public bool SetActive(int OFF_Id, int SWG_Id, bool SWG_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ds_swg_set_active",
            "OFF_Id", OFF_Id,
            "SWG_Id", SWG_Id,
            "SWG_Active", SWG_Active);

    }

    /// <summary>
    /// Reorders one column entry, identified by SWK_Id rather than a group id. Up chooses the
    /// direction, and any shifting of neighbouring entries is left to the procedure.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Change)]
    public bool ChangeOrder(int OFF_Id, int SWK_Id, bool Up)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ds_swk_change_order",
            "OFF_Id", OFF_Id,
            "SWK_Id", SWK_Id,
            "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Change)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    /// <summary>
    /// Reads the UseCount output parameter of the check procedure and casts it to int. The group
    /// counts as deletable only when that count is exactly zero; for example, a UseCount of 3 gives
    /// false. The unboxing cast throws if the parameter comes back as DBNull or as a type other
    /// than int.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int SWG_Id)
    {

        var free = (int)_databaseAccess.ExecuteNonQueryParameterResult("k2_ds_swg_check_delete", "UseCount",
            "OFF_Id", OFF_Id,
            "SWG_Id", SWG_Id);

        return free == 0;
    }

    /// <summary>
    /// Deletes the group with one procedure call and does not call CheckDelete itself. A caller
    /// that needs the in-use check must run CheckDelete first.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int SWG_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ds2_delete_settings",
            "OFF_Id", OFF_Id,
            "SWG_Id", SWG_Id);

    }

    /// <summary>
    /// Lists the groups of one office, or only the active ones when activeOnly is true, and maps
    /// the first result table through FillModelList. The objects returned are filled by
    /// LoadAsSearchResult alone, so no panes, windows, views or user driver rows are added to them.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Search)]
    [MethodAccess(AOB_AccessObject.SettingsEditor, ACL_AccessLevel.Search)]
    public List<StateWindowSettings> Search(int OFF_Id, bool activeOnly)
    {
        var result = _databaseAccess.ExecuteDataSet("k2_swg_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);
        return FillModelList(result);
    }

    /// <summary>
    /// Turns each row of the first table into a settings object, keeping the row order of the
    /// result. An empty table gives an empty list, while a data set with no tables throws on
    /// Tables[0].
    /// </summary>
    private static List<StateWindowSettings> FillModelList(System.Data.DataSet ds)
    {
        var result = new List<StateWindowSettings>();
        foreach (System.Data.DataRow row in ds.Tables[0].Rows)
        {
            var model = new StateWindowSettings();
            model.LoadAsSearchResult(row);
            result.Add(model);
        }
        return result;
    }

    /// <summary>
    /// Loads the column rows of one window on their own, without the group tree that GetSingle
    /// builds. Each row goes to the StateWindowWindowColumn constructor in table order, and an
    /// empty first table gives an empty list.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Search)]
    public List<StateWindowWindowColumn> GetStateWindowWindowColumns(int OFF_Id, int SWW_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_ds2_get_window_columns",
            "OFF_Id", OFF_Id,
            "SWW_Id", SWW_Id);

        var result = new List<StateWindowWindowColumn>();
        foreach (System.Data.DataRow row in ds.Tables[0].Rows)
        {
            var column = new StateWindowWindowColumn(row);
            result.Add(column);
        }
        return result;
    }


    /// <summary>
    /// Builds the full settings tree for one group from a data set whose table positions are fixed:
    /// 0 group, 1 panes, 2 windows, 3 status selections, 4 statuses, 5 columns, 6 views, 7 targets
    /// and 8 user driver rows. Tables 6 and 8 are read in both branches below, so the procedure is
    /// called even when SWG_Id is 0. The tree is linked with dictionaries keyed by id, so parent
    /// tables must be read before their children.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Search)]
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Change)]
    [MethodAccess(AOB_AccessObject.SettingsEditor, ACL_AccessLevel.Search)]
    public StateWindowSettings? GetSingle(int OFF_Id, int SWG_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_ds2_get_single",
            "OFF_Id", OFF_Id,
            "SWG_Id", SWG_Id);
        var result = new StateWindowSettings();
        // An SWG_Id of 0 takes the new-group branch. Only OFF_Id is set, tables 0 to 5 and 7 are
        // not read, and the blank group still gets the views and user driver rows added after this
        // if.
        if (SWG_Id == 0)
        {
            result.OFF_Id = OFF_Id;
        }
        else
        {
            // Only the first row of table 0 is used. An empty table 0 for a nonzero id throws here
            // instead of producing a null result.
            result.Load(ds.Tables[0].Rows[0]);
            // Panes are indexed by SWP_Id so that the window loop can find each window's parent.
            // Dictionary.Add throws if two pane rows share an id.
            var panes = new Dictionary<int, StateWindowPane>();
            foreach (System.Data.DataRow row in ds.Tables[1].Rows)
            {
                var pane = new StateWindowPane(row);
                panes.Add(pane.SWP_Id, pane);
                result.Panes.Add(pane);
            }
            // Windows are indexed by SWW_Id for the status, column and target loops below. The
            // panes indexer throws KeyNotFoundException if a window names an SWW_SWP_Id that is
            // missing from table 1.
            var windows = new Dictionary<int, StateWindowWindow>();
            foreach (System.Data.DataRow row in ds.Tables[2].Rows)
            {
                var window = new StateWindowWindow(row);
                windows.Add(window.SWW_Id, window);
                panes[window.SWW_SWP_Id].Windows.Add(window);
            }
            // Selections are read before their statuses, so they are first grouped by SWB_SWT_Id.
            // For example, rows a, b and c with status ids 7, 7 and 9 give {7: [a, b], 9: [c]}.
            var statusSelections = new Dictionary<int, List<StateWindowWindowStatusSelection>>();
            foreach (System.Data.DataRow row in ds.Tables[3].Rows)
            {
                var selection = new StateWindowWindowStatusSelection(row);
                if (statusSelections.TryGetValue(selection.SWB_SWT_Id, out List<StateWindowWindowStatusSelection>? existing))
                {
                    existing.Add(selection);
                }
                else
                {
                    // The collection expression starts a one-item list for a status id seen for
                    // the first time.
                    statusSelections.Add(selection.SWB_SWT_Id, [selection]);
                }
            }
            // Each status copies its grouped selections, and the group is then removed from the
            // dictionary. A second status row with the same SWT_Id therefore gets none, and
            // selections whose status never appears in table 4 are not attached anywhere. A status
            // that names a window missing from table 2 throws on the windows lookup.
            foreach (System.Data.DataRow row in ds.Tables[4].Rows)
            {
                var status = new StateWindowWindowStatus(row);
                if (statusSelections.TryGetValue(status.SWT_Id, out List<StateWindowWindowStatusSelection>? selections))
                {
                    status.Selections.AddRange(selections);
                    statusSelections.Remove(status.SWT_Id);
                }
                windows[status.SWT_SWW_Id].Status.Add(status);
            }
            // Columns are attached to their window through SWK_SWW_Id and keep table order within
            // each window. A column that points at an unknown window throws.
            foreach (System.Data.DataRow row in ds.Tables[5].Rows)
            {
                var column = new StateWindowWindowColumn(row);
                windows[column.SWK_SWW_Id].Columns.Add(column);
            }
            // Targets are linked through SWA_SWW_Id in the same way. The local is named column but
            // holds a StateWindowWindowTarget.
            foreach (System.Data.DataRow row in ds.Tables[7].Rows)
            {
                var column = new StateWindowWindowTarget(row);
                windows[column.SWA_SWW_Id].Targets.Add(column);
            }
        }
        foreach (System.Data.DataRow row in ds.Tables[6].Rows)         //rows in ds.Tables[6] are all system view settings
        {
            // Views are added for new and stored groups alike. Save later writes each one against
            // the group's current SWG_Id.
            var stateWindowSystemViewSettings = new StateWindowView(row);
            result.Views.Add(stateWindowSystemViewSettings);
        }
        // User driver rows, like views, are read for every call and hang directly on the group,
        // not on a pane or window.
        foreach (System.Data.DataRow row in ds.Tables[8].Rows)
        {
            var row2 = new StateWindowUserDriverRow(row);
            result.UserDriverRow.Add(row2);
        }

        return result;
    }

    /// <summary>
    /// Writes the whole tree in parent-first order and returns a fresh GetSingle read. The group
    /// row is saved first, so its returned SWG_Id can key views, user driver rows and panes. Each
    /// pane's id then keys its windows, each window's id keys its statuses, targets and columns,
    /// and each status id keys its selections. Every child is written with its parent's id as it
    /// stands after the parent's own step, which is the loaded id when the parent's SaveAction is
    /// Nothing.
    /// </summary>
    [MethodAccess(AOB_AccessObject.StateWindowGroup, ACL_AccessLevel.Change)]
    [ReferenceIdValue]
    public StateWindowSettings? Save(StateWindowSettings mod)
    {
        // The scalar result becomes SWG_Id, so a group passed in unsaved comes back carrying the
        // id the procedure returns. The cast throws if that result is null or not an int.
        // Arguments alternate parameter name and value. SWG_ScheduledPlannerZoomLevel is divided
        // by 10M before sending, so a model value of 15 is sent as the decimal 1.5.
        mod.SWG_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_settings",
            "OFF_Id", mod.OFF_Id,
            "SWG_Id", mod.SWG_Id,
                "SWG_Name", mod.SWG_Name,
                "SWG_Descr", mod.SWG_Descr,
                "SWG_SWU_Id_ScheduledPlanningUpper", mod.SWG_SWU_Id_ScheduledPlanningUpper,
                "SWG_SWU_Id_ScheduledPlanningLower", mod.SWG_SWU_Id_ScheduledPlanningLower,
                "SWG_SWU_Id_MissingPackage", mod.SWG_SWU_Id_MissingPackage,
                "SWG_MultiSearch", mod.SWG_MultiSearch,
                "SWG_DisplayDriverCallNumber", mod.SWG_DisplayDriverCallNumber,
                "SWG_ValidateActions", mod.SWG_ValidateActions,
                "SWG_ValidateResourceSelections", mod.SWG_ValidateResourceSelections,
                "SWG_KeepExistingResource", mod.SWG_KeepExistingResource,
                "SWG_DisplayVehicleRegNumber", mod.SWG_DisplayVehicleRegNumber,
                "SWG_UseShipmentDate", mod.SWG_UseShipmentDate,
                "SWG_ShowAssociatedShipmentForResource", mod.SWG_ShowAssociatedShipmentForResource,
                "SWG_ShowOnlyActiveResources", mod.SWG_ShowOnlyActiveResources,
                "SWG_ResortShipmentsInRealTime", mod.SWG_ResortShipmentsInRealTime,
                "SWG_FilterShipmentsInRealTime", mod.SWG_FilterShipmentsInRealTime,
                "SWG_SortDriversByVehicleType", mod.SWG_SortDriversByVehicleType,
                "SWG_SortVehiclesByVehicleType", mod.SWG_SortVehiclesByVehicleType,
                "SWG_ScheduledPlannerHorizontal", mod.SWG_ScheduledPlannerHorizontal,
                "SWG_ScheduledPlannerDays", mod.SWG_ScheduledPlannerDays,
                "SWG_ScheduledPlannerExpandDays", mod.SWG_ScheduledPlannerExpandDays,
                "SWG_ScheduledPlannerAnimateExpandDays", mod.SWG_ScheduledPlannerAnimateExpandDays,
                "SWG_ScheduledPlannerWarnForDuplicatesVehicle", mod.SWG_ScheduledPlannerWarnForDuplicatesVehicle,
                "SWG_ScheduledPlannerWarnForDuplicatesEmployee", mod.SWG_ScheduledPlannerWarnForDuplicatesEmployee,
                "SWG_ScheduledPlannerWarnForDuplicatesContainer", mod.SWG_ScheduledPlannerWarnForDuplicatesContainer,
                "SWG_ScheduledPlannerVehicleTypeBackground", mod.SWG_ScheduledPlannerVehicleTypeBackground,
                "SWG_ScheduledPlannerUseLogTimes", mod.SWG_ScheduledPlannerUseLogTimes,
                "SWG_ScheduledPlannerShowAllocationDescription", mod.SWG_ScheduledPlannerShowAllocationDescription,
                "SWG_ShowInvalidLogData", mod.SWG_ShowInvalidLogData,
                "SWG_LegendIncludesQuantity", mod.SWG_LegendIncludesQuantity,
                "SWG_LegendIncludesPackageCount", mod.SWG_LegendIncludesPackageCount,
                "SWG_LegendIncludesWeight", mod.SWG_LegendIncludesWeight,
                "SWG_LegendIncludesVolume", mod.SWG_LegendIncludesVolume,
                "SWG_LegendIncludesArea", mod.SWG_LegendIncludesArea,
                "SWG_LegendIncludesLoadMeter", mod.SWG_LegendIncludesLoadMeter,
                "SWG_LegendIncludesExtraDimension1", mod.SWG_LegendIncludesExtraDimension1,
                "SWG_LegendIncludesExtraDimension2", mod.SWG_LegendIncludesExtraDimension2,
                "SWG_LegendIncludesExtraDimension3", mod.SWG_LegendIncludesExtraDimension3,
                "SWG_LegendIncludesExtraDimension4", mod.SWG_LegendIncludesExtraDimension4,
                "SWG_LegendIncludesExtraDimension5", mod.SWG_LegendIncludesExtraDimension5,
                "SWG_LegendIncludesPricingWeight", mod.SWG_LegendIncludesPricingWeight,
                "SWG_LegendIncludesIncome", mod.SWG_LegendIncludesIncome,
                "SWG_LegendIncludesCost", mod.SWG_LegendIncludesCost,
                "SWG_LegendIncludesResult", mod.SWG_LegendIncludesResult,
                "SWG_ShowColumnFilter", mod.SWG_ShowColumnFilter,
                "SWG_FallbackToDeliveryRegionInFilter", mod.SWG_FallbackToDeliveryRegionInFilter,
                "SWG_FallbackToDeliveryTrailInFilter", mod.SWG_FallbackToDeliveryTrailInFilter,
                "SWG_ForeColorShipment", mod.SWG_ForeColorShipment,
                "SWG_BackColorShipment", mod.SWG_BackColorShipment,
                "SWG_ForeColorLockedShipment", mod.SWG_ForeColorLockedShipment,
                "SWG_BackColorLockedShipment", mod.SWG_BackColorLockedShipment,
                "SWG_DriverBackgroundColor", mod.SWG_DriverBackgroundColor,
                "SWG_DriverForegroundColor", mod.SWG_DriverForegroundColor,
                "SWG_DriverLoadBackgroundColor", mod.SWG_DriverLoadBackgroundColor,
                "SWG_DriverBreakBackgroundColor", mod.SWG_DriverBreakBackgroundColor,
                "SWG_DriverLunchBackgroundColor", mod.SWG_DriverLunchBackgroundColor,
                "SWG_ForeColorMissingPackage", mod.SWG_ForeColorMissingPackage,
                "SWG_BackColorMissingPackage", mod.SWG_BackColorMissingPackage,
                "SWG_BackColorProblem", mod.SWG_BackColorProblem,
                "SWG_MinutesInactiveDriver", mod.SWG_MinutesInactiveDriver,
                "SWG_ScheduledPlannerWarnAfterPickupDelayMinutes", mod.SWG_ScheduledPlannerWarnAfterPickupDelayMinutes,
                "SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes", mod.SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes,
                "SWG_ScheduledPlannerResourceFontSize", mod.SWG_ScheduledPlannerResourceFontSize,
                "SWG_ScheduledPlannerHorizontalResourceWidth", mod.SWG_ScheduledPlannerHorizontalResourceWidth,
                "SWG_ScheduledPlannerHorizontalMinimumResourceHeight", mod.SWG_ScheduledPlannerHorizontalMinimumResourceHeight,
                "SWG_ScheduledPlannerVerticalResourceHeight", mod.SWG_ScheduledPlannerVerticalResourceHeight,
                "SWG_ScheduledPlannerVerticalMinimumResourceWidth", mod.SWG_ScheduledPlannerVerticalMinimumResourceWidth,
                "SWG_ScheduledPlannerHorizontalScaleItemDayWidth", mod.SWG_ScheduledPlannerHorizontalScaleItemDayWidth,
                "SWG_ScheduledPlannerHorizontalScaleItemHourWidth", mod.SWG_ScheduledPlannerHorizontalScaleItemHourWidth,
                "SWG_ScheduledPlannerVerticalScaleItemDayHeight", mod.SWG_ScheduledPlannerVerticalScaleItemDayHeight,
                "SWG_ScheduledPlannerVerticalScaleItemHourHeight", mod.SWG_ScheduledPlannerVerticalScaleItemHourHeight,
                "SWG_ScheduledPlannerHorizontalMimimumAllocationWidth", mod.SWG_ScheduledPlannerHorizontalMimimumAllocationWidth,
                "SWG_ScheduledPlannerVerticalMimimumAllocationHeight", mod.SWG_ScheduledPlannerVerticalMimimumAllocationHeight,
                "SWG_ScheduledPlannerHorizontalAllocationHeight", mod.SWG_ScheduledPlannerHorizontalAllocationHeight,
                "SWG_ScheduledPlannerVerticalAllocationWidth", mod.SWG_ScheduledPlannerVerticalAllocationWidth,
                "SWG_ScheduledPlannerHorizontalContainerExtraWidth", mod.SWG_ScheduledPlannerHorizontalContainerExtraWidth,
                "SWG_ScheduledPlannerVerticalContainerExtraHeight", mod.SWG_ScheduledPlannerVerticalContainerExtraHeight,
                "SWG_ScheduledPlannerLatePickupWarningColor", mod.SWG_ScheduledPlannerLatePickupWarningColor,
                "SWG_ScheduledPlannerLateDeliveryWarningColor", mod.SWG_ScheduledPlannerLateDeliveryWarningColor,
                "SWG_ScheduledPlannerResourceDuplicatesWarningColor", mod.SWG_ScheduledPlannerResourceDuplicatesWarningColor,
                "SWG_DriverInfoFontSize", mod.SWG_DriverInfoFontSize,
                "SWG_DriverStatusFontSize", mod.SWG_DriverStatusFontSize,
                "SWG_DriverBoxWidth", mod.SWG_DriverBoxWidth,
                "SWG_DriverBoxHeight", mod.SWG_DriverBoxHeight,
                "SWG_ScheduledPlannerZoomLevel", mod.SWG_ScheduledPlannerZoomLevel / 10M,
                "SWG_ScheduledPlannerIncludeTripSources", mod.SWG_ScheduledPlannerIncludeTripSources,
                "SWG_ScheduledPlannerIncludeTripChildren", mod.SWG_ScheduledPlannerIncludeTripChildren,
                "SWG_ResourceShipmentsIncludeTripSources", mod.SWG_ResourceShipmentsIncludeTripSources,
                "SWG_ResourceShipmentsIncludeTripChildren", mod.SWG_ResourceShipmentsIncludeTripChildren,
                "SWG_ChangedShipmentsBold", mod.SWG_ChangedShipmentsBold,
                "SWG_LoadFreightBillNumberInAutoSearch", mod.SWG_LoadFreightBillNumberInAutoSearch,
                "SWG_DisableRightClickApproval", mod.SWG_DisableRightClickApproval,
                "SWG_RoutesShowTotalCount", mod.SWG_RoutesShowTotalCount,
                "SWG_RoutesShowAffectsVehicleLoadCount", mod.SWG_RoutesShowAffectsVehicleLoadCount,
                "SWG_RoutesShowNotAssignedCount", mod.SWG_RoutesShowNotAssignedCount,
                "SWG_RoutesShowWeight", mod.SWG_RoutesShowWeight,
                "SWG_RoutesShowArea", mod.SWG_RoutesShowArea,
                "SWG_RoutesShowLoadMeters", mod.SWG_RoutesShowLoadMeters,
                "SWG_RoutesShowResult", mod.SWG_RoutesShowResult,
                "SWG_SubcontractorsShowTotalCount", mod.SWG_SubcontractorsShowTotalCount,
                "SWG_SubcontractorsShowAffectsVehicleLoadCount", mod.SWG_SubcontractorsShowAffectsVehicleLoadCount,
                "SWG_SubcontractorsShowNotAssignedCount", mod.SWG_SubcontractorsShowNotAssignedCount,
                "SWG_SubcontractorsShowWeight", mod.SWG_SubcontractorsShowWeight,
                "SWG_SubcontractorsShowArea", mod.SWG_SubcontractorsShowArea,
                "SWG_SubcontractorsShowLoadMeters", mod.SWG_SubcontractorsShowLoadMeters,
                "SWG_SubcontractorsShowResult", mod.SWG_SubcontractorsShowResult,
                "SWG_WarningWhenAssignedIsMissingResource", mod.SWG_WarningWhenAssignedIsMissingResource,
                "SWG_MissedOptionIsVisibleInContextMenu", mod.SWG_MissedOptionIsVisibleInContextMenu,
                "SWG_ValidateActionsLimit", mod.SWG_ValidateActionsLimit
            );

        // Views depend only on mod.SWG_Id, and each one takes its office parameter from its own
        // SOP_OFF_Id. Save writes the view and clears its flag, Delete removes it and zeroes
        // SOS_Id, and any other SaveAction leaves the row untouched.
        foreach (var row in mod.Views)
        {
            switch (row.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    row.SOS_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_view_setting",
                        "OFF_Id", row.SOP_OFF_Id,
                        "SOS_Id", row.SOS_Id,
                        "SOS_SWG_Id", mod.SWG_Id,
                        "SOS_SOP_Id", row.SOP_Id);
                    // Resetting to Nothing means a second Save of the same object skips this row
                    // instead of writing it again.
                    row.SaveAction = ModelBase.SaveActions.Nothing;
                    break;
                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_ds2_delete_view_setting",
                        "OFF_Id", row.SOP_OFF_Id,
                        "SOS_Id", row.SOS_Id);
                    // Zeroing the id leaves the in-memory view without a stored id after its row
                    // is removed.
                    row.SOS_Id = 0;
                    break;
            }
        }

        // User driver rows follow the same Save and Delete pattern as views. They take their
        // office from SDD_OFF_Id and their group from mod.SWG_Id, and SDD_STS_Id is passed through
        // NullIfZeroOrEmpty rather than sent as is.
        foreach (var row in mod.UserDriverRow)
        {
            switch (row.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    row.SDD_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_sdd_row",
                        "SDD_OFF_Id", row.SDD_OFF_Id,
                        "SDD_Id", row.SDD_Id,
                        "SDD_SWG_Id", mod.SWG_Id,
                        "SDD_Row", row.SDD_Row,
                        "SDD_STS_Id", _databaseAccess.NullIfZeroOrEmpty(row.SDD_STS_Id));
                    row.SaveAction = ModelBase.SaveActions.Nothing;
                    break;
                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_ds2_delete_sdd_row",
                        "SDD_OFF_Id", row.SDD_OFF_Id,
                        "SDD_Id", row.SDD_Id);
                    row.SDD_Id = 0;
                    break;
            }
        }

        // Panes are handled one at a time, each with its whole subtree. That way a pane's SWP_Id
        // is settled before its windows are sent with it as SWW_SWP_Id.
        foreach (var pane in mod.Panes)
        {
            // Set when the pane is deleted. Its windows, and everything under them, are then
            // neither saved nor deleted in this call.
            var paneDeleted = false;
            switch (pane.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    pane.SWP_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_pane",
                        "OFF_Id", pane.OFF_Id,
                        "SWP_Id", pane.SWP_Id,
                        "SWP_SWG_Id", mod.SWG_Id,
                        "SWP_Name", pane.SWP_Name,
                        "SWP_Order", pane.SWP_Order,
                        "SWP_Active", pane.SWP_Active);
                    pane.SaveAction = ModelBase.SaveActions.Nothing;
                    break;
                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_ds2_delete_pane",
                        "OFF_Id", pane.OFF_Id,
                        "SWP_Id", pane.SWP_Id);
                    pane.SWP_Id = 0;
                    paneDeleted = true;
                    break;
            }
            if (!paneDeleted)
            {
                foreach (var window in pane.Windows)
                {
                    // Plays the same role one level down as paneDeleted: a deleted window's
                    // statuses, targets and columns are skipped.
                    var windowDeleted = false;
                    switch (window.SaveAction)
                    {
                        case ModelBase.SaveActions.Save:
                            // Position and size are multiplied by 10 before sending. For example,
                            // SWW_X 12 and SWW_Width 40 go to the procedure as 120 and 400, while
                            // the remaining window fields pass unchanged.
                            window.SWW_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_window",
                                "OFF_Id", window.OFF_Id,
                                "SWW_Id", window.SWW_Id,
                                "SWW_SWP_Id", pane.SWP_Id,
                                "SWW_CNT_Id", window.SWW_CNT_Id,
                                "SWW_Name", window.SWW_Name,
                                "SWW_X", window.SWW_X * 10,
                                "SWW_Y", window.SWW_Y * 10,
                                "SWW_Height", window.SWW_Height * 10,
                                "SWW_Width", window.SWW_Width * 10,
                                "SWW_RedColorShadeMinutes", window.SWW_RedColorShadeMinutes,
                                "SWW_RedColorFullMinutes", window.SWW_RedColorFullMinutes,
                                "SWW_FontSize", window.SWW_FontSize,
                                "SWW_RowHeight", window.SWW_RowHeight,
                                "SWW_GridLines", window.SWW_GridLines,
                                "SWW_GroupedBold", window.SWW_GroupedBold,
                                "SWW_ShowCaption", window.SWW_ShowCaption,
                                "SWW_ShowCreateConsignment", window.SWW_ShowCreateConsignment,
                                "SWW_FilterOnEmployee", window.SWW_FilterOnEmployee,
                                "SWW_FilterOnRoute", window.SWW_FilterOnRoute,
                                "SWW_FilterOnHub", window.SWW_FilterOnHub,
                                "SWW_FilterOnSubcontractor", window.SWW_FilterOnSubcontractor,
                                "SWW_FilterOnCustomer", window.SWW_FilterOnCustomer,
                                "SWW_FilterOnDirection", window.SWW_FilterOnDirection,
                                "SWW_FilterOnFilter", window.SWW_FilterOnFilter,
                                "SWW_FilterOnConsignment", window.SWW_FilterOnConsignment,
                                "SWW_GroupShipments", window.SWW_GroupShipments,
                                "SWW_AddressSummary", window.SWW_AddressSummary,
                                "SWW_IncludeShipmentsConsigned", window.SWW_IncludeShipmentsConsigned,
                                "SWW_IncludeShipmentsNonConsigned", window.SWW_IncludeShipmentsNonConsigned,
                                "SWW_IncludeShipmentsConsignments", window.SWW_IncludeShipmentsConsignments,
                                "SWW_IncludeExtraShipmentsConsignments", window.SWW_IncludeExtraShipmentsConsignments,
                                "SWW_IncludeConsignmentsSourceShipments", window.SWW_IncludeConsignmentsSourceShipments,
                                "SWW_IncludeConsignmentsExtraShipments", window.SWW_IncludeConsignmentsExtraShipments,
                                "SWW_IncludeConsignmentsShipments", window.SWW_IncludeConsignmentsShipments
                                );
                            window.SaveAction = ModelBase.SaveActions.Nothing;
                            break;
                        case ModelBase.SaveActions.Delete:
                            _databaseAccess.ExecuteNonQuery("k2_ds2_delete_window",
                                "OFF_Id", window.OFF_Id,
                                "SWW_Id", window.SWW_Id);
                            window.SWW_Id = 0;
                            windowDeleted = true;
                            break;
                    }

                    if (!windowDeleted)
                    {
                        // Statuses are sent with the window's current SWW_Id. A window whose
                        // SaveAction is Nothing keeps the id it was loaded with, so its children
                        // still link correctly.
                        foreach (var status in window.Status)
                        {
                            switch (status.SaveAction)
                            {
                                case ModelBase.SaveActions.Save:
                                    // The returned SWT_Id is stored before the selection loop, so
                                    // new selections are linked to the status row just written.
                                    status.SWT_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_status",
                                    "OFF_Id", status.SWT_OFF_Id,
                                    "SWT_Id", status.SWT_Id,
                                    "SWT_SWW_Id", window.SWW_Id,
                                    "SWT_Name", status.SWT_Name,
                                    "SWT_Past", status.SWT_Past,
                                    "SWT_Present", status.SWT_Present,
                                    "SWT_Future", status.SWT_Future,
                                    "SWT_IncludeIncompleteDeliveryOptions", status.SWT_IncludeIncompleteDeliveryOptions,
                                    "SWT_Exclude", status.SWT_Exclude);
                                    // Selections are visited only when their status is being
                                    // saved. Under a status whose SaveAction is Nothing, changes
                                    // to its selections are not written in this call.
                                    foreach (var selection in status.Selections)
                                    {

                                        switch (selection.SaveAction)
                                        {
                                            case ModelBase.SaveActions.Save:
                                                selection.SWB_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_status_selection",
                                                    "OFF_Id", selection.OFF_Id,
                                                    "SWB_Id", selection.SWB_Id,
                                                    "SWB_SWT_Id", status.SWT_Id,
                                                    "SWB_STS_Id", selection.SWB_STS_Id,
                                                    "SWB_STS_Id_Delivery", selection.SWB_STS_Id_Delivery,
                                                    "SWB_STY_Id", selection.SWB_STY_Id,
                                                    "SWB_PVT_Id", selection.SWB_PVT_Id,
                                                    "SWB_PST_Id", selection.SWB_PST_Id,
                                                    "SWB_REG_Id", selection.SWB_REG_Id,
                                                    "SWB_TRA_Id", selection.SWB_TRA_Id,
                                                    "SWB_CUS_Id", selection.SWB_CUS_Id,
                                                    "SWB_SCO_OFF_Id", selection.SWB_SCO_OFF_Id,
                                                    "SWB_SCO_Id", selection.SWB_SCO_Id,
                                                    "SWB_HUB_OFF_Id_From", selection.SWB_HUB_OFF_Id_From,
                                                    "SWB_HUB_Id_From", selection.SWB_HUB_Id_From,
                                                    "SWB_HUB_OFF_Id_To", selection.SWB_HUB_OFF_Id_To,
                                                    "SWB_HUB_Id_To", selection.SWB_HUB_Id_To,
                                                    "SWB_HUB_OFF_Id_Any", selection.SWB_HUB_OFF_Id_Any,
                                                    "SWB_HUB_Id_Any", selection.SWB_HUB_Id_Any,
                                                    "SWB_DEO_Id", selection.SWB_DEO_Id);
                                                selection.SaveAction = ModelBase.SaveActions.Nothing;
                                                break;
                                            case ModelBase.SaveActions.Delete:
                                                // A deleted selection is reset to Nothing with
                                                // SWB_Id 0, so a later Save of the same object does
                                                // not call the delete procedure for it again.
                                                _databaseAccess.ExecuteNonQuery("k2_ds2_delete_status_Selection",
                                                    "OFF_Id", selection.OFF_Id,
                                                    "SWB_Id", selection.SWB_Id);
                                                selection.SWB_Id = 0;
                                                selection.SaveAction = ModelBase.SaveActions.Nothing;
                                                break;
                                            case ModelBase.SaveActions.Nothing:
                                                break;
                                        }

                                    }
                                    status.SaveAction = ModelBase.SaveActions.Nothing;
                                    break;
                                case ModelBase.SaveActions.Delete:
                                    // Deleting a status first deletes every selection it holds,
                                    // whatever their own SaveAction, and only then the status
                                    // itself. The selection rows therefore go before the status
                                    // row they reference.
                                    foreach (var selection in status.Selections)
                                    {
                                        _databaseAccess.ExecuteNonQuery("k2_ds2_delete_status_Selection",
                                                    "OFF_Id", selection.OFF_Id,
                                                    "SWB_Id", selection.SWB_Id);
                                        selection.SWB_Id = 0;
                                        selection.SaveAction = ModelBase.SaveActions.Nothing;
                                    }
                                    _databaseAccess.ExecuteNonQuery("k2_ds2_delete_status",
                                        "OFF_Id", status.OFF_Id,
                                        "SWT_Id", status.SWT_Id);
                                    status.SWT_Id = 0;
                                    status.SaveAction = ModelBase.SaveActions.Nothing;
                                    break;
                            }
                        }
                        // Targets are driven by their Checked flag. Any action other than Nothing
                        // is rewritten to Save when Checked and to Delete when not, so a target
                        // flagged Delete but still Checked is saved.
                        foreach (var target in window.Targets)
                        {
                            if (target.SaveAction is not ModelBase.SaveActions.Nothing)
                            {
                                if (target.Checked)
                                {
                                    target.SaveAction = ModelBase.SaveActions.Save;
                                }
                                else
                                {
                                    target.SaveAction = ModelBase.SaveActions.Delete;
                                }
                            }
                            switch (target.SaveAction)
                            {
                                case ModelBase.SaveActions.Save:
                                    // Save links the target to the window through SWA_SWW_Id and
                                    // stores the id returned by the procedure on the target.
                                    target.SWA_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_target"
                                        , "OFF_Id", target.OFF_Id
                                        , "SWA_Id", target.SWA_Id
                                        , "SWA_SWW_Id", window.SWW_Id
                                        , "SWA_STS_Id", target.SWA_STS_Id);
                                    target.SaveAction = ModelBase.SaveActions.Nothing;
                                    break;
                                case ModelBase.SaveActions.Delete:
                                    _databaseAccess.ExecuteNonQuery("k2_ds2_delete_target"
                                       , "OFF_Id", target.OFF_Id
                                       , "SWA_Id", target.SWA_Id);
                                    target.SWA_Id = 0;
                                    break;
                            }
                        }
                        // Columns are written after targets, with the window's current SWW_Id.
                        // SWK_SWU_Id passes through NullIfZeroOrEmpty, and a null grid filter
                        // value or operator is sent as an empty string.
                        foreach (var column in window.Columns)
                        {
                            switch (column.SaveAction)
                            {
                                case ModelBase.SaveActions.Save:
                                    column.SWK_Id = (int)_databaseAccess.ExecuteScalar("k2_ds2_save_column",
                                        "OFF_Id", column.OFF_Id,
                                        "SWK_Id", column.SWK_Id,
                                        "SWK_SWW_Id", window.SWW_Id,
                                        "SWK_SWC_Id", column.SWK_SWC_Id,
                                        "SWK_SWU_Id", _databaseAccess.NullIfZeroOrEmpty(column.SWK_SWU_Id),
                                        "SWK_Order", column.SWK_Order,
                                        "SWK_Width", column.SWK_Width,
                                        "SWK_FallbackForeColor", column.SWK_FallbackForeColor,
                                        "SWK_FallbackBackColor", column.SWK_FallbackBackColor,
                                        "SWK_DisplayName", column.SWK_DisplayName,
                                        "SWK_SortDescending", column.SWK_SortDescending,
                                        "SWK_StringFormat", column.SWK_StringFormat,
                                        "SWK_GridFilterValue", column.SWK_GridFilterValue ?? "",
                                        "SWK_GridFilterOperator", column.SWK_GridFilterOperator ?? "");
                                    column.SaveAction = ModelBase.SaveActions.Nothing;
                                    break;
                                case ModelBase.SaveActions.Delete:
                                    _databaseAccess.ExecuteNonQuery("k2_ds2_delete_column",
                                        "OFF_Id", column.OFF_Id,
                                        "swk_Id", column.SWK_Id);
                                    column.SWK_Id = 0;
                                    break;
                            }
                        }
                    }
                }
            }
        }
        // Re-reads the group by the id now on mod, so the caller gets a new tree carrying the ids
        // and values the database now holds. mod itself keeps the ids and SaveAction flags set
        // during this call.
        return GetSingle(mod.OFF_Id, mod.SWG_Id);
    }

    /// <summary>
    /// Stores one column's width. USR_Id goes through NullIfZeroOrEmpty before sending, and the
    /// scalar result goes through Util.CheckForNullInteger before it is returned.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SettingsEditor, ACL_AccessLevel.Change)]
    [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Search)]
    public int SaveWidth(int OFF_Id, int SWK_Id, int SWK_Width, int USR_Id)
    {
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ds_swk_save_width",
            "OFF_Id", OFF_Id,
            "SWK_Id", SWK_Id,
            "SWK_Width", SWK_Width,
            "USR_Id", _databaseAccess.NullIfZeroOrEmpty(USR_Id)));
    }
    /// <summary>
    /// Has the same call shape as SaveWidth, but sends SCW_SortOrder and SCW_SortDescending for the
    /// column SWK_Id instead of a width, and returns the scalar result the same way.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SettingsEditor, ACL_AccessLevel.Change)]
    [MethodAccess(AOB_AccessObject.Users, ACL_AccessLevel.Search)]
    public int SaveSortOrder(int OFF_Id, int SWK_Id, int SCW_SortOrder, bool SCW_SortDescending, int USR_Id)
    {
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ds_swk_save_sort_order",
            "OFF_Id", OFF_Id,
            "SWK_Id", SWK_Id,
            "SCW_SortOrder", SCW_SortOrder,
            "SCW_SortDescending", SCW_SortDescending,
            "USR_Id", _databaseAccess.NullIfZeroOrEmpty(USR_Id)));
    }
}
