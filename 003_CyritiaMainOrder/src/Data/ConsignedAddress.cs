/*
 * Extends Address with a display background, which both constructors set to AliceBlue, and a child
 * shipment id that marks the address changed when set. It also holds an optional
 * ConsignmentAddress reference. One constructor takes only the parent delivery. The other also
 * takes the from and to shipments, passes them to the base and then assigns them again to
 * ShipmentFrom and ShipmentTo.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data.AutoComplete;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

using Colors = Microsoft.Maui.Graphics.Colors;
using Color = Microsoft.Maui.Graphics.Color;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.ORD_Consigned)]
    public class ConsignedAddress : Address
    {
        private Color _background;
        private int _SHI_Id_Child;
        public Color Background
        {
            get => _background;
            set
            {
                // Compared by reference, so assigning an equal but distinct Color still raises a
                // change notification.
                if (!ReferenceEquals(_background, value))
                {
                    _background = value;
                    OnPropertyChanged(nameof(Background));
                }
            }
        }
        /// <summary>
        /// Besides notifying, a change here also sets DataChanged, unlike Background.
        /// </summary>
        public int SHI_Id_Child
        {
            get => _SHI_Id_Child;
            set
            {
                if (_SHI_Id_Child != value)
                {
                    _SHI_Id_Child = value;
                    OnPropertyChanged(nameof(SHI_Id_Child));
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// A plain auto-property: setting it raises no notification and leaves DataChanged alone.
        /// </summary>
        public ConsignmentAddress? CAR { get; set; }
        /// <summary>
        /// Used when no shipments are given; apart from the background, construction is left to the
        /// base.
        /// </summary>
        public ConsignedAddress(IResourceCreditingUnitListFactory resourceCreditingUnitListFactory, ICache cache, ICyritiaLogger cyritiaLogger, IAddress addressDataSource, IObservableCollectionExFactory observableCollectionExFactory, IAutoCompleteProviderAddressFactory autoCompleteProviderAddressFactory, IResourceCreditingUnitFactory resourceCreditingUnitFactory, IFilteredListFactory implementationV2FilteredListFactory, IListBaseFactory listBaseFactory, IAddressFactory dataAddressFactory, IOrderDataStructure orderDataStructure, Delivery p) : base(resourceCreditingUnitListFactory, dataAddressFactory, listBaseFactory, implementationV2FilteredListFactory, resourceCreditingUnitFactory, autoCompleteProviderAddressFactory, observableCollectionExFactory, addressDataSource, cyritiaLogger, cache, orderDataStructure, p)
        {
            Background = Colors.AliceBlue;
        }
        /// <summary>
        /// The shipments go to the base constructor and are then assigned again through
        /// ShipmentFrom and ShipmentTo, so those setters run after base construction has finished.
        /// </summary>
        public ConsignedAddress(IResourceCreditingUnitListFactory resourceCreditingUnitListFactory, ICache cache, ICyritiaLogger cyritiaLogger, IAddress addressDataSource, IObservableCollectionExFactory observableCollectionExFactory, IAutoCompleteProviderAddressFactory autoCompleteProviderAddressFactory, IResourceCreditingUnitFactory resourceCreditingUnitFactory, IFilteredListFactory implementationV2FilteredListFactory, IListBaseFactory listBaseFactory, IAddressFactory dataAddressFactory, IOrderDataStructure orderDataStructure, Delivery parent, Shipment shipmentFrom, Shipment shipmentTo) : base(resourceCreditingUnitListFactory, dataAddressFactory, listBaseFactory, implementationV2FilteredListFactory, resourceCreditingUnitFactory, autoCompleteProviderAddressFactory, observableCollectionExFactory, addressDataSource, cyritiaLogger, cache, orderDataStructure, parent, shipmentFrom, shipmentTo)
        {
            ShipmentFrom = shipmentFrom;
            ShipmentTo = shipmentTo;
            Background = Colors.AliceBlue;
        }
    }
}
