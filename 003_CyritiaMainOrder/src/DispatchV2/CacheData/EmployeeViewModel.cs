/*
 * Wraps one cached Employee record as a driver resource for the dispatch view. Display texts,
 * routing flags and the home coordinate come from the record, while vehicle type and
 * secondary-resource texts come from the assigned VehicleViewModel. Changes on the record and on
 * the shipment list are passed on as property notifications or as a map marker refresh, so bound
 * views stay current. The vehicle is looked up in the dispatch view model's resource list whenever
 * a working session is applied, and it is cleared together with the session.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using System.Collections;
using System.ComponentModel;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    /// <summary>
    /// Also acts as its own comparer; ResourceBaseComparer calls Compare on the first of the two
    /// instances it orders.
    /// </summary>
    public class EmployeeViewModel : VehicleDriverResourceBaseViewModel, IComparer<EmployeeViewModel>
    {
        protected readonly IResourceInformationViewModelFactory _resourceInformationViewModelFactory;

        private Employee _model;
        private VehicleViewModel _vehicle;

        public Employee Model
        {
            get
            {
                return _model;
            }
            set
            {
                // The handler is attached only when a different record is assigned; assigning the
                // same instance again does nothing.
                if (_model != value)
                {
                    _model = value;
                    _model.WeakPropertyChanged += _model_WeakPropertyChanged;
                    OnPropertyChanged(nameof(Model));
                }
            }
        }

        /// <summary>
        /// Only call number and name edits change the texts built below, so only those raise Code
        /// and CodeAndName notifications.
        /// </summary>
        private void _model_WeakPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Employee.EMP_CallNo):
                case nameof(Employee.EMP_FirstName):
                case nameof(Employee.EMP_LastName):
                    OnPropertyChanged(nameof(Code));
                    OnPropertyChanged(nameof(CodeAndName));
                    break;
            }
        }

        /// <summary>
        /// Once the shipment list has recalculated its derived values, the map marker is redrawn so
        /// that it reflects them.
        /// </summary>
        private void _shipments_WeakPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Shipments.CalculatedValuesChanged):
                    UpdateMapMarker();
                    break;
            }
        }

        public override string Tooltip
        {
            get
            {
                // With an empty call number the tooltip is just the name, e.g. "Anna Berg"; with
                // call number "12" it becomes "Anna Berg : 12".
                if (Code == "")
                {
                    return Name;
                }
                else
                {
                    return Name + " : " + Code;
                }
            }
        }

        public override string Code
        {
            get
            {
                return _model.EMP_CallNo;
            }
        }

        public override string Name
        {
            get
            {
                // First and last name joined by one space.
                return _model.EMP_FirstName + " " + _model.EMP_LastName;
            }
        }

        public override string CodeAndName
        {
            get
            {
                // E.g. call number "12" and name "Anna Berg" give "12, Anna Berg".
                return Code + ", " + Name;
            }
        }

        public override string TypeCode
        {
            get
            {
                // Without an assigned vehicle the type texts fall back to an empty string, while
                // the secondary-resource code and name below stay null.
                return Vehicle?.TypeCode ?? "";
            }
        }

        public override string TypeCodeTooltip
        {
            get
            {
                return Vehicle?.TypeCodeTooltip ?? "";
            }
        }

        public override string SecondaryResourceCode
        {
            get
            {
                return Vehicle?.Code;
            }
        }
        public override string SecondaryResourceName
        {
            get
            {
                return Vehicle?.Name;
            }
        }

        public override bool ShowSecondaryResource
        {
            get
            {
                // The vehicle registration is shown beside the driver only when a vehicle is
                // assigned and the dispatch setting asks for it; a missing dispatch view model or
                // setting counts as off.
                if (Vehicle != null)
                {
                    return _dispatchViewModel?.DispatchSetting?.SWG_DisplayVehicleRegNumber ?? false;
                }

                return false;
            }
        }

        public override int StayTime
        {
            get
            {
                return _model.EMP_StayTime;
            }
        }

        public override bool AllowToRecalculateETAAutomatically
        {
            get
            {
                return this.EMP_AllowToRecalculateETAAutomatically;
            }
        }

        public override bool AllowToRecalculateRouteAutomatically
        {
            get
            {
                return this.EMP_AllowToRecalculateRouteAutomatically;
            }
        }

        public ResourceInformationViewModel ResourceInformation
        {
            get
            {
                // Each read creates a new ResourceInformationViewModel and fills it from the
                // current office id, vehicle, this employee and the working session, so changes
                // made to a returned instance are not kept here.
                var result = _resourceInformationViewModelFactory.Create();
                result.OFF_Id = OFF_Id;
                result.ResourceInformationVehicle = Vehicle;
                result.ResourceInformationEmployee = this;
                result.ResourceInformationWorkingSession = WorkingSession;
                
                return result;
            }
        }

        public override void CalculateShipmentsData()
        {
            Shipments.CalculateValues(false);
        }

        public EmployeeViewModel(
            ICache cache,
            IShipmentListFactory dispatchV2ShipmentListFactory,
            IResourceInformationViewModelFactory resourceInformationViewModelFactory,
            ResourceSubscription resourceSubscription,
            Employee model,
            DispatchViewModel dispatchViewModel)
            : base(dispatchV2ShipmentListFactory, cache, resourceSubscription, dispatchViewModel)
        {
            _resourceInformationViewModelFactory = resourceInformationViewModelFactory;
            // Assigning through the property attaches the record's change handler and raises the
            // first Model notification.
            Model = model;

            // Shipments comes from the base class; subscribing here lets recalculated shipment
            // values redraw this driver's map marker.
            Shipments.WeakPropertyChanged += _shipments_WeakPropertyChanged;
        }

        /// <summary>
        /// Orders by call number through the base CompareCodes, then by full name with
        /// string.Compare, then by employee id as the last tiebreak.
        /// </summary>
        public int Compare(EmployeeViewModel x, EmployeeViewModel y)
        {
            var result = CompareCodes(x.Model.EMP_CallNo, y.Model.EMP_CallNo);
            if (result != 0)
            {
                return result;
            }
            result = string.Compare(x.Name, y.Name);
            if (result != 0)
            {
                return result;
            }

            return x.Model.EMP_Id - y.Model.EMP_Id;
        }

        public override int OFF_Id
        {
            get
            {
                // Falls back to 0 when no record is assigned; EMP_Id below does the same.
                return Model?.OFF_Id ?? 0;
            }
        }

        public int EMP_Id
        {
            get
            {
                return Model?.EMP_Id ?? 0;
            }
        }

        public bool EMP_AllowToRecalculateETAAutomatically
        {
            get
            {
                return Model.EMP_AllowToRecalculateETAAutomatically;
            }
        }

        public bool EMP_AllowToRecalculateRouteAutomatically
        {
            get
            {
                return Model.EMP_AllowToRecalculateRouteAutomatically;
            }
        }

        public decimal EMP_ServiceTimeFactor
        {
            get
            {
                return Model.EMP_ServiceTimeFactor;
            }
        }

        public decimal EMP_DrivingTimeFactor
        {
            get
            {
                return Model.EMP_DrivingTimeFactor;
            }
        }

        public bool EMP_SkipApproval
        {
            get
            {
                return Model.EMP_SkipApproval;
            }
        }

        public VehicleViewModel Vehicle
        {
            get
            {
                return _vehicle;
            }
            set
            {
                // Besides Vehicle itself, the vehicle type and the three secondary-resource
                // properties depend on it and are notified here.
                if (_vehicle != value)
                {
                    _vehicle = value;
                    OnPropertyChanged(nameof(Vehicle));
                    OnPropertyChanged(nameof(TypeCode));
                    OnPropertyChanged(nameof(TypeCodeTooltip));
                    OnPropertyChanged(nameof(VHT_Id));

                    OnPropertyChanged(nameof(SecondaryResourceCode));
                    OnPropertyChanged(nameof(SecondaryResourceName));
                    OnPropertyChanged(nameof(ShowSecondaryResource));
                }
            }
        }

        public override void ClearWorkingSession()
        {
            base.ClearWorkingSession();

            // Clearing the vehicle after the base has cleared the session also raises every
            // vehicle-dependent notification in the Vehicle setter.
            Vehicle = null;
        }

        public void UpdateEmployee(PositionLog pol)
        {
            // The position is stored before the marker is refreshed, so the marker is drawn at the
            // new position.
            PositionLog = pol;
            UpdateMapMarker();
        }

        public override void Update(WorkingSessionViewModel wse)
        {
            // The base update runs first. Then a vehicle id of 0, or a missing dispatch view
            // model, clears the vehicle; otherwise the vehicle is looked up by office id and
            // vehicle id.
            base.Update(wse);

            if (_dispatchViewModel != null &&
                wse.WSE_VHC_Id != 0)
            {
                var vhc = _dispatchViewModel.Resources.GetVehicle(wse.OFF_Id, wse.WSE_VHC_Id);
                Vehicle = vhc;
            }
            else
            {
                Vehicle = null;
            }
        }

        public override int? VHT_Id
        {
            get
            {
                // Null when there is no vehicle or the vehicle has no record; the Vehicle setter
                // raises this notification.
                return Vehicle?.Model?.VHC_VHT_Id;
            }
        }

        public override int? REG_Id
        {
            get
            {
                return _model.EMP_REG_Id;
            }
        }

        public override SimpleCoordinate? RoutingHomeLocation
        {
            get
            {
                // A coordinate is built only when both latitude and longitude are set; one of them
                // on its own yields null.
                if (Model.EMP_RoutingHomeLocationLatitude.HasValue &&
                    Model.EMP_RoutingHomeLocationLongitude.HasValue)
                {
                    return new SimpleCoordinate(Model.EMP_RoutingHomeLocationLatitude, Model.EMP_RoutingHomeLocationLongitude);
                }

                return null;
            }
        }
    }
}
