using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Represents a selectable order consolidation type.
    /// </summary>
    public class OrderConsolidationType : CacheItem<Cyritia.Main.Model.Cache.OrderConsolidationType>
    {
        /// <summary>
        /// Gets or sets the unique identifier for the order consolidation type.
        /// </summary>
        public Int32 OCT_Id
        {
            get { return Id; }
            private set
            {
                // The change check keeps a reload with identical data from raising
                // PropertyChanged, so bound views refresh only for values that actually differ.
                if (Id != value)
                {
                    Id = value;
                    // The event carries this wrapper's name rather than the base Id name, so
                    // bindings must target OCT_Id to be told of changes.
                    OnPropertyChanged(nameof(OCT_Id));
                }
            }
        }

        /// <summary>
        /// Gets the identifier of the distribution list.
        /// </summary>
        public Int32 OCT_DIS_Id
        {
            get { return _model.OCT_DIS_Id; }
            private set
            {
                // The value lives on the wrapped model, not in a field of this class, so the
                // getter always reflects whatever _model holds.
                if (_model.OCT_DIS_Id != value)
                {
                    _model.OCT_DIS_Id = value;
                    OnPropertyChanged(nameof(OCT_DIS_Id));
                }
            }
        }

        /// <summary>
        /// Identifier of the distribution list for sub-orders.
        /// </summary>
        public Int32 OCT_DIS_Id_SubOrders
        {
            get { return _model.OCT_DIS_Id_SubOrders; }
            private set
            {
                if (_model.OCT_DIS_Id_SubOrders != value)
                {
                    _model.OCT_DIS_Id_SubOrders = value;
                    OnPropertyChanged(nameof(OCT_DIS_Id_SubOrders));
                }
            }
        }

        /// <summary>
        /// Identifier of the recipient search behavior.
        /// </summary>
        public Int32 OCT_RCS_Id
        {
            get { return _model.OCT_RCS_Id; }
            private set
            {
                if (_model.OCT_RCS_Id != value)
                {
                    _model.OCT_RCS_Id = value;
                    OnPropertyChanged(nameof(OCT_RCS_Id));
                }
            }
        }

        /// <summary>
        /// Identifier of the pricing category for the FreightBill field.
        /// </summary>
        public Int32 OCT_PCA_Id_FreightBill
        {
            get { return _model.OCT_PCA_Id_FreightBill; }
            private set
            {
                if (_model.OCT_PCA_Id_FreightBill != value)
                {
                    _model.OCT_PCA_Id_FreightBill = value;
                    OnPropertyChanged(nameof(OCT_PCA_Id_FreightBill));
                }
            }
        }

        /// <summary>
        /// Delivery time (in minutes) after which parent orders are automatically consolidated.
        /// </summary>
        public Int32? OCT_AutoConsolidateLogDeliveryTimeMinutes
        {
            // Null means no minutes value is set; the lifted comparison treats null to null as
            // unchanged and null to a number as a change.
            get { return _model.OCT_AutoConsolidateLogDeliveryTimeMinutes; }
            private set
            {
                // With nullable values, an update from null to 30 or from 30 to null raises the
                // event, while null to null does not.
                if (_model.OCT_AutoConsolidateLogDeliveryTimeMinutes != value)
                {
                    _model.OCT_AutoConsolidateLogDeliveryTimeMinutes = value;
                    OnPropertyChanged(nameof(OCT_AutoConsolidateLogDeliveryTimeMinutes));
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the order consolidation type.
        /// </summary>
        public String OCT_Name
        {
            // Reads the shared base Name, so OCT_Name and any base-level use of Name always return
            // the same text.
            get { return Name; }
            private set
            {
                // String inequality compares content, so assigning a new but equal string raises
                // no event.
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(OCT_Name));
                }
            }
        }

        /// <summary>
        /// Gets or sets the combination order freight bill ID for this consolidation type.
        /// </summary>
        public String OCT_CombinationOrderFreightBill
        {
            get { return _model.OCT_CombinationOrderFreightBill; }
            private set
            {
                // A null freight bill value and a non-null value count as different here, so
                // clearing the value notifies the view.
                if (_model.OCT_CombinationOrderFreightBill != value)
                {
                    _model.OCT_CombinationOrderFreightBill = value;
                    OnPropertyChanged(nameof(OCT_CombinationOrderFreightBill));
                }
            }
        }

        /// <summary>
        /// POD name to ignore in consolidation logic.
        /// </summary>
        public String OCT_PODNameToIgnore
        {
            get { return _model.OCT_PODNameToIgnore; }
            private set
            {
                if (_model.OCT_PODNameToIgnore != value)
                {
                    _model.OCT_PODNameToIgnore = value;
                    OnPropertyChanged(nameof(OCT_PODNameToIgnore));
                }
            }
        }

        /// <summary>
        /// Manual price override for sub-orders.
        /// </summary>
        public Decimal? OCT_ManualPriceSubOrders
        {
            get { return _model.OCT_ManualPriceSubOrders; }
            private set
            {
                // The comparison on Decimal? is by numeric value, so 5.0 and 5.00 count as equal
                // and raise no event.
                if (_model.OCT_ManualPriceSubOrders != value)
                {
                    _model.OCT_ManualPriceSubOrders = value;
                    OnPropertyChanged(nameof(OCT_ManualPriceSubOrders));
                }
            }
        }

        /// <summary>
        /// Manual shipment price override for sub-orders.
        /// </summary>
        public Decimal? OCT_ManualShipmentPriceSubOrders
        {
            get { return _model.OCT_ManualShipmentPriceSubOrders; }
            private set
            {
                if (_model.OCT_ManualShipmentPriceSubOrders != value)
                {
                    _model.OCT_ManualShipmentPriceSubOrders = value;
                    OnPropertyChanged(nameof(OCT_ManualShipmentPriceSubOrders));
                }
            }
        }

        /// <summary>
        /// Indicates whether the main order is not to be invoiced.
        /// </summary>
        public Boolean OCT_NotToBeInvoicedMainOrder
        {
            get { return _model.OCT_NotToBeInvoicedMainOrder; }
            private set
            {
                if (_model.OCT_NotToBeInvoicedMainOrder != value)
                {
                    _model.OCT_NotToBeInvoicedMainOrder = value;
                    OnPropertyChanged(nameof(OCT_NotToBeInvoicedMainOrder));
                }
            }
        }

        /// <summary>
        /// Indicates whether the main order is not to be credited.
        /// </summary>
        public Boolean OCT_NotToBeCreditedMainOrder
        {
            get { return _model.OCT_NotToBeCreditedMainOrder; }
            private set
            {
                if (_model.OCT_NotToBeCreditedMainOrder != value)
                {
                    _model.OCT_NotToBeCreditedMainOrder = value;
                    OnPropertyChanged(nameof(OCT_NotToBeCreditedMainOrder));
                }
            }
        }

        /// <summary>
        /// Indicates whether sub-orders are not to be invoiced.
        /// </summary>
        public Boolean OCT_NotToBeInvoicedSubOrders
        {
            get { return _model.OCT_NotToBeInvoicedSubOrders; }
            private set
            {
                if (_model.OCT_NotToBeInvoicedSubOrders != value)
                {
                    _model.OCT_NotToBeInvoicedSubOrders = value;
                    OnPropertyChanged(nameof(OCT_NotToBeInvoicedSubOrders));
                }
            }
        }

        /// <summary>
        /// Indicates whether sub-orders are not to be credited.
        /// </summary>
        public Boolean OCT_NotToBeCreditedSubOrders
        {
            get { return _model.OCT_NotToBeCreditedSubOrders; }
            private set
            {
                if (_model.OCT_NotToBeCreditedSubOrders != value)
                {
                    _model.OCT_NotToBeCreditedSubOrders = value;
                    OnPropertyChanged(nameof(OCT_NotToBeCreditedSubOrders));
                }
            }
        }

        /// <summary>
        /// Indicates whether sub-orders are trashed.
        /// </summary>
        public Boolean OCT_TrashSubOrders
        {
            get { return _model.OCT_TrashSubOrders; }
            private set
            {
                if (_model.OCT_TrashSubOrders != value)
                {
                    _model.OCT_TrashSubOrders = value;
                    OnPropertyChanged(nameof(OCT_TrashSubOrders));
                }
            }
        }

        /// <summary>
        /// Indicates whether dimensions are summarized in consolidation.
        /// </summary>
        public Boolean OCT_SummarizeDimensions
        {
            get { return _model.OCT_SummarizeDimensions; }
            private set
            {
                if (_model.OCT_SummarizeDimensions != value)
                {
                    _model.OCT_SummarizeDimensions = value;
                    OnPropertyChanged(nameof(OCT_SummarizeDimensions));
                }
            }
        }

        /// <summary>
        /// Indicates whether packages should be copied in consolidation.
        /// </summary>
        public Boolean OCT_CopyPackages
        {
            get { return _model.OCT_CopyPackages; }
            private set
            {
                if (_model.OCT_CopyPackages != value)
                {
                    _model.OCT_CopyPackages = value;
                    OnPropertyChanged(nameof(OCT_CopyPackages));
                }
            }
        }

        /// <summary>
        /// Indicates whether PODs should be copied in consolidation.
        /// </summary>
        public Boolean OCT_CopyPods
        {
            get { return _model.OCT_CopyPods; }
            private set
            {
                if (_model.OCT_CopyPods != value)
                {
                    _model.OCT_CopyPods = value;
                    OnPropertyChanged(nameof(OCT_CopyPods));
                }
            }
        }

        /// <summary>
        /// Indicates whether additional services should be copied in consolidation.
        /// </summary>
        public Boolean OCT_CopyAddServices
        {
            get { return _model.OCT_CopyAddServices; }
            private set
            {
                if (_model.OCT_CopyAddServices != value)
                {
                    _model.OCT_CopyAddServices = value;
                    OnPropertyChanged(nameof(OCT_CopyAddServices));
                }
            }
        }

        /// <summary>
        /// Indicates whether options should be copied in consolidation.
        /// </summary>
        public Boolean OCT_CopyOptions
        {
            get { return _model.OCT_CopyOptions; }
            private set
            {
                if (_model.OCT_CopyOptions != value)
                {
                    _model.OCT_CopyOptions = value;
                    OnPropertyChanged(nameof(OCT_CopyOptions));
                }
            }
        }

        /// <summary>
        /// Indicates whether price items should be copied in consolidation.
        /// </summary>
        public Boolean OCT_CopyPriceItems
        {
            get { return _model.OCT_CopyPriceItems; }
            private set
            {
                if (_model.OCT_CopyPriceItems != value)
                {
                    _model.OCT_CopyPriceItems = value;
                    OnPropertyChanged(nameof(OCT_CopyPriceItems));
                }
            }
        }

        /// <summary>
        /// Indicates whether notifications should be copied in consolidation.
        /// </summary>
        public Boolean OCT_CopyNotifications
        {
            get { return _model.OCT_CopyNotifications; }
            private set
            {
                if (_model.OCT_CopyNotifications != value)
                {
                    _model.OCT_CopyNotifications = value;
                    OnPropertyChanged(nameof(OCT_CopyNotifications));
                }
            }
        }

        /// <summary>
        /// Indicates whether freight bill numbers should be copied in consolidation.
        /// </summary>
        public Boolean OCT_CopyFreightBillNumber
        {
            get { return _model.OCT_CopyFreightBillNumber; }
            private set
            {
                if (_model.OCT_CopyFreightBillNumber != value)
                {
                    _model.OCT_CopyFreightBillNumber = value;
                    OnPropertyChanged(nameof(OCT_CopyFreightBillNumber));
                }
            }
        }

        /// <summary>
        /// Indicates whether products should be copied in consolidation.
        /// </summary>
        public Boolean OCT_CopyProducts
        {
            get { return _model.OCT_CopyProducts; }
            private set
            {
                if (_model.OCT_CopyProducts != value)
                {
                    _model.OCT_CopyProducts = value;
                    OnPropertyChanged(nameof(OCT_CopyProducts));
                }
            }
        }

        /// <summary>
        /// Indicates whether the main order can be created.
        /// </summary>
        public Boolean OCT_AllowCreateMainOrder
        {
            get { return _model.OCT_AllowCreateMainOrder; }
            private set
            {
                if (_model.OCT_AllowCreateMainOrder != value)
                {
                    _model.OCT_AllowCreateMainOrder = value;
                    OnPropertyChanged(nameof(OCT_AllowCreateMainOrder));
                }
            }
        }

        /// <summary>
        /// Indicates whether the order is valid.
        /// </summary>
        public Boolean? OCT_ValidOrder
        {
            // Nullable flag with three states: true, false and unset. Moving between any two of
            // them raises the event.
            get { return _model.OCT_ValidOrder; }
            private set
            {
                if (_model.OCT_ValidOrder != value)
                {
                    _model.OCT_ValidOrder = value;
                    OnPropertyChanged(nameof(OCT_ValidOrder));
                }
            }
        }

        /// <summary>
        /// Indicates whether the sub-orders are valid.
        /// </summary>
        public Boolean? OCT_ValidOrderSubOrders
        {
            get { return _model.OCT_ValidOrderSubOrders; }
            private set
            {
                if (_model.OCT_ValidOrderSubOrders != value)
                {
                    _model.OCT_ValidOrderSubOrders = value;
                    OnPropertyChanged(nameof(OCT_ValidOrderSubOrders));
                }
            }
        }

        /// <summary>
        /// Indicates whether the main order is ready for invoicing.
        /// </summary>
        public Boolean? OCT_ReadyForInvoicingMainOrder
        {
            get { return _model.OCT_ReadyForInvoicingMainOrder; }
            private set
            {
                if (_model.OCT_ReadyForInvoicingMainOrder != value)
                {
                    _model.OCT_ReadyForInvoicingMainOrder = value;
                    OnPropertyChanged(nameof(OCT_ReadyForInvoicingMainOrder));
                }
            }
        }

        /// <summary>
        /// Indicates whether sub-orders are ready for invoicing.
        /// </summary>
        public Boolean? OCT_ReadyForInvoicingSubOrders
        {
            get { return _model.OCT_ReadyForInvoicingSubOrders; }
            private set
            {
                if (_model.OCT_ReadyForInvoicingSubOrders != value)
                {
                    _model.OCT_ReadyForInvoicingSubOrders = value;
                    OnPropertyChanged(nameof(OCT_ReadyForInvoicingSubOrders));
                }
            }
        }

        /// <summary>
        /// Indicates whether the order is hidden until scanned.
        /// </summary>
        public Boolean? OCT_HideUntilScanned
        {
            get { return _model.OCT_HideUntilScanned; }
            private set
            {
                if (_model.OCT_HideUntilScanned != value)
                {
                    _model.OCT_HideUntilScanned = value;
                    OnPropertyChanged(nameof(OCT_HideUntilScanned));
                }
            }
        }

        /// <summary>
        /// Indicates whether notifications should not be created for the main order.
        /// </summary>
        public Boolean OCT_DoNotCreateNotificationsMainOrder
        {
            get { return _model.OCT_DoNotCreateNotificationsMainOrder; }
            private set
            {
                if (_model.OCT_DoNotCreateNotificationsMainOrder != value)
                {
                    _model.OCT_DoNotCreateNotificationsMainOrder = value;
                    OnPropertyChanged(nameof(OCT_DoNotCreateNotificationsMainOrder));
                }
            }
        }

        /// <summary>
        /// Indicates whether order numbers should be copied to package IDs.
        /// </summary>
        public Boolean OCT_CopyOrdernumberToPackageId
        {
            get { return _model.OCT_CopyOrdernumberToPackageId; }
            private set
            {
                if (_model.OCT_CopyOrdernumberToPackageId != value)
                {
                    _model.OCT_CopyOrdernumberToPackageId = value;
                    OnPropertyChanged(nameof(OCT_CopyOrdernumberToPackageId));
                }
            }
        }

        /// <summary>
        /// Indicates whether automatic auto-dispatch is disabled.
        /// </summary>
        public Boolean OCT_NoAutomaticAutoDispatch
        {
            get { return _model.OCT_NoAutomaticAutoDispatch; }
            private set
            {
                if (_model.OCT_NoAutomaticAutoDispatch != value)
                {
                    _model.OCT_NoAutomaticAutoDispatch = value;
                    OnPropertyChanged(nameof(OCT_NoAutomaticAutoDispatch));
                }
            }
        }

        /// <summary>
        /// Gets or sets the sorting order of the order consolidation type.
        /// </summary>
        public Int32 OCT_Order
        {
            // Backed by the base Order, which serves as the sorting position shared with other
            // selectable items.
            get { return Order; }
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged(nameof(OCT_Order));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the order consolidation type is the system default.
        /// </summary>
        public Boolean OCT_Default
        {
            // Backed by the base Default, filled from the model's IsDefault during Load.
            get { return Default; }
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(OCT_Default));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the order consolidation type is currently active.
        /// </summary>
        public Boolean OCT_Active
        {
            // Backed by the base Active, filled from the model's IsActive during Load.
            get { return Active; }
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(OCT_Active));
                }
            }
        }

        /// <summary>
        /// Retrieves order consolidation type data for the given OFF_Id.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, Int32 OFF_Id, List<Int32> parentIds, List<Int32> ids)
        {
            // Only OFF_Id and ids are passed on, so parentIds has no effect on which consolidation
            // types come back.
            return cacheDataSource.GetOrderCombinationTypes(
                OFF_Id,
                ids
            );
        }

        /// <summary>
        /// Loads data from the provided model.
        /// </summary>
        /// <param name="model">Model</param>
        public override void Load(Cyritia.Main.Model.Cache.OrderConsolidationType model)
        {
            // OFF_Id is set first, so it already holds the new value when any PropertyChanged
            // handler runs for the properties below.
            OFF_Id = model.OFF_Id;

            // Each assignment goes through its private setter, so a reload raises one event per
            // property whose value changed and none for unchanged ones.
            OCT_Id = model.Id;

            OCT_DIS_Id = model.OCT_DIS_Id;

            OCT_DIS_Id_SubOrders = model.OCT_DIS_Id_SubOrders;

            OCT_RCS_Id = model.OCT_RCS_Id;

            OCT_PCA_Id_FreightBill = model.OCT_PCA_Id_FreightBill;

            OCT_AutoConsolidateLogDeliveryTimeMinutes = model.OCT_AutoConsolidateLogDeliveryTimeMinutes;

            // The model's Name feeds OCT_Name, which writes the base Name rather than a field on
            // _model.
            OCT_Name = model.Name;

            // The assignments below write into _model field by field, so the wrapped model ends up
            // holding the loaded values whether or not an event fires.
            OCT_CombinationOrderFreightBill = model.OCT_CombinationOrderFreightBill;

            OCT_PODNameToIgnore = model.OCT_PODNameToIgnore;

            OCT_ManualPriceSubOrders = model.OCT_ManualPriceSubOrders;

            OCT_ManualShipmentPriceSubOrders = model.OCT_ManualShipmentPriceSubOrders;

            // Invoice and credit flags are kept separately for the main order and for sub-orders,
            // and each is copied on its own.
            OCT_NotToBeInvoicedMainOrder = model.OCT_NotToBeInvoicedMainOrder;

            OCT_NotToBeCreditedMainOrder = model.OCT_NotToBeCreditedMainOrder;

            OCT_NotToBeInvoicedSubOrders = model.OCT_NotToBeInvoicedSubOrders;

            OCT_NotToBeCreditedSubOrders = model.OCT_NotToBeCreditedSubOrders;

            OCT_TrashSubOrders = model.OCT_TrashSubOrders;

            OCT_SummarizeDimensions = model.OCT_SummarizeDimensions;

            OCT_CopyPackages = model.OCT_CopyPackages;

            OCT_CopyPods = model.OCT_CopyPods;

            OCT_CopyAddServices = model.OCT_CopyAddServices;

            OCT_CopyOptions = model.OCT_CopyOptions;

            OCT_CopyPriceItems = model.OCT_CopyPriceItems;

            OCT_CopyNotifications = model.OCT_CopyNotifications;

            OCT_CopyFreightBillNumber = model.OCT_CopyFreightBillNumber;

            OCT_CopyProducts = model.OCT_CopyProducts;

            OCT_AllowCreateMainOrder = model.OCT_AllowCreateMainOrder;

            // Nullable flags are copied as they are, so an unset value in the model stays unset
            // here instead of becoming false.
            OCT_ValidOrder = model.OCT_ValidOrder;

            OCT_ValidOrderSubOrders = model.OCT_ValidOrderSubOrders;

            OCT_ReadyForInvoicingMainOrder = model.OCT_ReadyForInvoicingMainOrder;

            OCT_ReadyForInvoicingSubOrders = model.OCT_ReadyForInvoicingSubOrders;

            OCT_HideUntilScanned = model.OCT_HideUntilScanned;

            OCT_DoNotCreateNotificationsMainOrder = model.OCT_DoNotCreateNotificationsMainOrder;

            OCT_CopyOrdernumberToPackageId = model.OCT_CopyOrdernumberToPackageId;

            OCT_NoAutomaticAutoDispatch = model.OCT_NoAutomaticAutoDispatch;

            // The base members Order, Default and Active are filled from the model's Order,
            // IsDefault and IsActive, whose names differ from the OCT_ wrappers.
            OCT_Order = model.Order;

            OCT_Default = model.IsDefault;

            OCT_Active = model.IsActive;
        }
    }
}
