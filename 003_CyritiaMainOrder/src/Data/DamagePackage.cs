/*
 * Wraps a stored damage-package record, a link between a damage and a package of the same order,
 * under a parent Delivery. Unlike the attachment link, the Damage and Package it points to are
 * held as references that are set once. They are either looked up from the parent's collections by
 * the model's ids, passed in, or assigned through SetDamage and SetPackage. Id setters write into
 * _model and set DataChanged only when the value really changes, while Load swaps in a whole model
 * without raising anything. SaveToDB sends the ids to the data source and writes back the returned
 * ids, and Save turns save errors into false.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Order)]
    public class DamagePackage : OrderDataItem<Model.Order.DamagePackage>, IComparable
    {
        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        /// <summary>
        /// Held references, not lookups, so they do not follow later changes to DAP_DAM_Id or
        /// DAP_PAC_Id.
        /// </summary>
        private Damage _damage;
        private Package _package;

        public Delivery Delivery
        {
            get { return Parent as Delivery; }
            set { Parent = value; }
        }

        /// <summary>
        ///     Do not use, only to allow generic
        /// </summary>
        public DamagePackage(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger) : base(cyritiaLogger,
            null)
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            throw new Exception("Do not use, only to allow generic");
        }

        public DamagePackage(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, Delivery parent, Model.Order.DamagePackage model) : base(cyritiaLogger, parent)
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            // Finds the damage and the package by the model's order id plus its damage or package
            // id, and with no parent both stay null.
            _damage = parent?.Damages[model.OFF_Id, model.DAP_DAM_Id];
            _package = parent?.Packages[model.OFF_Id, model.DAP_PAC_Id];
            if (model != null)
                Load(model);
        }

        public DamagePackage(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, Delivery parent, Damage damage = null, Package package = null)
            : base(cyritiaLogger,
                parent)
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            // Fresh model with default ids, and the given damage and package are only held here,
            // so their ids are not copied into the model.
            _model = new Model.Order.DamagePackage();
            _damage = damage;
            _package = package;
        }

        public void SetDamage(Damage damage)
        {
            _damage = damage;
            // Also links the damage's model into this record's model, but raises no DataChanged
            // flag or PropertyChanged event here, and a null damage throws NullReferenceException.
            Model.Damage = damage.Model;
        }

        public void SetPackage(Package package)
        {
            _package = package;
            // Same as SetDamage, for the package side.
            Model.Package = package.Model;
        }

        public Damage Damage
        {
            get { return _damage; }
        }

        public Package Package
        {
            get { return _package; }
        }

        public override int OFF_Id
        {
            get { return _model.OFF_Id; }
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

        public int DAP_Id
        {
            get { return _model.DAP_Id; }
            set
            {
                if (_model.DAP_Id != value)
                {
                    _model.DAP_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAP_Id");
                }
            }
        }

        public int DAP_DAM_Id
        {
            get { return _model.DAP_DAM_Id; }
            set
            {
                if (_model.DAP_DAM_Id != value)
                {
                    _model.DAP_DAM_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAP_DAM_Id");
                }
            }
        }

        public int DAP_PAC_Id
        {
            get { return _model.DAP_PAC_Id; }
            set
            {
                if (_model.DAP_PAC_Id != value)
                {
                    _model.DAP_PAC_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("DAP_PAC_Id");
                }
            }
        }

        public override int XXX_Id
        {
            get { return DAP_Id; }
            set { DAP_Id = value; }
        }

        internal override void Load(Model.Order.DamagePackage model)
        {
            _model = model;
            // Records the loaded id, and later writes to DAP_Id leave XXX_Id_Database as it was.
            XXX_Id_Database = XXX_Id;
        }

        public bool Save()
        {
            // Only ErrorSavingException is logged and turned into false, and other exceptions pass
            // up to the caller.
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
            var dataSet = _orderDataStructureDataSource.SaveDamagePackage(OFF_Id, DAP_Id, DAP_DAM_Id, DAP_PAC_Id);
            if (!Util.DataSetEmpty(dataSet))
            {
                var row = dataSet.Tables[0].Rows[0];
                // Returned ids go through the setters, so a newly assigned id sets DataChanged.
                // For example, DAP_Id 0 saved and returned as 12 becomes 12, while a returned 0
                // throws.
                OFF_Id = Convert.ToInt32(row["OFF_Id"]);
                DAP_Id = Convert.ToInt32(row["DAP_Id"]);
                if (DAP_Id == 0)
                {
                    throw new ErrorSavingException(false, "SaveDamagePackage");
                }
            }
            else
            {
                throw new ErrorSavingException(true, "SaveDamagePackage");
            }
        }

        [MethodAccess(ACL_AccessLevel.Delete)]
        public void DeleteFromDB()
        {
            // A record with either id still 0 has nothing stored, so the call does nothing.
            if (OFF_Id != 0 && DAP_Id != 0)
                if (!_orderDataStructureDataSource.DeleteDamagePackage(OFF_Id, DAP_Id))
                {
                    throw new ErrorSavingException(true, "DeleteDamagePackage");
                }
        }

        public int CompareTo(object obj)
        {
            return 0;
        }
    }
}
