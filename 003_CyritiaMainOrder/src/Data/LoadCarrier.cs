using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Wraps a load carrier that belongs to a delivery; its packages are found through the
    /// delivery, not stored here.
    /// </summary>
    [ClassAccess(AOB_AccessObject.Order)]
    public class LoadCarrier : OrderDataItem<Model.Order.LoadCarrier>
    {
        /// <summary>
        /// Delivery the load carrier belongs
        /// </summary>
        public Delivery Delivery
        {
            // Returns null when the parent is not a Delivery.
            get => Parent as Delivery;
            set => Parent = value;
        }

        /// <summary>
        /// Packages assigned to the load carrier
        /// </summary>
        public List<Package> Packages 
        {
            // Built fresh on each read by filtering the delivery's packages on LCA_Id. Changing
            // LCA_Id changes which packages match, and adding to the returned list does not assign
            // a package. This throws if there is no parent delivery.
            get => Delivery.Packages.Where(p => p.PAC_LCA_Id == LCA_Id).ToList();
        }


        /// <summary>
        /// Id of entity in database
        /// </summary>
        public override int XXX_Id
        {
            get => LCA_Id;
            set => LCA_Id = value;
        }

        /// <summary>
        /// Id of corresponding office
        /// </summary>
        public override int OFF_Id
        {
            get => _model.OFF_Id;
            set 
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    // Only OFF_Id sets DataChanged here; changes to the id, creation time and
                    // reference id only raise notifications.
                    DataChanged = true;
                    OnPropertyChanged(nameof(OFF_Id));
                }
            }
        }


        /// <summary>
        /// Id of the load carrier
        /// </summary>
        public int LCA_Id
        {
            get => _model.LCA_Id;
            set 
            {
                if (_model.LCA_Id != value)
                {
                    _model.LCA_Id = value;
                    OnPropertyChanged(nameof(LCA_Id));
                }
            }
        }

        /// <summary>
        /// Creation time
        /// </summary>
        public DateTime LCA_DateCreated
        {
            get => _model.LCA_DateCreated;
            set 
            {
                if (_model.LCA_DateCreated != value)
                {
                    _model.LCA_DateCreated = value;
                    OnPropertyChanged(nameof(LCA_DateCreated));
                }
            }
        }

        /// <summary>
        /// Reference id
        /// </summary>
        public string LCA_ReferenceId
        {
            get => _model.LCA_ReferenceId;
            set 
            {
                if (_model.LCA_ReferenceId != value)
                {
                    _model.LCA_ReferenceId = value;
                    OnPropertyChanged(nameof(LCA_ReferenceId));
                }
            }
        }

        /// <summary>
        /// State of load
        /// </summary>
        public override bool IsActive => Model.LCA_Active;


        /// <summary>
        /// Constructor
        /// Do not use, only to allow generic
        /// </summary>
        /// <param name="cyritiaLogger"></param>
        public LoadCarrier(ICyritiaLogger cyritiaLogger) : this(cyritiaLogger, null, null)
        {
            // The chained constructor runs first, then this always throws; it exists only to allow
            // generic use.
            throw new Exception("Do not use, only to allow generic");
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cyritiaLogger"></param>
        /// <param name="parent">Parent</param>
        /// <param name="model">Model</param>
        public LoadCarrier(ICyritiaLogger cyritiaLogger, Delivery parent, Model.Order.LoadCarrier model = null) : base(cyritiaLogger, parent)
        {
            // Resets the original-value snapshot on the default model before any load, so a new
            // carrier starts with no recorded originals.
            _model.SetOriginalValues<Model.Order.LoadCarrier>(null);

            if (model != null)
            {
                // A loaded model replaces the default one; the snapshot taken above does not carry
                // over.
                Load(model);
            }
        }


        /// <summary>
        /// Load from a model
        /// </summary>
        /// <param name="model">Model</param>
        internal override void Load(Model.Order.LoadCarrier model)
        {
            _model = model;
            // Records the id as the database id, so the loaded entity counts as already stored.
            XXX_Id_Database = XXX_Id;
        }
    }
}
