/*
 * Presents one cached Hub record as a dispatch resource. Code, name and tooltip come straight from
 * the record, and the texts a hub does not use (vehicle type, manual routing, secondary resource,
 * routing warning, ETA) are fixed at null or false. Edits to the hub code or name are passed on as
 * Code and CodeAndName notifications. Compare orders hubs by code, then name, then id, and
 * ResourceBaseComparer uses it when both items are hubs.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System.Collections;
using System.ComponentModel;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class HubViewModel : ResourceBaseViewModel, IComparer<HubViewModel>
    {
        private Hub _model;

        public Hub Model
        {
            get
            {
                return _model;
            }
            set
            {
                // The change handler is attached only when a different record is assigned.
                if (_model != value)
                {
                    _model = value;
                    _model.WeakPropertyChanged += _model_WeakPropertyChanged;
                    OnPropertyChanged(nameof(Model));
                }
            }
        }

        private void _model_WeakPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Hub.HUB_Code):
                case nameof(Hub.HUB_Name):
                    OnPropertyChanged(nameof(Code));
                    OnPropertyChanged(nameof(CodeAndName));
                    break;
            }
        }

        /// <summary>
        /// Same text as CodeAndName, e.g. "H1, North Depot".
        /// </summary>
        public override string Tooltip
        {
            get
            {
                return CodeAndName;
            }
        }

        public override string Code
        {
            get
            {
                return _model.HUB_Code;
            }
        }

        public override string Name
        {
            get
            {
                return _model.HUB_Name;
            }
        }

        public override string CodeAndName
        {
            get
            {
                // Built from the record fields directly, so code "H1" and name "North Depot" give
                // "H1, North Depot".
                return _model.HUB_Code + ", " + _model.HUB_Name;
            }
        }

        public override string TypeCode
        {
            get { return null; }
        }

        public override string TypeCodeTooltip
        {
            get { return null; }
        }

        public override string ManualRouting
        {
            get { return null; }
        }

        public override string ManualRoutingToolTip
        {
            get { return null; }
        }

        public override string SecondaryResourceCode
        {
            get { return null; }
        }

        public override string SecondaryResourceName
        {
            get { return null; }
        }

        /// <summary>
        /// These static members are constants and do not depend on any hub instance.
        /// </summary>
        public static string RoutingWarning
        {
            get { return null; }
        }

        public static string RoutingWarningToolTip
        {
            get { return null; }
        }

        public static bool ShowRoutingWarning
        {
            get { return false; }
        }

        public static Color ETAColor
        {
            get { return null; }
        }

        public static string ETATooltip
        {
            get { return null; }
        }

        public static bool ETAOptimizationInProgress
        {
            get { return false; }
        }

        public override void CalculateShipmentsData()
        {
            Shipments.CalculateValues(false);
        }

        public HubViewModel(
            IShipmentListFactory dispatchV2ShipmentListFactory,
            ResourceSubscription resourceSubscription,
            Hub model,
            DispatchViewModel dispatchViewModel)
            : base(dispatchV2ShipmentListFactory, resourceSubscription, dispatchViewModel)
        {
            // Set through the property so that the record's change handler is attached during
            // construction; unlike EmployeeViewModel, no cache is passed to the base.
            Model = model;
        }

        public int Compare(HubViewModel x, HubViewModel y)
        {
            // Codes are compared through the base CompareCodes first, names through string.Compare
            // second, and the hub id decides last.
            var result = CompareCodes(x.Model.HUB_Code, y.Model.HUB_Code);
            if (result !=0)
            {
                return result;
            }

            result = string.Compare(x.Model.HUB_Name, y.Model.HUB_Name);
            if (result != 0)
            {
                return result;
            }

            return x.Model.HUB_Id - y.Model.HUB_Id;
        }
    }
}
