/*
 * Wraps a trashed shipment record for binding. Its ids pass straight through to the model, and a
 * change raises a notification and sets DataChanged. Its assignments are mirrored as assignment
 * view models, built at construction. Key combines the office and shipment ids.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class TrashedShipmentViewModel : SyncChangesViewModel, IKeyProvider
{
    private readonly DeliveryViewModel _parent;
    private readonly TrashedShipment _model;

    public bool ShipmentDataUpdated { get; set; }

    public DeliveryViewModel Delivery => _parent;


    /// <summary>
    /// Starts empty, so the constructor's first merge finds nothing to update and creates one view
    /// model per model assignment.
    /// </summary>
    private List<ShipmentAssignmentViewModel> _shipmentAssignments = [];

    public TrashedShipmentViewModel(DeliveryViewModel parent, TrashedShipment model)
    {
        _parent = parent;
        _model = model;

        UpdateShipmentAssignmentsViewModels();
    }

    public List<ShipmentAssignmentViewModel> ShipmentAssignments
    {
        get => _shipmentAssignments;
        set
        {
            // Only a different list instance raises the notification; edits inside the same list
            // do not.
            if (!ReferenceEquals(_shipmentAssignments, value))
            {
                _shipmentAssignments = value;
                OnPropertyChanged(nameof(ShipmentAssignments));
            }
        }
    }

    /// <summary>
    /// Merges the model's assignments into the current list by SAS_Id: a matching view model gets
    /// UpdateData, and an unknown id gets a new view model appended. If two existing entries share
    /// an SAS_Id, the later one is updated. View models whose id is absent from the model stay in
    /// the list.
    /// </summary>
    private void UpdateShipmentAssignmentsViewModels()
    {
        var shipmentAssignmentViewModels = new Dictionary<int, ShipmentAssignmentViewModel>();

        foreach (var shipmentViewModel in ShipmentAssignments)
        {
            shipmentAssignmentViewModels[shipmentViewModel.SAS_Id] = shipmentViewModel;
        }

        foreach (var shipmentAssignmentModel in _model.ShipmentAssignments)
        {
            if (shipmentAssignmentViewModels.TryGetValue(shipmentAssignmentModel.SAS_Id, out var shipmentAssignmentViewModel))
            {
                shipmentAssignmentViewModel.UpdateData(shipmentAssignmentModel);
            }
            else
            {
                var shipmentViewModel = new ShipmentAssignmentViewModel(shipmentAssignmentModel);
                // Appends to the existing list in place, so no ShipmentAssignments notification is
                // raised.
                ShipmentAssignments.Add(shipmentViewModel);
            }
        }
    }

    #region property pass to model

    public int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                // The notification also makes the base class drop pending-sync entries for this
                // property name.
                OnPropertyChanged(nameof(OFF_Id));
                DataChanged = true;
            }
        }
    }

    public int SHI_Id
    {
        get => _model.SHI_Id;
        set
        {
            if (_model.SHI_Id != value)
            {
                _model.SHI_Id = value;
                OnPropertyChanged(nameof(SHI_Id));
                DataChanged = true;
            }
        }
    }

    public int SHI_DEL_Id
    {
        get => _model.SHI_DEL_Id;
        set
        {
            if (_model.SHI_DEL_Id != value)
            {
                _model.SHI_DEL_Id = value;
                OnPropertyChanged(nameof(SHI_DEL_Id));
                DataChanged = true;
            }
        }
    }

    #endregion


    #region non-model properties

    public string Key => Util.GetKeyFromId(OFF_Id, SHI_Id);

    #endregion



    #region public methods

    /// <summary>
    /// Goes through the setters, so only ids that differ notify and set DataChanged.
    /// </summary>
    public void UpdateData(TrashedShipment model)
    {
        OFF_Id = model.OFF_Id;
        SHI_Id = model.SHI_Id;
        SHI_DEL_Id = model.SHI_DEL_Id;
    }

    #endregion
}
