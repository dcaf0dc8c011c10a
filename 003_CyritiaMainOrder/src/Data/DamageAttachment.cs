/*
 * Wraps a stored damage-attachment record, a link between a damage and an attachment of the same
 * order, so it can be edited and saved under a parent Delivery. Property setters write into the
 * shared _model and set DataChanged only when the value really changes, while Load swaps in a
 * whole model without raising anything. Damage and Attachment are found through the parent
 * Delivery's collections using the stored ids. Attachment falls back to loading itself through the
 * attachment factory when the parent has no match. SaveToDB sends the ids to the data source and
 * writes back the ids it returns, and Save turns save errors into false.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Linq;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Order)]
    public class DamageAttachment:OrderDataItem<Model.Order.DamageAttachment>, IComparable
    {
        protected readonly IAttachmentFactory _dataAttachmentFactory;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        /// <summary>
        /// Cached after the first Attachment read, so later changes to DAA_DEA_Id do not reset it.
        /// </summary>
        private Attachment _attachment;

        public Delivery Delivery
        {
            get { return Parent as Delivery; }
            set { Parent = value; }
        }

        /// <summary>
        /// Looked up on each read by order id and damage id, and null when there is no parent
        /// Delivery.
        /// </summary>
        public Damage Damage
        {
            get { return Delivery?.Damages[OFF_Id, DAA_DAM_Id]; }
        }

        public Attachment Attachment
        {
            get
            {
                if (_attachment == null)
                {
                    // With no parent Delivery the null-conditional gives null, so control falls
                    // through to loading the attachment on its own.
                    if (Delivery?.Attachments[OFF_Id, DAA_DEA_Id] != null)
                        _attachment = Delivery.Attachments[OFF_Id, DAA_DEA_Id];
                    else
                    {
                        // Builds a standalone attachment with no parent and loads it by order id
                        // and attachment id.
                        _attachment = _dataAttachmentFactory.Create(null, null);
                        _attachment.Load(OFF_Id, DAA_DEA_Id);
                    }
                }
                return _attachment;
            }
        }

        /// <summary>
        /// Generic id used by the base class, and reads and writes go through DAA_Id, so the same
        /// change tracking applies.
        /// </summary>
        public override int XXX_Id
        {
            get { return DAA_Id; }
            set { DAA_Id = value; }
        }

        public override int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                // Only a different value sets DataChanged and raises PropertyChanged, so assigning
                // the same id again leaves both untouched.
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("OFF_Id");
                }
            }
        }

        public int DAA_Id
        {
            get { return _model.DAA_Id; }
            set
            {
                if (_model.DAA_Id != value)
                {
                    _model.DAA_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAA_Id");
                }
            }
        }

        public int DAA_DAM_Id
        {
            get { return _model.DAA_DAM_Id; }
            set
            {
                if (_model.DAA_DAM_Id != value)
                {
                    _model.DAA_DAM_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAA_DAM_Id");
                }
            }
        }

        public int DAA_DEA_Id
        {
            get { return _model.DAA_DEA_Id; }
            set
            {
                if (_model.DAA_DEA_Id != value)
                {
                    _model.DAA_DEA_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAA_DEA_Id");
                }
            }
        }
        
        /// <summary>
        /// Do not use, only to allow generic
        /// </summary>
        /// <exception cref="Exception">Throws exception</exception>
        public DamageAttachment(IAttachmentFactory dataAttachmentFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger) : base(cyritiaLogger, null)
        {
            _dataAttachmentFactory = dataAttachmentFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            throw new Exception("Do not use, only to allow generic");
        }

        public DamageAttachment(IAttachmentFactory dataAttachmentFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, Delivery parent, Model.Order.DamageAttachment model = null) : base(cyritiaLogger, parent)
        {
            _dataAttachmentFactory = dataAttachmentFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            // Starts with an empty model so the id properties can be read even when no model is
            // passed, and Load replaces it otherwise.
            _model = new Model.Order.DamageAttachment();
            if (model != null)
                Load(model);
        }

        internal override void Load(Model.Order.DamageAttachment model)
        {
            // Keeps the given model object itself instead of going through the setters, so
            // DataChanged is not set and no PropertyChanged fires.
            _model = model;
            // Records the id as loaded, and later writes to DAA_Id do not update XXX_Id_Database.
            XXX_Id_Database = XXX_Id;
        }

        public bool Save()
        {
            // Only ErrorSavingException is logged and turned into false, so any other exception
            // from SaveToDB reaches the caller.
            try
            {
                SaveToDB();
                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        [MethodAccess(ACL_AccessLevel.Write)]
        internal void SaveToDB()
        {
            var dataSet = _orderDataStructureDataSource.SaveDamageAttachment(OFF_Id, DAA_Id, DAA_DAM_Id, DAA_DEA_Id);
            if (!Util.DataSetEmpty(dataSet))
            {
                var row = dataSet.Tables[0].Rows[0];
                // Written through the setters, so a new id sets DataChanged and raises
                // PropertyChanged, and OFF_Id is already updated before the DAA_Id check below can
                // throw.
                OFF_Id = Convert.ToInt32(row["OFF_Id"]);
                DAA_Id = Convert.ToInt32(row["DAA_Id"]);
                // Example: a new record saved with DAA_Id 0 comes back with 57 and keeps it, but
                // if the row still holds 0 the save counts as failed.
                if (DAA_Id == 0)
                {
                    throw new ErrorSavingException(false, "SaveDamageAttachment");
                }
            }
            else
            {
                throw new ErrorSavingException(true, "SaveDamageAttachment");
            }
        }

        [MethodAccess(ACL_AccessLevel.Delete)]
        public void DeleteFromDB()
        {
            // A record whose order id or own id is still 0 was never saved, so deleting it quietly
            // does nothing.
            if (OFF_Id != 0 && DAA_Id != 0)
                if (!_orderDataStructureDataSource.DeleteDamageAttachment(OFF_Id, DAA_Id))
                {
                    throw new ErrorSavingException(true, "DeleteDamageAttachment");
                }
        }

        public int CompareTo(object obj)
        {
            return 0;
        }
    }
}
