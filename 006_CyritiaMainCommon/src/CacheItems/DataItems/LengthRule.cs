/*
 * Holds one rule of a length rule set as a selectable, change-notifying item: Load copies a cache
 * row, and the fetch methods ask the server cache for the rules of every set of the office or of
 * one set. Its id, set id and order sit in the base Id, ParentId and Order, and private setters
 * raise OnPropertyChanged only when a value changes.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached row of a length rule set, held under its set (LRU_LRS_Id) and sorted by LRU_Order.
    /// A null measurement stays distinct from zero.
    /// </summary>
    public class LengthRule : SelectableItem
    {
        /// <summary>
        /// Setters compare these with != on decimal?, so a change between null and 0 still counts
        /// as a change and raises a notification.
        /// </summary>
        private decimal? _LRU_Width;
        private decimal? _LRU_Height;
        private decimal? _LRU_Depth;
        private decimal? _LRU_Weight;
        private decimal? _LRU_LengthWeightFactor;
        private decimal? _LRU_FixedWeight;

        public int LRU_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("LRU_Id"); } } }
        public int LRU_LRS_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("LRU_LRS_Id"); } } }
        public int LRU_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("LRU_Order"); } } }
        public decimal? LRU_Width { get { return _LRU_Width; } private set { if (_LRU_Width != value) { _LRU_Width = value; OnPropertyChanged("LRU_Width"); } } }
        public decimal? LRU_Height { get { return _LRU_Height; } private set { if (_LRU_Height != value) { _LRU_Height = value; OnPropertyChanged("LRU_Height"); } } }
        public decimal? LRU_Depth { get { return _LRU_Depth; } private set { if (_LRU_Depth != value) { _LRU_Depth = value; OnPropertyChanged("LRU_Depth"); } } }
        public decimal? LRU_Weight { get { return _LRU_Weight; } private set { if (_LRU_Weight != value) { _LRU_Weight = value; OnPropertyChanged("LRU_Weight"); } } }
        public decimal? LRU_LengthWeightFactor { get { return _LRU_LengthWeightFactor; } private set { if (_LRU_LengthWeightFactor != value) { _LRU_LengthWeightFactor = value; OnPropertyChanged("LRU_LengthWeightFactor"); } } }
        public decimal? LRU_FixedWeight { get { return _LRU_FixedWeight; } private set { if (_LRU_FixedWeight != value) { _LRU_FixedWeight = value; OnPropertyChanged("LRU_FixedWeight"); } } }

        public override void Load(DataRow dr)
        {
            // Only the id, set id and order are unboxed directly and would throw
            // InvalidCastException on DBNull; LRU_Order is assigned last, after all measurements.
            OFF_Id = (int)dr["OFF_Id"];
            LRU_Id = (int)dr["LRU_Id"];
            LRU_LRS_Id = (int)dr["LRU_LRS_Id"];
            LRU_Width = Util.CheckForNullableDecimal(dr["LRU_Width"]);
            LRU_Height = Util.CheckForNullableDecimal(dr["LRU_Height"]);
            LRU_Depth = Util.CheckForNullableDecimal(dr["LRU_Depth"]);
            LRU_Weight = Util.CheckForNullableDecimal(dr["LRU_Weight"]);
            LRU_LengthWeightFactor = Util.CheckForNullableDecimal(dr["LRU_LengthWeightFactor"]);
            LRU_FixedWeight = Util.CheckForNullableDecimal(dr["LRU_FixedWeight"]);
            LRU_Order = (int)dr["LRU_Order"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Uses the all-sets cache call, which takes only the office id.
            return cacheDataSource.GetLengthRuleSetsRules(OFF_Id);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The set id is extracted from parentKey with Util.GetIdFromKey and handed to the
            // per-set call.
            return cacheDataSource.GetLengthRuleSetRules(OFF_Id, Util.GetIdFromKey(parentKey));
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // Returns null without calling the cache, so a caller of GetSingle for this type gets
            // no DataSet back.
            return null;
        }
    }
}
