using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// ConsignmentAddress - This class is created when a consignment is created based on the selections made on a bundle shipment
/// </summary>
[ClassAccess(Main.Model.Tables.AOB_AccessObject.Order_Shipment)]
public class ConsignmentAddress : OrderDataItem<Model.Order.ConsignmentAddress>
{
    /// <summary>
    /// Parameterless constructor that exists only to satisfy generic constraints. It always throws,
    /// so creating an item this way fails at run time.
    /// </summary>
    public ConsignmentAddress(ICyritiaLogger cyritiaLogger) : base(cyritiaLogger, null)
    {
        throw new Exception("Do not use, only to allow generic");
    }

    /// <summary>
    /// Represents an address association for a delivery consignment, linking consignment information to delivery and address
    /// entities.
    /// </summary>
    /// <param name="cyritiaLogger">The logger interface used for diagnostic and error reporting.</param>
    /// <param name="parent">The parent delivery associated with this consignment address.</param>
    /// <param name="childAddress">The address associated with this consignment. If null, a default address is used.</param>
    /// <param name="model">An optional consignment address model to initialize the instance. If null, a new model is created.</param>
    public ConsignmentAddress(ICyritiaLogger cyritiaLogger, Delivery parent, Address childAddress = null, Model.Order.ConsignmentAddress model = null) : base(cyritiaLogger, parent)
    {
        ChildAddress = childAddress;
        if (model != null)
        {
            Load(model);
        }
    }

    /// <summary>
    /// Stores the model and records the current id as the database id, so later changes to CAR_Id
    /// can be compared against the loaded value.
    /// </summary>
    internal override void Load(Model.Order.ConsignmentAddress model)
    {
        _model = model;
        XXX_Id_Database = XXX_Id;
    }

    /// <summary>
    /// Typed view of Parent. It returns null when the parent is not a Delivery, and setting it
    /// replaces Parent directly.
    /// </summary>
    public Delivery Delivery
    {
        get => Parent as Delivery;
        set => Parent = value;
    }

    private Address _childAddress;
    public Address ChildAddress
    {
        get => _childAddress;
        set
        {
            // Compares by reference rather than by value, so assigning an equal but distinct
            // Address instance still raises the change notification.
            if (!ReferenceEquals(_childAddress, value))
            {
                _childAddress = value;
                OnPropertyChanged(nameof(ChildAddress));
            }
        }
    }

    /// <summary>
    /// The generic id of the base class maps onto CAR_Id, so setting it also marks the data as
    /// changed.
    /// </summary>
    public override int XXX_Id { get => CAR_Id; set => CAR_Id = value; }

    bool _validOrder;

    public override int OFF_Id { get => _model.OFF_Id; set { if (this._model.OFF_Id != value) { this._model.OFF_Id = value; OnPropertyChanged(nameof(OFF_Id)); DataChanged = true; } } }
    public int CAR_Id { get => this._model.CAR_Id; set { if (this._model.CAR_Id != value) { this._model.CAR_Id = value; OnPropertyChanged(nameof(CAR_Id)); DataChanged = true; } } }
    public int CAR_ADR_Id_Child { get => this._model.CAR_ADR_Id_Child; set { if (this._model.CAR_ADR_Id_Child != value) { this._model.CAR_ADR_Id_Child = value; OnPropertyChanged(nameof(CAR_ADR_Id_Child)); DataChanged = true; } } }
    /// <summary>
    /// Unlike most setters here, this one also forces SaveAction to Update, so changing the
    /// consignment address is persisted even when no other field has changed.
    /// </summary>
    public int CAR_ADR_Id_Consignment { get => this._model.CAR_ADR_Id_Consignment; set { if (this._model.CAR_ADR_Id_Consignment != value) { this._model.CAR_ADR_Id_Consignment = value; OnPropertyChanged(nameof(CAR_ADR_Id_Consignment)); DataChanged = true; _model.SaveAction = ModelBase.SaveActions.Save; } } }
    public int CAR_SHI_Id { get => this._model.CAR_SHI_Id; set { if (this._model.CAR_SHI_Id != value) { this._model.CAR_SHI_Id = value; OnPropertyChanged(nameof(CAR_SHI_Id)); DataChanged = true; } } }
    /// <summary>
    /// A change to the manual assignment flag also forces an Update save action.
    /// </summary>
    public bool CAR_ManuallyAssigned { get => this._model.CAR_ManuallyAssigned; set { if (this._model.CAR_ManuallyAssigned != value) { this._model.CAR_ManuallyAssigned = value; OnPropertyChanged(nameof(CAR_ManuallyAssigned)); DataChanged = true; _model.SaveAction = ModelBase.SaveActions.Save; } } }
    public int DEL_Id_Child { get => _model.DEL_Id_Child; }
    public bool IsShipmentSenderAddress { get => this._model.IsShipmentSenderAddress; set { if (this._model.IsShipmentSenderAddress != value) { this._model.IsShipmentSenderAddress = value; OnPropertyChanged(nameof(IsShipmentSenderAddress)); DataChanged = true; } } }

    public Common.ImagePositions DirectionImage
    {
        // The arrow direction follows the sender flag: right for the shipment sender's address,
        // left otherwise.
        get => IsShipmentSenderAddress ? Common.ImagePositions.RoundArrowRight : Common.ImagePositions.RoundArrowLeft;
    }

    /// <summary>
    /// Display-only state. A change raises a notification but never sets DataChanged.
    /// </summary>
    public bool ValidOrder
    {
        get => _validOrder;
        set
        {
            if (_validOrder != value)
            {
                _validOrder = value;
                OnPropertyChanged(nameof(ValidOrder));
            }
        }
    }

    public static bool IsEnabled => true;
}

/// <summary>
/// ConsignmentAddressFactory - For creating and loading ConsignmentAddress objects
/// </summary>
public class ConsignmentAddressFactory : IConsignmentAddressFactory
{
    readonly ICyritiaLogger _cyritiaLogger;

    public ConsignmentAddressFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// Goes through the throwing constructor, so this overload always raises an exception.
    /// </summary>
    public ConsignmentAddress Create()
    {
        return new ConsignmentAddress(_cyritiaLogger);
    }

    public ConsignmentAddress Create(Delivery parent, Address childAddress = null, Model.Order.ConsignmentAddress model = null)
    {
        return new ConsignmentAddress(_cyritiaLogger, parent, childAddress, model);
    }
}
