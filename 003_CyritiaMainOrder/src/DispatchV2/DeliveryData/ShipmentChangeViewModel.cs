using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.DeliveryData
{
    /// <summary>
    /// A pending change reported for a shipment (a price item, added service, damage or loose item
    /// change from a driver or terminal) as the dispatch window lists it until it is handled.
    /// </summary>
    public class ShipmentChangeViewModel : ViewModelBase
    {
        protected readonly IDamageFactory _dataDamageFactory;
        protected readonly IAttachmentFactory _dataAttachmentFactory;
        protected readonly IDeliveryLooseItemBalanceFactory _deliveryLooseItemBalanceFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IDeliveryHelper _deliveryHelper;
        protected readonly ICache _cache;
        private ShipmentChange _model;

        public DispatchViewModel DispatchViewModel { get; private set; }

        public ShipmentChangeViewModel(
            IDamageFactory dataDamageFactory,
            IAttachmentFactory dataAttachmentFactory,
            IDeliveryLooseItemBalanceFactory deliveryLooseItemBalanceFactory,
            ICyritiaLogger cyritiaLogger,
            IDeliveryHelper deliveryHelper,
            ICache cache,
            ShipmentChange model,
            DispatchViewModel dispatchViewModel)
        {
            _dataDamageFactory = dataDamageFactory;
            _dataAttachmentFactory = dataAttachmentFactory;
            _deliveryLooseItemBalanceFactory = deliveryLooseItemBalanceFactory;
            _cyritiaLogger = cyritiaLogger;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
            _model = model;
            DispatchViewModel = dispatchViewModel;
        }

        /// <summary>
        /// Raised by name (OnPropertyChanged("FilterChanged") / "SortingChanged") to make the
        /// change list filter again; the values themselves mean nothing.
        /// </summary>
        public bool FilterChanged => true;
        public bool SortingChanged => true;

        public int OFF_Id => _model.OFF_Id;

        public int SCA_Id => _model.SCA_Id;

        public int SCA_SHI_Id => _model.SCA_SHI_Id;

        public int SCA_PAT_Id => _model.SCA_PAT_Id;

        public int SCA_PIT_Id => _model.SCA_PIT_Id;

        public bool SCA_Handled => _model.SCA_Handled;

        public int SHI_REG_Id => _model.SHI_REG_Id;

        public int DEL_REG_Id => _model.DEL_REG_Id;

        public int DEL_PST_Id => _model.DEL_PST_Id;

        public int DEL_PVT_Id => _model.DEL_PVT_Id;

        /// <summary>
        /// Takes the newly received row of the same change.
        /// </summary>
        public void UpdateData(ShipmentChange model)
        {
            _model = model;
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Drops the references when the dispatch data is unloaded.
        /// </summary>
        public void Clear()
        {
            _model = null;
            DispatchViewModel = null;
        }
    }
}
