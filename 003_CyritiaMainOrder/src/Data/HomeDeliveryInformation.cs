/*
 * Wraps a home delivery information model for the order data layer. Every setter writes through to
 * the wrapped model and sets DataChanged only when the new value differs. The status name is
 * looked up in the cache on each read. The usable constructor either adopts a supplied model
 * through Load or starts from a fresh one, while the constructor without a parent always throws.
 * Setters raise no property change notifications.
 */
using System;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Common;


namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Order)]
    public class HomeDeliveryInformation : OrderDataItem<Model.Order.HomeDeliveryInformation>
    {
        /// <summary>
        /// Data cache
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Id of entity in database
        /// </summary>
        public override int XXX_Id
        {
            // XXX_Id routes through HDI_Id, so writing it also sets DataChanged whenever the id
            // actually changes.
            get => HDI_Id;
            set => HDI_Id = value;
        }

        /// <summary>
        /// Id of corresponding office
        /// </summary>
        public override int OFF_Id
        {
            get => _model.OFF_Id;
            set
            {
                // Comparing first keeps DataChanged untouched when the same value is assigned
                // again. For example, setting OFF_Id to 3 when it already holds 3 leaves a clean
                // item clean.
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Id of the HDI object
        /// </summary>
        public int HDI_Id
        {
            get => _model.HDI_Id;
            set
            {
                if (_model.HDI_Id != value)
                {
                    _model.HDI_Id = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Delivery ID
        /// </summary>
        public int HDI_DEL_Id
        {
            get => _model.HDI_DEL_Id;
            set
            {
                if (_model.HDI_DEL_Id != value)
                {
                    _model.HDI_DEL_Id = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Delivery status ID
        /// </summary>
        public int HDI_HDS_Id
        {
            get => _model.HDI_HDS_Id;
            set
            {
                if (_model.HDI_HDS_Id != value)
                {
                    _model.HDI_HDS_Id = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Changing user ID
        /// </summary>
        public int HDI_USR_Id
        {
            get => _model.HDI_USR_Id;
            set
            {
                if (_model.HDI_USR_Id != value)
                {
                    _model.HDI_USR_Id = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Time of status change
        /// </summary>
        public DateTime HDI_CreateTime
        {
            get => _model.HDI_CreateTime;
            set
            {
                if (_model.HDI_CreateTime != value)
                {
                    _model.HDI_CreateTime = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Delivery Status Name
        /// </summary>
        public string HDS_Name => _cache.HomeDeliveryStatuses.GetName(OFF_Id, HDI_HDS_Id);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cyritiaLogger"></param>
        /// <param name="cache">Data Cache</param>
        public HomeDeliveryInformation(ICyritiaLogger cyritiaLogger, ICache cache) : base(cyritiaLogger, null)
        {
            _cache = cache;
            // Always throws after storing the cache, so every caller of this overload, including
            // HomeDeliveryInformationFactory.Create(), gets an exception instead of an instance.
            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cyritiaLogger"></param>
        /// <param name="cache">Data Cache</param>
        /// <param name="parent"></param>
        /// <param name="model">Model</param>
        public HomeDeliveryInformation(ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent, Model.Order.HomeDeliveryInformation model) : base(cyritiaLogger, parent)
        {
            _cache = cache;

            // With a null model, the model built by the base constructor is replaced by a new
            // empty one. Otherwise Load adopts the caller's instance, so later setter calls modify
            // that same object.
            if (model != null)
            {
                Load(model);
            }
            else
            {
                _model = new Model.Order.HomeDeliveryInformation();
            }
        }


        /// <summary>
        /// Load from a model
        /// </summary>
        /// <param name="model">Model</param>
        internal override void Load(Model.Order.HomeDeliveryInformation model)
        {
            // Stores the reference as given; DataChanged is not touched, so a freshly loaded item
            // does not report itself as changed.
            _model = model;
        }
    }
}
