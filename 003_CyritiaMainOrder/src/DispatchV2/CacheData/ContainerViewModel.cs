/*
 * Wraps a cached container record as a dispatch resource row. Code and name are read live from the
 * model, and the type, routing and secondary-resource texts are always null. Rows sort by name,
 * then code, then id.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System.Collections;
using System.ComponentModel;
using Container = Cyritia.Main.Common.CacheItems.SelectableItems.Container;

namespace Cyritia.Main.Order.DispatchV2.CacheData {
	public class ContainerViewModel : ResourceBaseViewModel, IComparer<ContainerViewModel> {
		
		Container _model;
		public Container Model {
			get {
				return _model;
			}
			set {
				if (_model != value) {
					_model = value;
					// Subscribing here lets edits to the model's code or name reach bindings on
					// Code and CodeAndName.
					_model.WeakPropertyChanged += _model_WeakPropertyChanged;
					OnPropertyChanged(nameof(Model));
				}
			}
		}

		private void _model_WeakPropertyChanged(object sender, PropertyChangedEventArgs e) {
			// A change to either field raises Code and CodeAndName, but Name itself is not raised.
			switch (e.PropertyName) {
				case nameof(_model.CON_Code):
				case nameof(_model.CON_Name):
					OnPropertyChanged(nameof(Code));
					OnPropertyChanged(nameof(CodeAndName));
					break;
			}
		}

		public override string Code {
			get {
				return _model.CON_Code;
			}
		}

		public override string Name {
			get {
				return _model.CON_Name;
			}
		}

		public override string CodeAndName {
			get {
				// For example, CON_Code "C1" and CON_Name "Box" give "C1, Box".
				return _model.CON_Code + ", " + _model.CON_Name;
			}
		}

		public override string TypeCode => null;
		public override string TypeCodeTooltip => null;
		public override string ManualRouting => null;
		public override string ManualRoutingToolTip => null;
		public override string SecondaryResourceCode => null;
		public override string SecondaryResourceName => null;

		public override void CalculateShipmentsData() {
			Shipments.CalculateValues(false);
		}

		public ContainerViewModel(IShipmentListFactory dispatchV2ShipmentListFactory, ResourceSubscription resourceSubscription, Container model, DispatchViewModel dispatchViewModel)
			: base(dispatchV2ShipmentListFactory, resourceSubscription, dispatchViewModel) {
			// Assigning through the setter, not the field, attaches the change handler to the
			// initial model.
			Model = model;
		}

		public int Compare(ContainerViewModel x, ContainerViewModel y) {
            var r = string.Compare(x.Model.CON_Name, y.Model.CON_Name);
			if (r != 0) 
				return r;

			r = string.Compare(x.Model.CON_Code, y.Model.CON_Code);
			if (r != 0) 
				return r;

			// Equal names and codes fall back to the id difference. Ids 7 and 3 give 4, so y sorts
			// first.
			return x.Model.CON_Id - y.Model.CON_Id;
		}
	}
}
