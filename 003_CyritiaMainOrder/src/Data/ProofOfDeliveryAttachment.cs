using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.Signature;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using System.Data;
using Tables = Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Represents a proof of delivery attachment
/// </summary>
[ClassAccess(Tables.AOB_AccessObject.Order)]
public class ProofOfDeliveryAttachment : OrderDataItem<Cyritia.Main.Model.Order.ProofOfDeliveryAttachment>, IComparable
{
    /// <summary>
    /// Attachment factory
    /// </summary>
    protected readonly IAttachmentFactory _dataAttachmentFactory;

    /// <summary>
    /// Data source for OrderData
    /// </summary>
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    /// <summary>
    /// Gets or sets Delivery object
    /// </summary>
    public Delivery? Delivery
    {
        // Parent can hold other types; when it is not a Delivery this returns null instead of
        // throwing.
        get => Parent as Delivery;
        set => Parent = value;
    }

    /// <summary>
    /// Gets the ProofOfDelivery
    /// </summary>
    public POD? ProofOfDelivery => Delivery?.PODs[this.OFF_Id, this.PDA_POD_Id];

    /// <summary>
    /// Cached on first read, so later changes to PDA_DEA_Id or to the delivery's attachment list
    /// are not picked up until the field is set again.
    /// </summary>
    private Attachment? _attachment;

    /// <summary>
    /// Gets or sets Attachment
    /// </summary>
    public Attachment? Attachment
    {
        get
        {
            if (_attachment == null)
            {
                // The attachment is taken from the parent delivery when it is already held there,
                // which avoids a database load.
                if (this.Delivery?.Attachments[this.OFF_Id, this.PDA_DEA_Id] is not null)
                {
                    _attachment = this.Delivery.Attachments[this.OFF_Id, this.PDA_DEA_Id]!;
                }
                else
                {
                    // With no delivery, or no matching attachment in it, a parentless attachment
                    // is created and loaded directly by office and attachment id.
                    _attachment = _dataAttachmentFactory.Create((Delivery?)null, null);
                    _attachment.Load(this.OFF_Id, this.PDA_DEA_Id);
                }
            }
            return _attachment;
        }
        set
        {
            _attachment = value;
        }
    }

    /// <summary>
    /// Gets attachment as SignatureData
    /// </summary>
    public SignatureData Thumbnail => new()
    {
        SignatureType = SignatureType.Image,
        AttachmentData = this.Attachment?.AttachmentData,
        AttachmentFileName = this.Attachment?.FSF_OriginalFileName
    };

    /// <summary>
    /// Gets or sets id of item
    /// </summary>
    public override int XXX_Id { get => this.PDA_Id; set => this.PDA_Id = value; }

    /// <summary>
    /// Gets or sets OFF_Id
    /// </summary>
    public override int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                // Every id setter marks the item changed only when the value really differs, so
                // assigning the same value never triggers a save.
                DataChanged = true;
                OnPropertyChanged(nameof(OFF_Id));
            }
        }
    }

    /// <summary>
    /// Gets or sets PDA_Id
    /// </summary>
    public int PDA_Id
    {
        get => _model.PDA_Id;
        set
        {
            if (_model.PDA_Id != value)
            {
                _model.PDA_Id = value;
                DataChanged = true;
                OnPropertyChanged(nameof(PDA_Id));
            }
        }
    }

    /// <summary>
    /// Gets or sets PDA_POD_Id
    /// </summary>
    public int PDA_POD_Id
    {
        get => _model.PDA_POD_Id;
        set
        {
            if (_model.PDA_POD_Id != value)
            {
                _model.PDA_POD_Id = value;
                DataChanged = true;
                OnPropertyChanged(nameof(PDA_POD_Id));
            }
        }
    }

    /// <summary>
    /// Gets or sets PDA_DEA_Id
    /// </summary>
    public int PDA_DEA_Id
    {
        get => _model.PDA_DEA_Id;
        set
        {
            if (_model.PDA_DEA_Id != value)
            {
                _model.PDA_DEA_Id = value;
                DataChanged = true;
                OnPropertyChanged(nameof(PDA_DEA_Id));
            }
        }
    }

    /// <summary>
    /// Initialize a new instance of ProofOfDeliveryAttachment
    /// </summary>
    /// <param name="dataAttachmentFactory">Reference to attachment factory</param>
    /// <param name="orderDataStructureDataSource">Reference to order data source</param>
    /// <param name="cyritiaLogger">Logger</param>
    public ProofOfDeliveryAttachment(IAttachmentFactory dataAttachmentFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger) : base(cyritiaLogger, null)
    {
        _dataAttachmentFactory = dataAttachmentFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        // This constructor always throws; it exists only so the type satisfies a generic
        // constraint. Use the constructor that takes a parent.
        throw new Exception("Do not use, only to allow generic");
    }

    /// <summary>
    /// Initialize a new instance of ProofOfDeliveryAttachment
    /// </summary>
    /// <param name="dataAttachmentFactory">Reference to attachment factory</param>
    /// <param name="orderDataStructureDataSource">Reference to order data source</param>
    /// <param name="cyritiaLogger">Logger</param>
    /// <param name="parent">Parent of attachment</param>
    /// <param name="model">ProofOfDeliveryAttachment model used to create instance</param>
    public ProofOfDeliveryAttachment(IAttachmentFactory dataAttachmentFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, Delivery parent, Cyritia.Main.Model.Order.ProofOfDeliveryAttachment? model = null) : base(cyritiaLogger, parent)
    {
        _dataAttachmentFactory = dataAttachmentFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        // A fresh model is set first so the property getters never read a null model when no model
        // is passed in.
        _model = new Cyritia.Main.Model.Order.ProofOfDeliveryAttachment();
        if (model is not null)
        {
            Load(model);
        }
    }

    /// <summary>
    /// Load model
    /// </summary>
    /// <param name="model">model to use</param>
    internal override void Load(Cyritia.Main.Model.Order.ProofOfDeliveryAttachment model)
    {
        _model = model;
        // Records the id as it was when loaded, so the item can tell a stored row from a new one.
        this.XXX_Id_Database = this.XXX_Id;
    }

    /// <summary>
    /// Save ProofOfDeliveryAttachment
    /// </summary>
    /// <returns>true if save was successful</returns>
    public bool Save()
    {
        try
        {
            // Only ErrorSavingException is caught and logged; any other exception passes through
            // to the caller.
            this.SaveToDB();
            return true;
        }
        catch (ErrorSavingException e)
        {
            _cyritiaLogger.LogError(e, "");
        }
        return false;
    }

    /// <summary>
    /// Save to DB an attachment
    /// </summary>
    /// <exception cref="ErrorSavingException"></exception>
    [MethodAccess(Tables.ACL_AccessLevel.Save)]
    internal void SaveToDB()
    {
        DataSet resultSet = _orderDataStructureDataSource.SaveProofOfDeliveryAttachment(this.OFF_Id, this.PDA_Id, this.PDA_POD_Id, this.PDA_DEA_Id);
        if (!Util.DataSetEmpty(resultSet))
        {
            DataRow row = resultSet.Tables[0].Rows[0];
            // The database may return a different office id and a new PDA_Id for an insert, so
            // both are written back to the item.
            this.OFF_Id = Convert.ToInt32(row["OFF_Id"]);
            this.PDA_Id = Convert.ToInt32(row["PDA_Id"]);
            // A returned row with PDA_Id 0 means the save was rejected even though rows came back.
            if (this.PDA_Id == 0)
            {
                throw new ErrorSavingException(false, "SaveProofOfDeliveryAttachment");
            }
        }
        else
        {
            throw new ErrorSavingException(true, "SaveProofOfDeliveryAttachment");
        }
    }

    /// <summary>
    /// Delete an attachment
    /// </summary>
    /// <exception cref="ErrorSavingException"></exception>
    [MethodAccess(Tables.ACL_AccessLevel.Delete)]
    public void DeleteFromDB()
    {
        // An item that has never been saved (either id is 0) has no row, so deleting it does
        // nothing and does not throw.
        if (this.OFF_Id != 0 && this.PDA_Id != 0)
        {
            if (!_orderDataStructureDataSource.DeleteProofOfDeliveryAttachment(this.OFF_Id, this.PDA_Id))
            {
                throw new ErrorSavingException(true, "DeleteProofOfDeliveryAttachment");
            }
        }
    }

    /// <summary>
    /// Compare to another ProofOfDeliveryAttachment
    /// </summary>
    public int CompareTo(object obj)
    {
        return 0;
    }
}
