/*
 * Exposes one cached home delivery setting: nullable minute, day and second counts, a nullable
 * LocalTime deadline, a name and a range of bool switches. It also exposes the notification
 * preferences tied to the setting. GetData fetches the settings of an OFF_Id for given ids, and
 * Load copies a Model.Cache.HomeDeliverySetting field by field through private setters that notify
 * only on change. Most values are stored on the wrapped _model, with Id, Name and Active on the
 * CacheItem base. The ICache passed to the constructor is kept so that NotificationPreferences can
 * look up matching preferences on demand, filtering by OFF_Id and HSE_Id.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using NotificationPreference = Cyritia.Main.Common.CacheItems.DataItems.NotificationPreference;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>Hjemmelevering.</summary>
    public class HomeDeliverySetting : CacheItem<Model.Cache.HomeDeliverySetting>
    {
        #region Private fields

        /// <summary>
        /// This is the cache handle supplied by the constructor, and within this class only
        /// NotificationPreferences uses it. Being protected and readonly, subclasses can read it
        /// but it cannot be replaced after construction. If null was passed, reading
        /// NotificationPreferences throws NullReferenceException.
        /// </summary>
        protected readonly ICache _cache;

        #endregion



        #region Public properties

        public int HSE_Id
        {
            get => Id;

            #region private set
            private set
            {
                // HSE_Id is written and announced only when it differs. NotificationPreferences
                // filters on this value, so it must hold the loaded id before that property is
                // read.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("HSE_Id");
                }
            }
            #endregion
        }

        public int HSE_ROG_Id
        {
            get => _model.HSE_ROG_Id;

            #region private set
            private set
            {
                if (_model.HSE_ROG_Id != value)
                {
                    _model.HSE_ROG_Id = value;
                    OnPropertyChanged("HSE_ROG_Id");
                }
            }
            #endregion
        }

        public int? HSE_EstimatedTimesRoundingMinutes
        {
            // This property reads and writes the wrapped _model, so _model must be non-null. The
            // same holds for every property from here on except HSE_Name and HSE_Active, which use
            // the base.
            get => _model.HSE_EstimatedTimesRoundingMinutes;

            #region private set
            private set
            {
                // The nullable comparison is lifted: null over null counts as equal and stays
                // silent, while 15 replaced by null, or null replaced by 15, counts as a change
                // and notifies.
                if (_model.HSE_EstimatedTimesRoundingMinutes != value)
                {
                    _model.HSE_EstimatedTimesRoundingMinutes = value;
                    OnPropertyChanged("HSE_EstimatedTimesRoundingMinutes");
                }
            }
            #endregion
        }

        public int? HSE_EstimatedTimesMinutesBefore
        {
            get => _model.HSE_EstimatedTimesMinutesBefore;

            #region private set
            private set
            {
                if (_model.HSE_EstimatedTimesMinutesBefore != value)
                {
                    _model.HSE_EstimatedTimesMinutesBefore = value;
                    OnPropertyChanged("HSE_EstimatedTimesMinutesBefore");
                }
            }
            #endregion
        }

        public int? HSE_EstimatedTimesMinutesAfter
        {
            get => _model.HSE_EstimatedTimesMinutesAfter;

            #region private set
            private set
            {
                if (_model.HSE_EstimatedTimesMinutesAfter != value)
                {
                    _model.HSE_EstimatedTimesMinutesAfter = value;
                    OnPropertyChanged("HSE_EstimatedTimesMinutesAfter");
                }
            }
            #endregion
        }

        public int? HSE_DaysAvailableForChange
        {
            // Day counts are stored exactly as given. No range is checked here, so zero, negative
            // or null values pass through unchanged.
            get => _model.HSE_DaysAvailableForChange;

            #region private set
            private set
            {
                if (_model.HSE_DaysAvailableForChange != value)
                {
                    _model.HSE_DaysAvailableForChange = value;
                    OnPropertyChanged("HSE_DaysAvailableForChange");
                }
            }
            #endregion
        }

        public int? HSE_MinusDaysAvailableForChange
        {
            get => _model.HSE_MinusDaysAvailableForChange;

            #region private set
            private set
            {
                if (_model.HSE_MinusDaysAvailableForChange != value)
                {
                    _model.HSE_MinusDaysAvailableForChange = value;
                    OnPropertyChanged("HSE_MinusDaysAvailableForChange");
                }
            }
            #endregion
        }

        public string? HSE_Name
        {
            get => Name;

            #region private set
            private set
            {
                // Name is nullable in this class. String != compares ordinally, so null over null
                // is silent, while null over "A" or "a" over "A" notifies.
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("HSE_Name");
                }
            }
            #endregion
        }

        public LocalTime? HSE_DeadlineForDateChange
        {
            get => _model.HSE_DeadlineForDateChange;

            #region private set
            private set
            {
                // LocalTime? uses NodaTime value equality. A deadline of 14:00 loaded over 14:00
                // raises nothing, and replacing 14:00 by null notifies.
                if (_model.HSE_DeadlineForDateChange != value)
                {
                    _model.HSE_DeadlineForDateChange = value;
                    OnPropertyChanged("HSE_DeadlineForDateChange");
                }
            }
            #endregion
        }

        public bool HSE_ActivateRating
        {
            get => _model.HSE_ActivateRating;

            #region private set
            private set
            {
                // Like every bool switch below, this one notifies only when it flips between true
                // and false.
                if (_model.HSE_ActivateRating != value)
                {
                    _model.HSE_ActivateRating = value;
                    OnPropertyChanged("HSE_ActivateRating");
                }
            }
            #endregion
        }

        public bool HSE_ActivateRatingComment
        {
            get => _model.HSE_ActivateRatingComment;

            #region private set
            private set
            {
                if (_model.HSE_ActivateRatingComment != value)
                {
                    _model.HSE_ActivateRatingComment = value;
                    OnPropertyChanged("HSE_ActivateRatingComment");
                }
            }
            #endregion
        }

        public bool HSE_MustChangeDate
        {
            get => _model.HSE_MustChangeDate;

            #region private set
            private set
            {
                if (_model.HSE_MustChangeDate != value)
                {
                    _model.HSE_MustChangeDate = value;
                    OnPropertyChanged("HSE_MustChangeDate");
                }
            }
            #endregion
        }

        public bool HSE_CanChangeDate
        {
            get => _model.HSE_CanChangeDate;

            #region private set
            private set
            {
                if (_model.HSE_CanChangeDate != value)
                {
                    _model.HSE_CanChangeDate = value;
                    OnPropertyChanged("HSE_CanChangeDate");
                }
            }
            #endregion
        }

        public bool HSE_AcceptDate
        {
            get => _model.HSE_AcceptDate;

            #region private set
            private set
            {
                if (_model.HSE_AcceptDate != value)
                {
                    _model.HSE_AcceptDate = value;
                    OnPropertyChanged("HSE_AcceptDate");
                }
            }
            #endregion
        }

        public bool HSE_SaturdayIsAllowedDate
        {
            get => _model.HSE_SaturdayIsAllowedDate;

            #region private set
            private set
            {
                if (_model.HSE_SaturdayIsAllowedDate != value)
                {
                    _model.HSE_SaturdayIsAllowedDate = value;
                    OnPropertyChanged("HSE_SaturdayIsAllowedDate");
                }
            }
            #endregion
        }

        public bool HSE_SundayIsAllowedDate
        {
            get => _model.HSE_SundayIsAllowedDate;

            #region private set
            private set
            {
                if (_model.HSE_SundayIsAllowedDate != value)
                {
                    _model.HSE_SundayIsAllowedDate = value;
                    OnPropertyChanged("HSE_SundayIsAllowedDate");
                }
            }
            #endregion
        }

        public bool HSE_DateTimeSelectionFromRouteSuggestions
        {
            get => _model.HSE_DateTimeSelectionFromRouteSuggestions;

            #region private set
            private set
            {
                if (_model.HSE_DateTimeSelectionFromRouteSuggestions != value)
                {
                    _model.HSE_DateTimeSelectionFromRouteSuggestions = value;
                    OnPropertyChanged("HSE_DateTimeSelectionFromRouteSuggestions");
                }
            }
            #endregion
        }

        public bool HSE_DateTimeSelectionShowTimes
        {
            get => _model.HSE_DateTimeSelectionShowTimes;

            #region private set
            private set
            {
                if (_model.HSE_DateTimeSelectionShowTimes != value)
                {
                    _model.HSE_DateTimeSelectionShowTimes = value;
                    OnPropertyChanged("HSE_DateTimeSelectionShowTimes");
                }
            }
            #endregion
        }

        public bool HSE_CanChangeEntryCode
        {
            get => _model.HSE_CanChangeEntryCode;

            #region private set
            private set
            {
                if (_model.HSE_CanChangeEntryCode != value)
                {
                    _model.HSE_CanChangeEntryCode = value;
                    OnPropertyChanged("HSE_CanChangeEntryCode");
                }
            }
            #endregion
        }

        public bool HSE_CanChangeSenderInstruction
        {
            get => _model.HSE_CanChangeSenderInstruction;

            #region private set
            private set
            {
                if (_model.HSE_CanChangeSenderInstruction != value)
                {
                    _model.HSE_CanChangeSenderInstruction = value;
                    OnPropertyChanged("HSE_CanChangeSenderInstruction");
                }
            }
            #endregion
        }

        public bool HSE_AllowDeliveryNotHome
        {
            get => _model.HSE_AllowDeliveryNotHome;

            #region private set
            private set
            {
                if (_model.HSE_AllowDeliveryNotHome != value)
                {
                    _model.HSE_AllowDeliveryNotHome = value;
                    OnPropertyChanged("HSE_AllowDeliveryNotHome");
                }
            }
            #endregion
        }

        public bool HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest
        {
            get => _model.HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest;

            #region private set
            private set
            {
                if (_model.HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest != value)
                {
                    _model.HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest = value;
                    OnPropertyChanged("HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest");
                }
            }
            #endregion
        }

        public int? HSE_ServiceTimeFirstStopSeconds
        {
            // As with the other int? settings, a null is kept as null here rather than being
            // turned into 0.
            get => _model.HSE_ServiceTimeFirstStopSeconds;

            #region private set
            private set
            {
                if (_model.HSE_ServiceTimeFirstStopSeconds != value)
                {
                    _model.HSE_ServiceTimeFirstStopSeconds = value;
                    OnPropertyChanged("HSE_ServiceTimeFirstStopSeconds");
                }
            }
            #endregion
        }

        public int? HSE_ServiceTimeAdditionalStopSeconds
        {
            get => _model.HSE_ServiceTimeAdditionalStopSeconds;

            #region private set
            private set
            {
                if (_model.HSE_ServiceTimeAdditionalStopSeconds != value)
                {
                    _model.HSE_ServiceTimeAdditionalStopSeconds = value;
                    OnPropertyChanged("HSE_ServiceTimeAdditionalStopSeconds");
                }
            }
            #endregion
        }

        public bool HSE_Active
        {
            // Active sits on the base, so HSE_Active and the base Active always agree.
            get => Active;

            #region private set
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged("HSE_Active");
                }
            }
            #endregion            
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // The settings come from GetHomeDeliverySettings, filtered by OFF_Id and ids.
            return cacheDataSource.GetHomeDeliverySettings(OFF_Id, ids);
        }

        /// <inheritdoc />
        public override void Load(Model.Cache.HomeDeliverySetting model)
        {
            // Each assignment goes through a private setter in the order listed, so every changed
            // field gets its own OnPropertyChanged call, starting with HSE_Id.
            HSE_Id = model.Id;
            HSE_ROG_Id = model.HSE_ROG_Id;
            HSE_EstimatedTimesRoundingMinutes = model.HSE_EstimatedTimesRoundingMinutes;
            HSE_EstimatedTimesMinutesBefore = model.HSE_EstimatedTimesMinutesBefore;
            HSE_EstimatedTimesMinutesAfter = model.HSE_EstimatedTimesMinutesAfter;
            HSE_DaysAvailableForChange = model.HSE_DaysAvailableForChange;
            HSE_MinusDaysAvailableForChange = model.HSE_MinusDaysAvailableForChange;
            // Id, Name and IsActive come from the model's general members, and all other values
            // come from members with matching HSE_ names.
            HSE_Name = model.Name;
            HSE_DeadlineForDateChange = model.HSE_DeadlineForDateChange;
            HSE_ActivateRating = model.HSE_ActivateRating;
            HSE_ActivateRatingComment = model.HSE_ActivateRatingComment;
            HSE_MustChangeDate = model.HSE_MustChangeDate;
            HSE_CanChangeDate = model.HSE_CanChangeDate;
            HSE_AcceptDate = model.HSE_AcceptDate;
            HSE_SaturdayIsAllowedDate = model.HSE_SaturdayIsAllowedDate;
            HSE_SundayIsAllowedDate = model.HSE_SundayIsAllowedDate;
            HSE_DateTimeSelectionFromRouteSuggestions = model.HSE_DateTimeSelectionFromRouteSuggestions;
            HSE_DateTimeSelectionShowTimes = model.HSE_DateTimeSelectionShowTimes;
            HSE_CanChangeEntryCode = model.HSE_CanChangeEntryCode;
            HSE_CanChangeSenderInstruction = model.HSE_CanChangeSenderInstruction;
            HSE_AllowDeliveryNotHome = model.HSE_AllowDeliveryNotHome;
            HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest = model.HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest;
            HSE_ServiceTimeFirstStopSeconds = model.HSE_ServiceTimeFirstStopSeconds;
            HSE_ServiceTimeAdditionalStopSeconds = model.HSE_ServiceTimeAdditionalStopSeconds;
            HSE_Active = model.IsActive;
        }

        /// <summary>Beskedeinstillinger</summary>
        public List<NotificationPreference> NotificationPreferences
        {
            get
            {
                // A fresh list is built on every read. Callers can add to or remove from it
                // without touching the collection inside the cache, and each read repeats the full
                // scan.
                List<NotificationPreference> notificationPreferences = new List<NotificationPreference>();

                // The scan walks every preference that GetAll returns for this OFF_Id with false
                // as the second argument. Its cost therefore grows with the number of preferences
                // returned, not with the number that match.
                foreach (var item in _cache.NotificationPreferences.GetAll(OFF_Id,false))
                {
                    // A preference is kept when NOP_HSE_Id equals HSE_Id. With HSE_Id 12,
                    // preferences with NOP_HSE_Id 12 are added and one with 7 is skipped. If
                    // nothing matches, the result is an empty list, not null.
                    if (item.NOP_HSE_Id==HSE_Id)
                    {
                        notificationPreferences.Add(item);
                    }
                }

                return notificationPreferences;
            }
        }
        #endregion



        /// <summary>
        /// The constructor only stores the cache. The HSE_ values are filled in later by Load.
        /// </summary>
        public HomeDeliverySetting(ICache cache)
        {
            _cache = cache;
        }
    }
}
