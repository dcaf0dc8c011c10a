/*
 * Pairs an office id with employee, vehicle and subcontractor ids that together describe one
 * priced resource, and looks each of them up in the shared cache. ResourcePricingSetting uses the
 * office's master resource type to decide whose pricing setting applies. ResourceFactory passes
 * its cache into each Resource it builds, so callers supply only the ids.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Price
{
    public class Resource
    {
        protected readonly ICache _cache;

        private int _OFF_Id;
        private int _EMP_Id;
        private int _VHC_Id;
        private int _SCO_Id;

        public int OFF_Id { get => _OFF_Id; set => _OFF_Id = value; }
        public int EMP_Id { get => _EMP_Id; set => _EMP_Id = value; }
        public int VHC_Id { get => _VHC_Id; set => _VHC_Id = value; }
        public int SCO_Id { get => _SCO_Id; set => _SCO_Id = value; }

        public Resource(
            ICache cache,
            int OFF_Id,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id
        )
        {
            _cache = cache;
            _OFF_Id = OFF_Id;
            _EMP_Id = EMP_Id;
            _VHC_Id = VHC_Id;
            _SCO_Id = SCO_Id;
        }

        /// <summary>
        /// Each read goes back to the cache and nothing is stored on the instance, so a changed id
        /// takes effect on the next read.
        /// </summary>
        public Vehicle Vehicle
        {
            get => _cache.Vehicles.GetSingle(OFF_Id, VHC_Id, true);
        }

        public Employee Employee
        {
            get => _cache.Employees.GetSingle(OFF_Id, EMP_Id, true);
        }

        public Subcontractor Subcontractor
        {
            get => _cache.Subcontractors.GetSingle(OFF_Id, SCO_Id, true);
        }

        public ResourcePricingSetting ResourcePricingSetting
        {
            get
            {
                // An office id of zero returns null before any office lookup is made.
                if (OFF_Id == 0) { return null; }
                var mrtId = _cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id;
                // If the master type is Vehicle but no vehicle is found, control falls through to
                // the subcontractor. For example, a Vehicle type with an unmatched VHC_Id returns
                // the subcontractor's setting.
                if (mrtId == MRT_MasterResourceType.Vehicle && Vehicle != null) { return Vehicle.ResourcePriceSetting; }
                if (mrtId == MRT_MasterResourceType.Employee && Employee != null) { return Employee.ResourcePriceSetting; }
                // This line is also reached for any other master type, so the subcontractor is the
                // fallback for every type.
                if (Subcontractor != null) { return Subcontractor.ResourcePriceSetting; }
                return null;
            }
        }
    }

    public class ResourceFactory : IResourceFactory
    {
        private readonly ICache _cache;

        public ResourceFactory(
            ICache cache
        )
        {
            _cache = cache;
        }

        /// <summary>
        /// Ids pass through unchecked, and cache lookups happen only when the Resource's properties
        /// are read.
        /// </summary>
        public Resource Create(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            return new Resource(_cache, OFF_Id, EMP_Id, VHC_Id, SCO_Id);
        }
    }

}
