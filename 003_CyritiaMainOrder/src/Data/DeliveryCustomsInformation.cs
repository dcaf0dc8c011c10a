/*
 * Wraps a delivery's customs-information model and exposes its fields as change-tracking
 * properties. Each setter writes only when the value actually differs, then sets DataChanged and
 * raises PropertyChanged under the property's name. Because DataChanged is overridden, every such
 * write also updates the model's SaveAction. Copy asks the factory for a new instance under a
 * target delivery and copies the descriptive text fields across.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class DeliveryCustomsInformation: OrderDataItem<Model.Order.DeliveryCustomsInformation>
{
    /// <summary>
    /// Kept so Copy can build the new instance through the same factory that built this one.
    /// </summary>
    private IDeliveryCustomsInformationFactory _deliveryCustomsInformationFactory;

    /// <summary>
    /// No parent and no model are supplied here, so the instance holds whatever model the base
    /// class starts with until Load is called.
    /// </summary>
    public DeliveryCustomsInformation(ICyritiaLogger cyritiaLogger, IDeliveryCustomsInformationFactory deliveryCustomsInformationFactory) :base(cyritiaLogger, null)
    {
        _deliveryCustomsInformationFactory = deliveryCustomsInformationFactory;
    }

    /// <summary>
    /// The model is loaded only when one is passed; with null the instance stays attached to its
    /// parent but unloaded.
    /// </summary>
    public DeliveryCustomsInformation(ICyritiaLogger cyritiaLogger, IDeliveryCustomsInformationFactory deliveryCustomsInformationFactory, IOrderDataItem parent, Model.Order.DeliveryCustomsInformation? model = null) : base(cyritiaLogger, parent)
    {
        _deliveryCustomsInformationFactory = deliveryCustomsInformationFactory;
        if (model != null)
            Load(model);
    }
    
    /// <summary>
    /// Setting DataChanged to true also marks the model SaveActions.Save; false resets it to None.
    /// Any field change therefore queues the record as new, not as an update.
    /// </summary>
    public override bool DataChanged
    {
        get => base.DataChanged;
        set { 
            base.DataChanged = value;
            // OFF_Id and every DCI setter route through here, so any real change moves SaveAction
            // to Save, and setting DataChanged back to false returns it to Nothing.
            this._model.SaveAction=value? Main.Model.ModelBase.SaveActions.Save:Main.Model.ModelBase.SaveActions.Nothing;
        }
    }
    public override int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            // The equality guard means assigning the current value raises no event and leaves
            // DataChanged untouched.
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                DataChanged = true;
                OnPropertyChanged("OFF_Id");
            }
        }
    }
    /// <summary>
    /// Maps the base class's generic key onto DCI_Id, so base code reading or writing XXX_Id goes
    /// through the DCI_Id setter.
    /// </summary>
    public override int XXX_Id { get => DCI_Id; set => DCI_Id = value; }
    public int DCI_Id
    {
        // Reads through the Model property, while the setter and the other getters use _model
        // directly.
        get => Model.DCI_Id;
        set
        {
            if (_model.DCI_Id != value)
            {
                _model.DCI_Id = value;
                DataChanged = true;
                OnPropertyChanged("DCI_Id");
            }
        }
    }
    public int DCI_DEL_Id
    {
        get => _model.DCI_DEL_Id;
        set
        {
            if (_model.DCI_DEL_Id != value)
            {
                _model.DCI_DEL_Id = value;
                DataChanged = true;
                OnPropertyChanged("DCI_DEL_Id");
            }
        }
    }
    public string DCI_Agent
    {
        get => _model.DCI_Agent;
        set
        {
            // String != compares by value, so a change from null to an empty string still counts
            // as a change and marks the record.
            if (_model.DCI_Agent != value)
            {
                _model.DCI_Agent = value;
                DataChanged = true;
                OnPropertyChanged("DCI_Agent");
            }
        }
    }
    public string DCI_Passage
    {
        get => _model.DCI_Passage;
        set
        {
            if (_model.DCI_Passage != value)
            {
                _model.DCI_Passage = value;
                DataChanged = true;
                OnPropertyChanged("DCI_Passage");
            }
        }
    }
    public string DCI_EORI
    {
        get => _model.DCI_EORI;
        set
        {
            if (_model.DCI_EORI != value)
            {
                _model.DCI_EORI = value;
                DataChanged = true;
                OnPropertyChanged("DCI_EORI");
            }
        }
    }
    public string DCI_Transporter
    {
        get => _model.DCI_Transporter;
        set
        {
            if (_model.DCI_Transporter != value)
            {
                _model.DCI_Transporter = value;
                DataChanged = true;
                OnPropertyChanged("DCI_Transporter");
            }
        }
    }
    public string DCI_City
    {
        get => _model.DCI_City;
        set
        {
            if (_model.DCI_City != value)
            {
                _model.DCI_City = value;
                DataChanged = true;
                OnPropertyChanged("DCI_City");
            }
        }
    }
    public string DCI_CustomsNumber
    {
        get => _model.DCI_CustomsNumber;
        set
        {
            if (_model.DCI_CustomsNumber != value)
            {
                _model.DCI_CustomsNumber = value;
                DataChanged = true;
                OnPropertyChanged("DCI_CustomsNumber");
            }
        }
    }
    public string DCI_Terms
    {
        get => _model.DCI_Terms;
        set
        {
            if (_model.DCI_Terms != value)
            {
                _model.DCI_Terms = value;
                DataChanged = true;
                OnPropertyChanged("DCI_Terms");
            }
        }
    }
    public string DCI_RegNo
    {
        get => _model.DCI_RegNo;
        set
        {
            if (_model.DCI_RegNo != value)
            {
                _model.DCI_RegNo = value;
                DataChanged = true;
                OnPropertyChanged("DCI_RegNo");
            }
        }
    }
    public string DCI_Phone
    {
        get => _model.DCI_Phone;
        set
        {
            if (_model.DCI_Phone != value)
            {
                _model.DCI_Phone = value;
                DataChanged = true;
                OnPropertyChanged("DCI_Phone");
            }
        }
    }
    public string DCI_Nationality
    {
        get => _model.DCI_Nationality;
        set
        {
            if (_model.DCI_Nationality != value)
            {
                _model.DCI_Nationality = value;
                DataChanged = true;
                OnPropertyChanged("DCI_Nationality");
            }
        }
    }

    public string DCI_DriverName
    {
        get => _model.DCI_DriverName;
        set
        {
            if (_model.DCI_DriverName != value)
            {
                _model.DCI_DriverName = value;
                DataChanged = true;
                OnPropertyChanged("DCI_DriverName");
            }
        }
    }

    internal override void Load(Model.Order.DeliveryCustomsInformation model)
    {
        _model = model;
        // Replaces the model wholesale without raising change events and records the key as loaded
        // in XXX_Id_Database.
        XXX_Id_Database = XXX_Id;
    }

    public DeliveryCustomsInformation Copy(Delivery target)
    {
        // The new instance is attached to the target delivery and starts without a model of its
        // own.
        var newDataDeliveryCustomsInformationData = _deliveryCustomsInformationFactory.Create(target, null);
        Copy(this, newDataDeliveryCustomsInformationData);
        return newDataDeliveryCustomsInformationData;
    }
    /// <summary>
    /// Copies the eleven text fields through their setters, so on y every field that differs sets
    /// DataChanged and therefore SaveAction Save. DCI_Id, DCI_DEL_Id and OFF_Id are not copied, so
    /// y keeps its own keys.
    /// </summary>
    internal void Copy(DeliveryCustomsInformation x, DeliveryCustomsInformation y)
    {
        y.DCI_Agent = x.DCI_Agent;
        y.DCI_City = x.DCI_City;
        y.DCI_CustomsNumber = x.DCI_CustomsNumber;
        y.DCI_DriverName = x.DCI_DriverName;
        y.DCI_EORI = x.DCI_EORI;
        y.DCI_Passage = x.DCI_Passage;
        y.DCI_Phone = x.DCI_Phone;
        y.DCI_RegNo = x.DCI_RegNo;
        y.DCI_Terms = x.DCI_Terms;
        y.DCI_Transporter = x.DCI_Transporter;
        y.DCI_Nationality = x.DCI_Nationality;
    }
}
