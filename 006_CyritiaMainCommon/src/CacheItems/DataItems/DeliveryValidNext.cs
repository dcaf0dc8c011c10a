/*
 * Holds one allowed follow-up status for a parent status-information row (DVN_DSI_Id). It carries
 * the target status id plus lock, allow and requires flags, all kept in private fields rather than
 * a model. The three query overloads all call GetDeliveryValidNexts with a parent/id pair: (0, 0)
 * for the office, (parent, 0) for a parent key, and (0, id) for one row. Load reads a single
 * DataRow, with each setter notifying only on a change. Status resolves the target status from the
 * injected cache on each read.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;
using CacheImpl = Cyritia.Main.Common.CacheItems.Implementation;
using Cache = Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class DeliveryValidNext : CacheImpl.DataItem
    {
        /// <summary>
        /// Used only by the Status lookup; set once in the constructor.
        /// </summary>
        protected readonly ICache _cache;

        private int _DVN_STS_Id;
        private bool _DVN_Locked;
        private bool _DVN_AllowsDriver;
        private bool _DVN_AllowsSubcontractor;
        private bool _DVN_AllowsRoute;
        private bool _DVN_RequiresResource;
        private bool _DVN_RequiresRoute;
        private bool _DVN_RequiresPod;

        public int DVN_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged(); } }
        }

        public int DVN_DSI_Id
        {
            get { return ParentId; }
            private set { if (ParentId != value) { ParentId = value; OnPropertyChanged(); } }
        }

        /// <summary>
        /// The status this row allows moving to; Status resolves it.
        /// </summary>
        public int DVN_STS_Id
        {
            get { return _DVN_STS_Id; }
            private set { if (_DVN_STS_Id != value) { _DVN_STS_Id = value; OnPropertyChanged(); } }
        }

        public bool DVN_Locked
        {
            get { return _DVN_Locked; }
            private set { if (_DVN_Locked != value) { _DVN_Locked = value; OnPropertyChanged(); } }
        }

        public bool DVN_AllowsDriver
        {
            get { return _DVN_AllowsDriver; }
            private set { if (_DVN_AllowsDriver != value) { _DVN_AllowsDriver = value; OnPropertyChanged(); } }
        }

        public bool DVN_AllowsSubcontractor
        {
            get { return _DVN_AllowsSubcontractor; }
            private set { if (_DVN_AllowsSubcontractor != value) { _DVN_AllowsSubcontractor = value; OnPropertyChanged(); } }
        }

        public bool DVN_AllowsRoute
        {
            get { return _DVN_AllowsRoute; }
            private set { if (_DVN_AllowsRoute != value) { _DVN_AllowsRoute = value; OnPropertyChanged(); } }
        }

        public bool DVN_RequiresResource
        {
            get { return _DVN_RequiresResource; }
            private set { if (_DVN_RequiresResource != value) { _DVN_RequiresResource = value; OnPropertyChanged(); } }
        }

        public bool DVN_RequiresRoute
        {
            get { return _DVN_RequiresRoute; }
            private set { if (_DVN_RequiresRoute != value) { _DVN_RequiresRoute = value; OnPropertyChanged(); } }
        }

        public bool DVN_RequiresPod
        {
            get { return _DVN_RequiresPod; }
            private set { if (_DVN_RequiresPod != value) { _DVN_RequiresPod = value; OnPropertyChanged(); } }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Zero for both parent and id; the data source decides how zero filters.
            return cacheDataSource.GetDeliveryValidNexts(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The key is converted to an int and sent as the parent filter, with id left at 0.
            int parentId = Main.Utility.Util.IntegerOrZero(parentKey);
            return cacheDataSource.GetDeliveryValidNexts(OFF_Id, parentId, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // The parent filter is 0 here and only the id narrows the query.
            return cacheDataSource.GetDeliveryValidNexts(OFF_Id, 0, id);
        }

        public override void Load(DataRow dr)
        {
            // Columns are cast directly, so a DBNull or a value of another type throws
            // InvalidCastException part way through, leaving earlier fields already set.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.DVN_Id = (int)dr["DVN_Id"];
            this.DVN_DSI_Id = (int)dr["DVN_DSI_Id"];
            this.DVN_STS_Id = (int)dr["DVN_STS_Id"];
            this.DVN_Locked = (bool)dr["DVN_Locked"];
            this.DVN_AllowsDriver = (bool)dr["DVN_AllowsDriver"];
            this.DVN_AllowsSubcontractor = (bool)dr["DVN_AllowsSubcontractor"];
            this.DVN_AllowsRoute = (bool)dr["DVN_AllowsRoute"];
            this.DVN_RequiresResource = (bool)dr["DVN_RequiresResource"];
            this.DVN_RequiresRoute = (bool)dr["DVN_RequiresRoute"];
            this.DVN_RequiresPod = (bool)dr["DVN_RequiresPod"];
        }

        public SelectableItems.Status Status
        {
            // Reads the backing field directly; it always equals DVN_STS_Id, so the result is the
            // same.
            get { return _cache.Statuses.GetSingle(OFF_Id, _DVN_STS_Id, true); }
        }

        public DeliveryValidNext(ICache cache)
        {
            _cache = cache;
        }
    }


}
