/*
 * Maps one resource price service type factor row of an office onto typed properties. It fetches
 * such rows from the server cache: all rows of an office, those under one parent key, or one row
 * by id. Load is the only writer, because every setter is private. Each setter raises
 * PropertyChanged only when the new value differs, so reloading an unchanged row notifies nothing.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached fee factor and price limits of an office resource pricing row (RPF_ORP_Id) for a
    /// customer, service type and vehicle type; 0 in any of these matches every value.
    /// </summary>
    public class ResourcePriceServiceTypeFactor : DataItem
    {
        /// <summary>
        /// Backing fields for the columns the base class has no slot for. RPF_ORP_Id is kept here
        /// rather than in the base ParentId.
        /// </summary>
        private int _RPF_ORP_Id;
        private int _RPF_CUS_Id;
        private int _RPF_PST_Id;
        private int _RPF_PVT_Id;
        private decimal? _RPF_FeeFactor;
        private decimal? _RPF_MinimumPrice;
        private decimal? _RPF_MaximumPrice;

        public int RPF_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("RPF_Id"); } } }
        /// <summary>
        /// RPF_Order is stored in the base Order slot, and RPF_Id in the base Id.
        /// </summary>
        public int RPF_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("RPF_Order"); } } }
        public int RPF_ORP_Id { get { return _RPF_ORP_Id; } private set { if (_RPF_ORP_Id != value) { _RPF_ORP_Id = value; OnPropertyChanged("RPF_ORP_Id"); } } }
        public int RPF_CUS_Id { get { return _RPF_CUS_Id; } private set { if (_RPF_CUS_Id != value) { _RPF_CUS_Id = value; OnPropertyChanged("RPF_CUS_Id"); } } }
        public int RPF_PST_Id { get { return _RPF_PST_Id; } private set { if (_RPF_PST_Id != value) { _RPF_PST_Id = value; OnPropertyChanged("RPF_PST_Id"); } } }
        public int RPF_PVT_Id { get { return _RPF_PVT_Id; } private set { if (_RPF_PVT_Id != value) { _RPF_PVT_Id = value; OnPropertyChanged("RPF_PVT_Id"); } } }
        /// <summary>
        /// Nullable decimals compare with lifted !=. For example, null to 1.5 counts as a change
        /// and raises the event, while null to null and 1.5 to 1.5 do not.
        /// </summary>
        public decimal? RPF_FeeFactor { get { return _RPF_FeeFactor; } private set { if (_RPF_FeeFactor != value) { _RPF_FeeFactor = value; OnPropertyChanged("RPF_FeeFactor"); } } }
        public decimal? RPF_MinimumPrice { get { return _RPF_MinimumPrice; } private set { if (_RPF_MinimumPrice != value) { _RPF_MinimumPrice = value; OnPropertyChanged("RPF_MinimumPrice"); } } }
        public decimal? RPF_MaximumPrice { get { return _RPF_MaximumPrice; } private set { if (_RPF_MaximumPrice != value) { _RPF_MaximumPrice = value; OnPropertyChanged("RPF_MaximumPrice"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            // OFF_Id, RPF_Id, RPF_Order and RPF_ORP_Id are required columns: a direct cast throws
            // InvalidCastException on DBNull.
            RPF_Id = (int)dr["RPF_Id"];
            RPF_Order = (int)dr["RPF_Order"];
            RPF_ORP_Id = (int)dr["RPF_ORP_Id"];
            // The customer, service type and vehicle type ids go through Util.CheckForNullInteger
            // instead of a direct cast.
            RPF_CUS_Id = Util.CheckForNullInteger(dr["RPF_CUS_Id"]);
            RPF_PST_Id = Util.CheckForNullInteger(dr["RPF_PST_Id"]);
            RPF_PVT_Id = Util.CheckForNullInteger(dr["RPF_PVT_Id"]);
            // The fee factor and both price limits stay nullable and are read through
            // Util.CheckForNullableDecimal.
            RPF_FeeFactor = Util.CheckForNullableDecimal(dr["RPF_FeeFactor"]);
            RPF_MinimumPrice = Util.CheckForNullableDecimal(dr["RPF_MinimumPrice"]);
            RPF_MaximumPrice = Util.CheckForNullableDecimal(dr["RPF_MaximumPrice"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetResourcePriceServiceTypeFactors(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The id that Util.GetIdFromKey takes from parentKey fills the second argument, and
            // the id filter stays 0.
            return cacheDataSource.GetResourcePriceServiceTypeFactors(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetResourcePriceServiceTypeFactors(OFF_Id, 0, id);
        }
    }
}
