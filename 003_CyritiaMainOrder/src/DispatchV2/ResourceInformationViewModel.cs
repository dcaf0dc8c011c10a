using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// The information shown for a vehicle or driver resource: the vehicle, the employee and the
    /// working session that belong together.
    /// </summary>
    public class ResourceInformationViewModel : ViewModelBase
    {
        protected readonly ICache _cache;

        public ResourceInformationViewModel(ICache cache)
        {
            _cache = cache;
        }

        public int OFF_Id { get; set; }

        public VehicleViewModel ResourceInformationVehicle { get; set; }

        public EmployeeViewModel ResourceInformationEmployee { get; set; }

        public WorkingSessionViewModel ResourceInformationWorkingSession { get; set; }
    }
}
