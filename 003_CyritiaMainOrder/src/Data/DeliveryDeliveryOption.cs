/*
 * Wraps a record that links a delivery option to a delivery and tracks changes to its fields.
 * Setters write only real changes, set DataChanged and raise PropertyChanged, while the option's
 * code, name and completion flags are looked up in the cache by office and option id. Marking an
 * option completed can flip the parent delivery to ready for invoicing. Copy builds a new record
 * through the factory, and CheckChanges turns the model's recorded changes into a SyncChanges
 * result.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using DeliveryOption = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption;

namespace Cyritia.Main.Order.Data;

[ClassAccess(AOB_AccessObject.Delivery)]
public class DeliveryDeliveryOption: OrderDataItem<Model.Order.DeliveryDeliveryOption>
{
	/// <summary>
	/// Every derived lookup below goes to this cache on each read; none of the results are stored.
	/// </summary>
	protected readonly Common.ICache _cache;
    protected readonly IDeliveryDeliveryOptionFactory _deliveryDeliveryOptionFactory;

    public override int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                DataChanged = true;
                OnPropertyChanged("OFF_Id");
            }
        }
    }
	public int DDO_Id
	{
		get { return _model.DDO_Id; }
		set
		{
			if (_model.DDO_Id != value)
			{
				_model.DDO_Id = value;
				DataChanged = true;
				OnPropertyChanged("DDO_Id");
			}
		}
	}

	public int DDO_DDO_Id_Combination
    {
        get => _model.DDO_DDO_Id_Combination;
        set
        {
            if (_model.DDO_DDO_Id_Combination != value)
            {
                _model.DDO_DDO_Id_Combination = value;
                DataChanged = true;
                OnPropertyChanged("DDO_DDO_Id_Combination");
            }
        }
    }

    public int DDO_DEL_Id
    {
        get { return _model.DDO_DEL_Id; }
        set
        {
            if (_model.DDO_DEL_Id != value)
            {
                _model.DDO_DEL_Id = value;
                DataChanged = true;
                OnPropertyChanged("DDO_DEL_Id");
            }
        }
    }
	public int DDO_DEO_Id
	{
		get { return _model.DDO_DEO_Id; }
		set
		{
			if (_model.DDO_DEO_Id != value)
			{
				_model.DDO_DEO_Id = value;
				DataChanged = true;
				OnPropertyChanged("DDO_DEO_Id");
				// DEO_Name and DeliveryOptionType are computed from the option id, so their
				// notifications are raised along with it.
				OnPropertyChanged("DEO_Name");
                OnPropertyChanged("DeliveryOptionType");
			}
		}
	}

    public bool DDO_Completed
    {
        get { return _model.DDO_Completed; }
        set
        {
            if (_model.DDO_Completed != value)
            {
                _model.DDO_Completed = value;
                DataChanged = true;
                OnPropertyChanged("DDO_Completed");

                //Mark as ReadyForInvoicing
                if (value && this.DEO_ExpectsCompletion && this.DEO_SetReadyForInvoicingOnCompletion
					&& Delivery != null && !Delivery.DEL_ReadyForInvoicing)
                {
                    // Happens only on a change to true when the option both expects completion and
                    // is set to mark ready on completion, and the parent delivery is not yet
                    // ready. Setting the flag back to false never clears the delivery's flag.
                    Delivery.DEL_ReadyForInvoicing = true;
                }
            }
        }
    }

    public DateTime? DDO_CompletedDate
    {
        get => _model.DDO_CompletedDate;
        set
        {
            if (_model.DDO_CompletedDate != value)
            {
                _model.DDO_CompletedDate = value;
                OnPropertyChanged("DDO_CompletedDate");
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Both values are keyed by the current OFF_Id and DDO_DEO_Id, so they follow any change to
    /// either.
    /// </summary>
    public string DEO_Code => _cache.DeliveryOptions.GetCode(OFF_Id, DDO_DEO_Id);
    public string DEO_Name => _cache.DeliveryOptions.GetName(OFF_Id, DDO_DEO_Id);
    
    public bool DEO_ExpectsCompletion
    {
        get
        {
            // An option id of 0 answers false without touching the cache.
            if (DDO_DEO_Id == 0)
                return false;

            return _cache.DeliveryOptions.GetSingle(this.OFF_Id, DDO_DEO_Id, true).DEO_ExpectsCompletion;
        }
    }

    public bool DEO_SetReadyForInvoicingOnCompletion
    {
        get
        {
            if (DDO_DEO_Id == 0)
                return false;

            return _cache.DeliveryOptions.GetSingle(this.OFF_Id, DDO_DEO_Id, true).DEO_SetReadyForInvoicingOnCompletion;
        }
    }

    public override int XXX_Id
	{
		get { return DDO_Id; }
		set { DDO_Id = value; }
	}

	/// <summary>
	/// Returns null when the parent is not a Delivery, which the completion check above tests for.
	/// </summary>
	public Delivery Delivery { get { return Parent as Delivery; } set { this.Parent = value; } }

	public Common.CacheItems.SelectableItems.Office Office
	{
		get
		{
			return this._cache.Offices.GetSingle(this.OFF_Id);
		}
	}

    public DeliveryOption DeliveryOptionType
    {
        get
        {
            // Unlike the two flag properties, this lookup runs even when DDO_DEO_Id is 0.
            return _cache.DeliveryOptions.GetSingle(OFF_Id, DDO_DEO_Id, true);
        }
    }

    #region Constructor and Load
    public DeliveryDeliveryOption(ICyritiaLogger cyritiaLogger, IDeliveryDeliveryOptionFactory deliveryDeliveryOptionFactory, Common.ICache cache) : base(cyritiaLogger, null)
	{
        _deliveryDeliveryOptionFactory = deliveryDeliveryOptionFactory;
		_cache = cache;
        // The fields are assigned before the throw, but the object never reaches a caller, so the
        // factory's parameterless Create always throws.
        throw new Exception("Do not use, only to allow generic");
    }

    public DeliveryDeliveryOption(ICyritiaLogger cyritiaLogger, IDeliveryDeliveryOptionFactory deliveryDeliveryOptionFactory, Common.ICache cache, Delivery parent, Model.Order.DeliveryDeliveryOption? model = null) : base(cyritiaLogger, parent)
	{
        _deliveryDeliveryOptionFactory = deliveryDeliveryOptionFactory;
        _cache = cache;
        if (model != null)
            Load(model);
	}

    internal override void Load(Model.Order.DeliveryDeliveryOption model)
    {
        _model = model;
        // Records the key as loaded in XXX_Id_Database after swapping in the model.
        XXX_Id_Database = XXX_Id;
    }

    #endregion
    public DeliveryDeliveryOption Copy(Delivery target, CopyMode mode)
	{
        var newDeliveryDeliveryOption = _deliveryDeliveryOptionFactory.Create(target, null);
        Copy(this, newDeliveryDeliveryOption, mode);
		return newDeliveryDeliveryOption;
	}

	public static void Copy(DeliveryDeliveryOption x, DeliveryDeliveryOption y, CopyMode mode)
	{
		// NoActions is held true for all the assignments and reset to false at the end.
		y.NoActions = true;

		// Both branches reset the same three ids to 0, so in either mode the copy carries no key,
		// combination or delivery id of its own.
		if (mode == CopyMode.New)
		{
			y.DDO_Id = 0;
			y.DDO_DDO_Id_Combination = 0;
			y.DDO_DEL_Id = 0;
		}
		else
		{
			y.DDO_Id = 0; //always new
			y.DDO_DDO_Id_Combination = 0;
			y.DDO_DEL_Id = 0;
		}

		y.OFF_Id = x.OFF_Id;
		y.DDO_DEO_Id = x.DDO_DEO_Id;
		// Copied after DDO_DEO_Id so the setter's completion check sees the copied option; with y
		// parented to the target, copying a completed option can set the target delivery's
		// DEL_ReadyForInvoicing. DDO_CompletedDate is not copied.
		y.DDO_Completed = x.DDO_Completed;

		y.NoActions = false;
	}

    internal SyncChanges CheckChanges()
    {
        // Starts from a fresh SyncChanges, and only a change to DDO_DEO_Id sets ExtraGoodsData;
        // other changed properties, or no changes at all, leave it at its defaults.
        SyncChanges sc = new SyncChanges();
        var changes = this._model.GetChanges<Model.Order.DeliveryDeliveryOption>();

        foreach (var change in changes)
        {
			string propertyName = change.Name;
            switch (propertyName)
            {
                case nameof(DDO_DEO_Id):
					sc.ExtraGoodsData = true;
					break;
			}
        }

		return sc;
    }
}
