/*
 * Caches one length rule set and computes a length weight from its rules. GetData fetches the raw
 * records and Load copies one model record into the item. CalculateLengthWeight first tests the
 * item against the set's own limits. It then reads this set's rules from the injected cache, sorts
 * them and returns the weight from the first rule whose thresholds the item meets.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class LengthRuleSet : CacheItem<Model.Cache.LengthRuleSet>
    {
        /// <summary>
        /// Set by the constructor and read only in CalculateLengthWeight, to fetch this set's
        /// rules.
        /// </summary>
        protected readonly ICache _cache;

        #region Properties

        /// <summary>
        /// Each setter writes only when the new value differs and then raises a notification under
        /// the wrapper's own name, so reloading an identical record fires no events. Id, Name and
        /// Active live on the base item; the rest live on the wrapped model.
        /// </summary>
        public int LRS_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(LRS_Id)); } } }
        public string LRS_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(LRS_Name)); } } }
        public decimal LRS_MinimumLength { get => _model.LRS_MinimumLength; private set { if (_model.LRS_MinimumLength != value) { _model.LRS_MinimumLength = value; OnPropertyChanged(nameof(LRS_MinimumLength)); } } }
        public decimal? LRS_LowestLengthWeight { get => _model.LRS_LowestLengthWeight; private set { if (_model.LRS_LowestLengthWeight != value) { _model.LRS_LowestLengthWeight = value; OnPropertyChanged(nameof(LRS_LowestLengthWeight)); } } }
        public decimal? LRS_MaxLength { get => _model.LRS_MaxLength; private set { if (_model.LRS_MaxLength != value) { _model.LRS_MaxLength = value; OnPropertyChanged(nameof(LRS_MaxLength)); } } }
        public decimal? LRS_MaxWidth { get => _model.LRS_MaxWidth; private set { if (_model.LRS_MaxWidth != value) { _model.LRS_MaxWidth = value; OnPropertyChanged(nameof(LRS_MaxWidth)); } } }
        public decimal? LRS_MaxHeight { get => _model.LRS_MaxHeight; private set { if (_model.LRS_MaxHeight != value) { _model.LRS_MaxHeight = value; OnPropertyChanged(nameof(LRS_MaxHeight)); } } }
        public decimal? LRS_MaxHeightForDelivery { get => _model.LRS_MaxHeightForDelivery; private set { if (_model.LRS_MaxHeightForDelivery != value) { _model.LRS_MaxHeightForDelivery = value; OnPropertyChanged(nameof(LRS_MaxHeightForDelivery)); } } }
        public bool LRS_OnlyIfStackable { get => _model.LRS_OnlyIfStackable; private set { if (_model.LRS_OnlyIfStackable != value) { _model.LRS_OnlyIfStackable = value; OnPropertyChanged(nameof(LRS_OnlyIfStackable)); } } }
        public bool LRS_OnlyIfNotStackable { get => _model.LRS_OnlyIfNotStackable; private set { if (_model.LRS_OnlyIfNotStackable != value) { _model.LRS_OnlyIfNotStackable = value; OnPropertyChanged(nameof(LRS_OnlyIfNotStackable)); } } }
        public bool LRS_UseGreatestLength { get => _model.LRS_UseGreatestLength; private set { if (_model.LRS_UseGreatestLength != value) { _model.LRS_UseGreatestLength = value; OnPropertyChanged(nameof(LRS_UseGreatestLength)); } } }
        public bool LRS_UseGreatestWidth { get => _model.LRS_UseGreatestWidth; private set { if (_model.LRS_UseGreatestWidth != value) { _model.LRS_UseGreatestWidth = value; OnPropertyChanged(nameof(LRS_UseGreatestWidth)); } } }
        public bool LRS_UseSumOfLengths { get => _model.LRS_UseSumOfLengths; private set { if (_model.LRS_UseSumOfLengths != value) { _model.LRS_UseSumOfLengths = value; OnPropertyChanged(nameof(LRS_UseSumOfLengths)); } } }
        public bool LRS_UseSumOfWidths { get => _model.LRS_UseSumOfWidths; private set { if (_model.LRS_UseSumOfWidths != value) { _model.LRS_UseSumOfWidths = value; OnPropertyChanged(nameof(LRS_UseSumOfWidths)); } } }
        public bool LRS_Active { get => Active; private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(LRS_Active)); } } }

        #endregion

        #region Methods

        #region CRUD

        /// <summary>
        /// parentIds is not passed on; only OFF_Id and the requested ids reach the server call.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetLengthRuleSets(OFF_Id, ids);
        }

        public override void Load(Model.Cache.LengthRuleSet model)
        {
            // OFF_Id is set first; CalculateLengthWeight later pairs it with Id to fetch this
            // set's rules.
            OFF_Id = model.OFF_Id;
            LRS_Id = model.Id;
            LRS_Name = model.Name;

            LRS_MinimumLength = model.LRS_MinimumLength;
            LRS_LowestLengthWeight = model.LRS_LowestLengthWeight;
            LRS_MaxLength = model.LRS_MaxLength;
            LRS_MaxWidth = model.LRS_MaxWidth;
            LRS_MaxHeight = model.LRS_MaxHeight;
            LRS_MaxHeightForDelivery = model.LRS_MaxHeightForDelivery;

            LRS_UseGreatestLength = model.LRS_UseGreatestLength;
            LRS_UseGreatestWidth = model.LRS_UseGreatestWidth;
            LRS_UseSumOfLengths = model.LRS_UseSumOfLengths;
            LRS_UseSumOfWidths = model.LRS_UseSumOfWidths;

            LRS_OnlyIfStackable = model.LRS_OnlyIfStackable;
            LRS_OnlyIfNotStackable = model.LRS_OnlyIfNotStackable;

            LRS_Active = model.IsActive;
        }

        #endregion

        public decimal? CalculateLengthWeight(decimal length, decimal width, decimal height, decimal weight, decimal totalHeightForDelivery)
        {
            // A null maximum makes its comparison false in C#, so an unset limit never rejects,
            // while the minimum length is always checked. With LRS_MaxLength null and
            // LRS_MinimumLength 1, a length of 0.5 returns null and any length of 1 or more
            // passes.
            if (length < LRS_MinimumLength || length > LRS_MaxLength || width > LRS_MaxWidth || height > LRS_MaxHeight || totalHeightForDelivery > LRS_MaxHeightForDelivery)
            {
                return null;
            }

            var lengthRules = _cache.LengthRules.GetAll(OFF_Id, Id);
            // The sort uses the rule type's own comparison, and that order decides which rule wins
            // because the loop returns at the first match.
            lengthRules.Sort();

            foreach (var lengthRule in lengthRules)
            {
                // A rule applies only when each of its non-null thresholds is at or below the
                // matching value: width, height, depth against length, and weight. A null
                // threshold is ignored.
                if ((lengthRule.LRU_Width != null && lengthRule.LRU_Width > width) || (lengthRule.LRU_Height != null && lengthRule.LRU_Height > height) || (lengthRule.LRU_Depth != null && lengthRule.LRU_Depth > length) || (lengthRule.LRU_Weight != null && lengthRule.LRU_Weight > weight))
                {
                    continue;
                }

                // A fixed weight takes priority over a factor, and both are raised to
                // LRS_LowestLengthWeight, or to 0 when it is null. For example, factor 1.5 on
                // length 3 gives 4.5, which a lowest weight of 5 lifts to 5.
                if (lengthRule.LRU_FixedWeight != null)
                {
                    return Math.Max(lengthRule.LRU_FixedWeight.Value, LRS_LowestLengthWeight ?? 0);
                }
                else if (lengthRule.LRU_LengthWeightFactor != null)
                {
                    return Math.Max(length * lengthRule.LRU_LengthWeightFactor.Value, LRS_LowestLengthWeight ?? 0);
                }
                else
                {
                    // A matching rule with neither a fixed weight nor a factor yields null without
                    // trying later rules.
                    return null;
                }
            }

            // Reached when the set has no rules or none of them matches.
            return null;
        }

        #endregion

        #region Constructors

        public LengthRuleSet(ICache cache)
        {
            _cache = cache;
        }

        #endregion
    }
}
