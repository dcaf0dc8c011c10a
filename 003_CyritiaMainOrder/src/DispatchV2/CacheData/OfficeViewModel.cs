/*
 * Presents one cached Office record as the header row of its resource group. Code and name come
 * from the record, the Office flag is true, the row cannot be selected, and it has no shipments to
 * calculate. IsVisible is a plain notifying flag that is set from outside. Edits to the office
 * code or name are passed on as Code and CodeAndName notifications, and Compare orders offices by
 * code, then name, then id.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using System.Collections;
using System.ComponentModel;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class OfficeViewModel : ResourceBaseViewModel, IComparer<OfficeViewModel>
    {
        private Office _model;

        public Office Model
        {
            get
            {
                return _model;
            }
            set
            {
                if (_model != value)
                {
                    _model = value;
                    // Attached only when a different record is assigned.
                    _model.WeakPropertyChanged += _model_WeakPropertyChanged1;
                    OnPropertyChanged(nameof(Model));
                }
            }
        }

        private void _model_WeakPropertyChanged1(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Property names are matched here as string literals, not with nameof, so they
                // must match the Office property names exactly.
                case "OFF_Code":
                case "OFF_Name":
                    OnPropertyChanged(nameof(Code));
                    OnPropertyChanged(nameof(CodeAndName));
                    break;
            }
        }

        public OfficeViewModel(
            IShipmentListFactory dispatchV2ShipmentListFactory,
            ResourceSubscription resourceSubscription,
            Office model,
            DispatchViewModel dispatchViewModel)
            : base(dispatchV2ShipmentListFactory, resourceSubscription, dispatchViewModel)
        {
            Model = model;
        }
        public int Compare(OfficeViewModel x, OfficeViewModel y)
        {
            // Unlike hubs and employees, office codes are compared with plain string.Compare
            // rather than CompareCodes.
            var result = string.Compare(x.Model.OFF_Code, y.Model.OFF_Code);
            if (result != 0)
            {
                return result;
            }

            result = string.Compare(x.Model.OFF_Name, y.Model.OFF_Name);
            if (result != 0)
            {
                return result;
            }

            // Office id is the last tiebreak.
            return x.Model.OFF_Id - y.Model.OFF_Id;
        }
        public override string Code
        {
            get
            {
                return _model.OFF_Code;
            }
        }

        public override string Name
        {
            get
            {
                return _model.OFF_Name;
            }
        }

        public override string CodeAndName
        {
            get
            {
                // E.g. code "01" and name "Main" give "01, Main".
                return _model.OFF_Code + ", " + _model.OFF_Name;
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
        /// ResourceBaseComparer places offices first by checking the OfficeViewModel type, not this
        /// flag.
        /// </summary>
        public override bool Office
        {
            get { return true; }
        }

        /// <summary>
        /// Left empty: an office row has no shipment values to recompute.
        /// </summary>
        public override void CalculateShipmentsData()
        {
        }

        private bool _isVisible;
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                // Notifies only on an actual change of value.
                if (_isVisible != value)
                {
                    _isVisible = value;
                    OnPropertyChanged(nameof(IsVisible));
                }
            }
        }

        /// <summary>
        /// Always false, so office rows cannot be selected.
        /// </summary>
        public override bool IsSelectable
        {
            get
            {
                return false;
            }
        }
    }
}
