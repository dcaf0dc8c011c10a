/*
 * Applies a state window setting to the dispatch view model and exposes the lists that the
 * dispatch views bind to. LoadStateWindowSetting is the entry point: it stores the setting,
 * rebuilds the status row lookup, copies the setting flags, builds the panes and resource lists,
 * and then lets DetermineColumnDataUsed set flags for the extra data the configured columns need,
 * which each delivery picks up through UpdateData. The office, vehicle, employee, free text and
 * shipment change views follow one pattern: the backing field stays null until the getter first
 * runs. Setting OFF_Id_MasterResource nulls the vehicle and employee lists so the next read
 * rebuilds them for the new office. The rest maps command parameters to shipments or deliveries,
 * writes suggestion text and order onto shipments, and on Dispose stops background work before
 * clearing all data.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.DeliveryData;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using Cyritia.Main.Order.DispatchV2.Suggestions;
using Cyritia.Main.Server;
using System.ComponentModel;
using Cyritia.Main.AdjustedTime;
using Newtonsoft.Json;
using Cyritia.Main.Order.DispatchV2.ConsignmentsView;
using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;
using Microsoft.Maui.Graphics;
using Colors = Microsoft.Maui.Graphics.Colors;
using SelectableItem = Cyritia.Main.Common.CacheItems.Implementation.SelectableItem;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using StateWindowPane = Cyritia.Main.Model.StateWindowPane;
using StateWindowSettings = Cyritia.Main.Model.StateWindowSettings;
using StateWindowWindow = Cyritia.Main.Model.StateWindowWindow;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

namespace Cyritia.Main.Order.DispatchV2;

public partial class DispatchViewModel : ViewModelBase, IDisposable
{
    #region View data loading
    /// <summary>
    /// Check which data is used by the state window columns.
    /// </summary>
    /// <param name="swg">state window</param>
    private void DetermineColumnDataUsed(StateWindowSettings swg)
    {
        //Reset data used
        MinutesUntilStatusUsed = false;
        // Every flag starts false and the loops below only ever set flags to true, so a flag ends
        // true exactly when at least one column in any pane and window needs that data, and a
        // column removed from the setting stops asking for it.
        DelayColorsUsed = false;
        ScanDataUsed = false;
        ContainerSummaryUsed = false;
        PriceItemsSummaryUsed = false;
        DeliveryOptionsSummaryUsed = false;
        PackageDataUsed = false;
        QuerySetDataUsed = false;

        //Go through all used columns in state window
        foreach (StateWindowPane swp in swg.StateWindowPanes)
        {
            foreach (StateWindowWindow sww in swp.StateWindowWindows)
            {
                foreach (StateWindowWindowColumn swaca in sww.StateWindowWindowColumns)
                {
                    // The shared column definition is fetched from the cache for the current
                    // office; its SWC_SWU_Id supplies the default color type for the first switch
                    // and its SWC_Id the column kind for the second.
                    StateWindowColumn c = _cache.StateWindowColumns.GetSingle(OFF_Id, swaca.SWK_SWC_Id, true);

                    //if state window column color is different than "no coloring" then the data must be suplemented
                    switch ((SWU_StateWindowColumnColorType)(swaca.SWK_SWU_Id == 0 ? c.SWC_SWU_Id : swaca.SWK_SWU_Id))
                    {
                        // A window column color type of 0 means the window column inherits the
                        // column's default, so SWK_SWU_Id 0 with a delay default still sets
                        // DelayColorsUsed, while any nonzero SWK_SWU_Id overrides the default.
                        // Color types not listed here set no flag.
                        case SWU_StateWindowColumnColorType.Shipment_PIK_DI_delay:
                        case SWU_StateWindowColumnColorType.Shipment_PIK_DI_delay_and_notification_limit:
                        case SWU_StateWindowColumnColorType.Shipment_PIK_DI_delay_and_notification_limit_and_time_change:
                        case SWU_StateWindowColumnColorType.Shipment_PIK_DI_SRQ_flag_color:
                        case SWU_StateWindowColumnColorType.Shipment_SRQ_flag_color:
                            DelayColorsUsed = true;
                            break;
                        case SWU_StateWindowColumnColorType.Ongoing_SRQ:
                            QuerySetDataUsed = true;
                            break;
                        case SWU_StateWindowColumnColorType.Shipment_PIK_DI_scan_color:
                        case SWU_StateWindowColumnColorType.Handling_unit_row_found_or_not:
                            ScanDataUsed = true;
                            break;
                        case SWU_StateWindowColumnColorType.Shipment_PIK_DI_package_color:
                            PackageDataUsed = true;
                            break;
                    }

                    // This switch runs regardless of the color switch, so one column can set flags
                    // in both; for example a Status column with a scan color type sets both
                    // ScanDataUsed and MinutesUntilStatusUsed.
                    switch ((SWC_StateWindowColumn)c.SWC_Id)
                    {
                        case SWC_StateWindowColumn.Status:
                        case SWC_StateWindowColumn.Status_Bild_text:
                        case SWC_StateWindowColumn.Minutes_until_status:
                            MinutesUntilStatusUsed = true;
                            break;
                        case SWC_StateWindowColumn.Container_SidoNr:
                            ContainerSummaryUsed = true;
                            break;
                        case SWC_StateWindowColumn.Price_summary:
                        case SWC_StateWindowColumn.Pricelist_summary:
                            PriceItemsSummaryUsed = true;
                            break;
                        case SWC_StateWindowColumn.Delivery_option_summary:
                            DeliveryOptionsSummaryUsed = true;
                            break;
                        // The customer columns set the same DelayColorsUsed flag as the delay
                        // color types rather than a flag of their own.
                        case SWC_StateWindowColumn.DI_customer_number:
                        case SWC_StateWindowColumn.DI_customer:
                        case SWC_StateWindowColumn.DI_customer_number_and_name:
                        case SWC_StateWindowColumn.DI_customer_address_or_customer_number_and_name:
                            DelayColorsUsed = true;
                            break;

                        case SWC_StateWindowColumn.DI_package_handling_number_1:
                        case SWC_StateWindowColumn.DI_package_handling_number_2:
                        case SWC_StateWindowColumn.DI_handling_number_source:
                        case SWC_StateWindowColumn.DI_handling_number_source_alternative:
                        case SWC_StateWindowColumn.PID_number_extra_dimension1_and_handling_unit:
                        case SWC_StateWindowColumn.DI_scan_information:
                            ScanDataUsed = true;
                            break;

                        case SWC_StateWindowColumn.PID_number_and_details:
                        case SWC_StateWindowColumn.PIK_package_date_and_time_or_serial:
                        case SWC_StateWindowColumn.PIK_warehouse_section:
                        case SWC_StateWindowColumn.PIK_warehouse_section_and_floor:
                        case SWC_StateWindowColumn.DI_package_weight_item_count:
                        case SWC_StateWindowColumn.DI_package_weight_extra_dimension1:
                        case SWC_StateWindowColumn.DI_package_weight_extra_dimension2:
                        case SWC_StateWindowColumn.PID_number_extra_dimension1_and_weight:
                            PackageDataUsed = true;
                            break;

                        // The last found handling number columns need both package and scan data,
                        // so both flags are set.
                        case SWC_StateWindowColumn.PIK_last_found_handling_number_row1:
                        case SWC_StateWindowColumn.PIK_last_found_handling_number_row2:
                            PackageDataUsed = true;
                            ScanDataUsed = true;
                            break;
                    }
                }
            }
        }

        // Update data needed in member triggers

        foreach (DeliveryViewModel deliveryViewModel in _deliveries.ItemsClone)
        {
            // Runs only after every column in every pane has been checked, so each delivery
            // recalculates against the final flag values.
            deliveryViewModel.UpdateData();
        }
    }


    /// <summary>
    /// Timing is split into three stages, each labelled and passed to AddDataLoadInformation with
    /// its start tick: shipment windows with summaries, resource lists with the column data flags,
    /// and the maps.
    /// </summary>
    protected void LoadStateWindowSetting(StateWindowSettings swg)
    {
        // Environment.TickCount is in milliseconds; t is taken again before each later stage so
        // every label gets its own start value.
        int t = Environment.TickCount;

        // Stored before the panes and resources are built from the same setting.
        _dispatchSetting = swg;

        // Add status destination rows for quick access
        _statusDestinationRows.Clear();
        foreach (StateWindowUserDriverRow sddr in swg.StateWindowUserDriverRows)
        {
            // Rows with status id 0 are skipped. The key pairs office id and status id and is
            // written through the indexer, so a later row with the same office and status replaces
            // the value of an earlier one.
            if (sddr.SDD_STS_Id != 0)
                _statusDestinationRows[new(sddr.OFF_Id, sddr.SDD_STS_Id)] = sddr.SDD_Row;
        }

        //Update settings
        MultiSearch = swg.SWG_MultiSearch;
        ShowOnlyActiveResources = swg.SWG_ShowOnlyActiveResources;
        ResortShipmentsInRealTime = swg.SWG_ResortShipmentsInRealTime;
        FilterShipmentsInRealTime = swg.SWG_FilterShipmentsInRealTime;
        ShowColumnFilter = swg.SWG_ShowColumnFilter;
        ChangedShipmentsBold = swg.SWG_ChangedShipmentsBold;
        LoadFreightBillNumberInAutoSearch = swg.SWG_LoadFreightBillNumberInAutoSearch;
        DisableRightClickApproval = swg.SWG_DisableRightClickApproval;

        //Create new shipment windows with new columns. 
        LoadPanes(swg);
        // Summaries are updated right after the new panes exist and are timed as part of the
        // shipment window stage.
        UpdateSummaries();
        AddDataLoadInformation("Created shipment windows", t);


        t = Environment.TickCount;
        //Create new resource windows with new columns
        AddOfficesToResources(swg);
        // Runs after AddOfficesToResources and LoadPanes; it reads the column lists from swg
        // directly and ends by updating every delivery in _deliveries.
        DetermineColumnDataUsed(swg);
        AddDataLoadInformation("Created resource lists", t);

        t = Environment.TickCount;
        // Map
        MapViewModel?.Initialize();

        // Either map view model may be null; then its initialization is skipped, but the map stage
        // is still timed and logged.
        OverviewMapViewModel?.Initialize();
        AddDataLoadInformation("Loaded map data", t);
    }

    /// <summary>
    /// Gets the master resources.
    /// </summary>
    /// <value>
    /// The resources shown in the secondary Window in DispacthView, e.g. Vehiles and Employess
    /// </value>
    public object MasterResources
    {
        // Returns the vehicle view when the current office's master resource type is Vehicle and
        // the employee view for any other type.
        get
        {
            object response;

            if (_cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
            {
                response = Vehicles;
            }
            else
            {
                response = Employees;
            }

            // Both view types are read through dynamic, so Count and GetItemAt are bound at run
            // time. While firstLoad is set and no master resource is chosen, the first item is
            // selected; with an empty list firstLoad stays true and the next read tries again. If
            // that item's OFF_Id differs from OFF_Id_MasterResource, the MasterResource setter
            // discards both lists and raises MasterResources, while this call still returns the
            // view it already holds.
            if (firstLoad && MasterResource == null && (int)((dynamic)response).Count > 0)
            {
                MasterResource = (ICacheItemInterface)((dynamic)response).GetItemAt(0);
                //Hack to redraw transportationPlan window when it's openened
                firstLoad = false;
            }

            return response;
        }
    }

    /// <summary>
    /// Gets the offices.
    /// </summary>
    /// <value>
    /// The offices.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Cyritia.Main.Common.CacheItems.Implementation.ListCollectionViewEx<Office> Offices
    {
        get
        {
            if (_offices == null)
            {
                // Built once, for the logged-in office OFF_Id and with the Offices refresh data
                // type, then filled with LoggedInOffice items. Unlike vehicles and employees, it
                // is not reset when OFF_Id_MasterResource changes.
                _offices = _implementationFilteredListFactory.Create<Office>(OFF_Id, RefreshDataMessage.DataTypes.Offices);
                _cache.Offices.LoadSelectableItems(OFF_Id, SelectableItem.Types.LoggedInOffice, _offices);
            }
            return _offices.View;
        }
    }

    /// <summary>
    /// Gets the vehicles.
    /// </summary>
    /// <value>
    /// The vehicles.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public ListCollectionViewEx<Vehicle> Vehicles
    {
        get
        {
            if (_vehicles == null)
            {
                // Loaded for OFF_Id_MasterResource rather than OFF_Id, with all records, and
                // sorted by VehicleSorter. OFF_Id_MasterResource's setter nulls this field, so the
                // next read rebuilds the list for the new office.
                _vehicles = _implementationV2FilteredListFactory.Create<Vehicle, Cyritia.Main.Model.Cache.Vehicle>();
                _cache.Vehicles.LoadSelectableItems(OFF_Id_MasterResource, SelectableItem.Types.AllRecords, _vehicles);
                _vehicles.View.CustomSort = new VehicleSorter();
            }
            return _vehicles.View;
        }
    }
    /// <summary>
    /// Gets the employees.
    /// </summary>
    /// <value>
    /// The employees.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public ListCollectionViewEx<Employee> Employees
    {
        get
        {
            if (_employees == null)
            {
                // Same lazy build as Vehicles, for OFF_Id_MasterResource with all records, sorted
                // by EmployeeSorter.
                _employees = _implementationV2FilteredListFactory.Create<Employee, Cyritia.Main.Model.Cache.Employee>();
                _cache.Employees.LoadSelectableItems(OFF_Id_MasterResource, SelectableItem.Types.AllRecords, _employees);
                _employees.View.CustomSort = new EmployeeSorter();
            }
            return _employees.View;
        }
    }

    public ICacheItemInterface MasterResource
    {
        get
        {
            return _masterResource;
        }
        // Null or an item with Id 0 is stored without touching OFF_Id_MasterResource. Any other
        // item first moves OFF_Id_MasterResource to the item's office, which may reset the vehicle
        // and employee lists before the MasterResource change is raised.
        set
        {
            if (_masterResource != value)
            {
                if (value != null && value.Id != 0)
                {
                    OFF_Id_MasterResource = value.OFF_Id;
                }
                _masterResource = value;
                OnPropertyChanged("MasterResource");
            }
        }
    }

    public int OFF_Id_MasterResource
    {
        get
        {
            return _OFF_Id_MasterResource;
        }
        // Assigning the current value does nothing. On a real change, ClearEvents is called on
        // each old list before the field is dropped, then change notices for Vehicles, Employees
        // and MasterResources are raised so that readers get lists rebuilt lazily for the new
        // office.
        set
        {
            if (_OFF_Id_MasterResource != value)
            {
                _OFF_Id_MasterResource = value;
                OnPropertyChanged("OFF_Id_MasterResource");
                //Reload resources
                if (_vehicles != null)
                {
                    _vehicles.ClearEvents();
                }
                _vehicles = null;
                if (_employees != null)
                {
                    _employees.ClearEvents();
                }
                _employees = null;
                OnPropertyChanged("Vehicles");
                OnPropertyChanged("Employees");
                OnPropertyChanged("MasterResources");
            }
        }
    }
    #endregion

    #region Suggestions

    /// <summary>
    /// Get a new list of suggested shipments.
    /// </summary>
    /// <param name="shipments"></param>
    /// <returns></returns>
    public List<ShipmentViewModel> UpdateSuggestedShipments(List<ShipmentViewModel> shipments)
    {
        // _suggestedShipments is cleared before the checks. With suggestions off or null input it
        // stays empty and an empty list is returned, and the suggestion fields on the shipments
        // are left as they are.
        _suggestedShipments.Clear();
        if (!_showSuggestions)
        {
            return [];
        }

        if (shipments == null)
        {
            return [];
        }

        var res = SuggestShipments(shipments);
        _suggestedShipments.AddRange(res);
        return UpdateSuggestionDataForShipments(res);
    }

    /// <summary>
    /// Get a new list of suggested shipments.
    /// </summary>
    /// <param name="resource"></param>
    /// <returns></returns>
    public List<ShipmentViewModel> UpdateSuggestedShipments(ResourceBaseViewModel resource)
    {
        // Same flow as the shipment overload, but the suggestions are computed from a resource
        // instead of a list of shipments.
        _suggestedShipments.Clear();
        if (!_showSuggestions)
        {
            return [];
        }

        if (resource == null)
        {
            return [];
        }

        List<ShipmentSuggestion> res = SuggestShipments(resource);
        _suggestedShipments.AddRange(res);
        return UpdateSuggestionDataForShipments(res);
    }

    /// <summary>
    /// Writes the suggestion state onto shipments and returns the suggested shipments in the order
    /// of res.
    /// </summary>
    private List<ShipmentViewModel> UpdateSuggestionDataForShipments(List<ShipmentSuggestion> res)
    {
        // Numbering starts at 1 and advances only when a shipment's fields are rewritten; after
        // the reset below, three suggestions for unassigned shipments named A, B and C get orders
        // 1, 2 and 3.
        int order = 1;
        var suggestedShipments = new List<ShipmentViewModel>();
        //clear suggestions from shipments no longer in the list
        foreach (var suggestedShipment in UnassignedResourceShipments)
        {
            // Every unassigned shipment goes back to the defaults of empty text, order 100, and
            // black on white; shipments already at those defaults are not written again.
            if (suggestedShipment.SuggestionText != "" || suggestedShipment.SuggestionOrder != 100)
            {
                suggestedShipment.SuggestionText = "";
                suggestedShipment.SuggestionOrder = 100;
                suggestedShipment.SuggestionBackground = Colors.White;
                suggestedShipment.SuggestionForeground = Colors.Black;
            }
        }

        //add new suggestions
        foreach (ShipmentSuggestion shipmentSuggestion in res)
        {
            // A shipment whose text and order already match keeps its colors as they are and does
            // not advance the counter.
            if (shipmentSuggestion.Shipment.SuggestionText != shipmentSuggestion.Name ||
                shipmentSuggestion.Shipment.SuggestionOrder != order)
            {
                shipmentSuggestion.Shipment.SuggestionText = shipmentSuggestion.Name;
                shipmentSuggestion.Shipment.SuggestionOrder = order++;
                shipmentSuggestion.Shipment.SuggestionBackground = shipmentSuggestion.BackColor;
                shipmentSuggestion.Shipment.SuggestionForeground = shipmentSuggestion.ForeColor;
            }
            // Each suggestion's shipment is added to the result whether or not it was rewritten.
            suggestedShipments.Add((shipmentSuggestion.Shipment));
        }

        return suggestedShipments;
    }

    public void UpdateSuggestedResource(ShipmentViewModel shi)
    {
        // Same clearing-first pattern as the shipment suggestions; the result is kept only in
        // _suggestedResources and nothing is returned.
        _suggestedResources.Clear();
        if (!_showSuggestions)
        {
            return;
        }

        if (shi == null)
        {
            return;
        }

        var res = SuggestResources(shi);
        _suggestedResources.AddRange(res);
    }

    #endregion

    #region Resource selection

    /// <summary>
    /// Converts acceptable parameters to a list, starting with the Parameter if applicable,
    /// adding all SelectedShipments if they aren't already included
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    protected List<ShipmentViewModel> GetShipmentList(object param)
    {
        // A parameter that resolves to a shipment gives a one-item list and SelectedShipments is
        // ignored. Otherwise the selected rows' shipments are collected; Contains drops a shipment
        // when several rows point to it. With neither source the list is empty.
        List<ShipmentViewModel> list = new List<ShipmentViewModel>();
        // A ShipmentRowViewModel parameter resolves to null here, so a row parameter falls back to
        // the whole selection.
        ShipmentViewModel shipment =
            GetShipmentParameterExcludingShipmentViewModel(
                param); //get one valid object if the ObjectViewModel isn't a shipment.
        if (shipment != null)
        {
            list.Add(shipment);
        }
        else if (SelectedShipments != null)
        {
            foreach (ShipmentRowViewModel shipmentRow in SelectedShipments)
            {
                if (!list.Contains(shipmentRow.Shipment))
                {
                    list.Add(shipmentRow.Shipment);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Resturns a ShipmentViewModel if valid so that it's easier to extract data constistently.
    /// </summary>
    /// <param name="parameter">Can be SipmentRowViewModel, ShipmentSuggestion, SchipmentChangeViewModel, ConsignmentRowViewModel or ShipmentViewModel</param>
    /// <returns></returns>
    public ShipmentViewModel GetShipmentParameter(object parameter)
    {
        // Types are tested in order and any other type, null included, gives null. A shipment
        // change is looked up in Shipments by its office and shipment id, and a consignment row
        // maps to the first shipment of its delivery.
        if (parameter is ShipmentViewModel shipmentParam)
        {
            return shipmentParam;
        }
        else if (parameter is ShipmentRowViewModel shipmentRow)
        {
            return shipmentRow.Shipment;
        }
        else if (parameter is ShipmentSuggestion suggestion)
        {
            return suggestion.Shipment;
        }
        else if (parameter is ShipmentChangeViewModel shiChange)
        {
            return Shipments[shiChange.OFF_Id, shiChange.SCA_SHI_Id];
        }
        else if (parameter is ConsignmentRowViewModel consignment)
        {
            return consignment.Delivery.FirstShipment;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Returns a DeliveryViewModel if valid so that it's easier to extract data constistently.
    /// </summary>
    /// <param name="parameter">Can be DeliveryViewModel, of ConsignmentData </param>
    /// <returns></returns>
    public static DeliveryViewModel GetDeliveryParameter(object parameter)
    {
        // Static, since it needs no instance data; any type other than DeliveryViewModel or
        // ConsignmentData, null included, gives null.
        if (parameter is DeliveryViewModel dlvParam)
        {
            return dlvParam;
        }
        else if (parameter is ConsignmentData consignment)
        {
            return consignment.Delivery;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Returns a ShipmentViewModel if valid so that it's easier to extract data constistently.
    /// </summary>
    /// <param name="parameter">Can be ShipmentSuggestion, SchipmentChangeViewModel, ConsignmentRowViewModel or ShipmentViewModel</param>
    /// <returns></returns>
    public ShipmentViewModel GetShipmentParameterExcludingShipmentViewModel(object parameter)
    {
        // Same mapping as GetShipmentParameter except that there is no ShipmentRowViewModel case,
        // so a row gives null; that is what makes GetShipmentList use the selection for rows.
        if (parameter is ShipmentViewModel shipmentParam)
        {
            return shipmentParam;
        }
        else if (parameter is ShipmentSuggestion suggestion)
        {
            return suggestion.Shipment;
        }
        else if (parameter is ShipmentChangeViewModel schaParam)
        {
            return Shipments[schaParam.OFF_Id, schaParam.SCA_SHI_Id];
        }
        else if (parameter is ConsignmentRowViewModel consignment)
        {
            return consignment.Delivery.FirstShipment;
        }
        else
        {
            return null;
        }
    }
    #endregion

    #region Name context

    /// <summary>
    /// Each ExtraDimension property reads the name from the cached current office on every get; no
    /// value is kept in the view model.
    /// </summary>
    public string ExtraDimension1 => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension1Name;

    /// <summary>
    /// returns the office name for extra dimension, the name that people are accustomed to, usefull in column names
    /// </summary>
    public string ExtraDimension2 => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension2Name;

    public string ExtraDimension3 => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension3Name;

    public string ExtraDimension4 => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension4Name;

    public string ExtraDimension5 => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension5Name;

    #endregion

    #region Free text messages

    /// <summary>
    /// Gets the free text messages.
    /// </summary>
    /// <value>
    /// The free text messages.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public ListCollectionViewSafe<FreeTextMessageViewModel> FreeTextMessages
    {
        // Built once over _freeTextMessagesData.Items, with FilterChanged and SortingChanged
        // registered as live filtering and live sorting properties, FilterFreeTextMessages as the
        // filter, and newest FTM_Created first.
        get
        {
            if (_freeTextMessages == null)
            {
                _freeTextMessages = _listCollectionViewSafeFactory.Create(_freeTextMessagesData.Items);
                _freeTextMessages.IsLiveFiltering = true;
                _freeTextMessages.LiveFilteringProperties.Add("FilterChanged", false);
                _freeTextMessages.Filter = FilterFreeTextMessages;
                _freeTextMessages.IsLiveSorting = true;
                _freeTextMessages.LiveSortingProperties.Add("SortingChanged", false);
                _freeTextMessages.SortDescriptions.Add(new SortDescription("FTM_Created", ListSortDirection.Descending));
            }

            return _freeTextMessages;
        }
    }

    /// <summary>
    /// Gets the free text messages history.
    /// </summary>
    /// <value>
    /// The free text messages history.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public ListCollectionViewSafe<FreeTextMessageViewModel> FreeTextMessagesHistory
    {
        get
        {
            if (_freeTextMessagesHistory == null)
            {
                // Uses the same filter and descending FTM_Created sort as FreeTextMessages, but is
                // not switched to live filtering or live sorting.
                _freeTextMessagesHistory = _listCollectionViewSafeFactory.Create(_freeTextMessagesHistoryData.Items);
                _freeTextMessagesHistory.Filter = FilterFreeTextMessages;
                _freeTextMessagesHistory.SortDescriptions.Add(new SortDescription("FTM_Created", ListSortDirection.Descending));
            }
            return _freeTextMessagesHistory;
        }
    }


    private bool FilterFreeTextMessages(object item)
    {
        // A null _filter accepts every item; when a filter is set, items that are not
        // FreeTextMessageViewModel are rejected.
        if (_filter == null) return true;
        return item is FreeTextMessageViewModel ftmItem && _filter.MatchesFilter(ftmItem);
    }
    #endregion

    #region Shipment changes

    private List<int> ShipmentChangeOffices
    {
        get
        {
            // Office ids for the Changes part of the dispatch setting, computed on first read and
            // kept until ClearData sets the field back to null.
            _shipmentChangeOffice ??= GetOffices(DispatchSetting, SOP_StateWindowOfficeSelectionPart.Changes);

            return _shipmentChangeOffice;
        }
    }

    /// <summary>
    /// Gets the shipment changes.
    /// </summary>
    /// <value>
    /// The shipment changes.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public ListCollectionViewSafe<ShipmentChangeViewModel> ShipmentChanges
    {
        get
        {
            if (_shipmentChanges == null)
            {
                // Built once over _shipmentChangesData.Items with live filtering and
                // FilterShipmentChanges as the filter; no sort description is added.
                _shipmentChanges = _listCollectionViewSafeFactory.Create(_shipmentChangesData.Items);
                _shipmentChanges.IsLiveFiltering = true;
                _shipmentChanges.LiveFilteringProperties.Add("FilterChanged", false);
                _shipmentChanges.Filter = FilterShipmentChanges;
                _shipmentChanges.IsLiveSorting = true;
                _shipmentChanges.LiveFilteringProperties.Add("SortingChanged", false);
            }
            return _shipmentChanges;
        }
    }

    /// <summary>
    /// Rejects, in order, changes from offices outside ShipmentChangeOffices, changes with a
    /// nonzero SCA_PIT_Id or SCA_PAT_Id that the user may not see, and handled changes; the rest
    /// pass unless a set filter fails to match. For example, an unhandled change in a listed office
    /// with both ids 0 and no filter is shown.
    /// </summary>
    private bool FilterShipmentChanges(object item)
    {
        var sca = item as ShipmentChangeViewModel;

        if (!ShipmentChangeOffices.Contains(sca.OFF_Id))
        {
            return false;
        }

        if ((sca.SCA_PIT_Id != 0) || (sca.SCA_PAT_Id != 0))
        {
            // Access levels are compared with <, so only ReadWrite or a higher level lets such
            // changes through, checked per office of the change.
            if (_cache.AccessRights.GetAccess(sca.OFF_Id, AOB_AccessObject.State_Window_View_Pirate_changes) < ACL_AccessLevel.ReadWrite)
            {
                return false;
            }
        }

        if (sca.SCA_Handled)
        {
            return false;
        }

        if (_filter != null)
            return _filter.MatchesFilter(sca); //A shipment change is considered filtered since it is removed when handled

        return true;
    }

    /// <summary>
    /// Stub called when the a shipment passed as parameter, shown in the UI
    /// </summary>
    /// <param name="shipment"></param>
    public virtual void OpenOrderWindow(ShipmentViewModel shipment)
    {
        //implemented in WpfDispatch
    }
    #endregion
    #region Disposing
    /// <summary>
    /// Disposes the view model.
    /// </summary>
    public void Dispose()
    {
        // _disposeStarted is set first, then verification, the background worker, subscriptions
        // and incoming message handling are stopped before ClearData empties the collections. The
        // map's user office settings are set while the data is still loaded.
        _disposeStarted = true;
        StopVerifyData();
        _backgroundTaskWorker.Stop();
        Unsubscribe();
        StopIncomingMessageHandler();

        MapViewModel?.SetUserOfficeSettings();

        ClearData();
        ClearEvents();
    }

    /// <summary>
    /// Each view model gets Clear() before its collection is emptied. Customers, deliveries and
    /// shipments are read through ItemsClone, while free text messages and shipment changes are
    /// read through Items. Resetting _shipmentChangeOffice makes ShipmentChangeOffices recompute on
    /// its next read; the office, vehicle and employee views are not touched here.
    /// </summary>
    private void ClearData()
    {
        foreach (var ftmVM in _freeTextMessagesData.Items)
        {
            ftmVM.Clear();
        }

        _freeTextMessagesData.Clear();

        foreach (var ftmVM in _freeTextMessagesHistoryData.Items)
        {
            ftmVM.Clear();
        }

        _freeTextMessagesHistoryData.Clear();

        foreach (var cVM in _customers.ItemsClone)
        {
            cVM.Clear();
        }

        _customers.Clear();

        foreach (var dVM in _deliveries.ItemsClone)
        {
            dVM.Clear();
        }

        _deliveries.Clear();

        foreach (var sVM in _shipments.ItemsClone)
        {
            sVM.Clear();
        }

        _shipments.Clear();

        foreach (var scaVM in _shipmentChangesData.Items)
        {
            scaVM.Clear();
        }

        _shipmentChangesData.Clear();
        _shipmentChangeOffice = null;
        _workingSessions.Clear();
        _vehiclePositionLogs.Clear();
        _employeePositionLogs.Clear();
    }
    #endregion
}
