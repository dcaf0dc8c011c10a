/*
 * Wraps one cached ferry departure record for binding. Each public property reads either a
 * base-class member (Id, Name, Active) or a field of _model. Its private setter writes back only
 * when the value differs, and then calls OnPropertyChanged. Values reach the properties only
 * through Load, which copies a Model.Cache.FerryDeparture field by field, so outside code gets a
 * read-only view. GetData is the fetch step: it asks the server cache interface for departures of
 * one OFF_Id, restricted by ids, and returns its ResultContainer list unchanged.
 */
using NodaTime;
using NodaTime.Text;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Container = Microsoft.Extensions.DependencyInjection.ServiceCollection;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Typed over Model.Cache.FerryDeparture, which is both the type Load accepts and the type
    /// whose fields the non-base properties read and write through _model.
    /// </summary>
    public class FerryDeparture : CacheItem<Model.Cache.FerryDeparture>
    {
        #region properties

        /// <summary>
        /// Surfaces the base Id under the FDE_ name. Because of the equality check in the setter,
        /// Load with an unchanged id raises no change notification.
        /// </summary>
        public int FDE_Id
        {
            get => Id;
            private set 
            {
                if (Id != value) 
                {
                    Id = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// The from and to hub ids are kept as plain ints. Nothing here checks that they differ or
        /// that either hub exists.
        /// </summary>
        public int FDE_HUB_Id_from 
        {
            get => _model.FDE_HUB_Id_from; 
            private set
            {
                if (_model.FDE_HUB_Id_from != value) 
                {
                    _model.FDE_HUB_Id_from = value;
                    OnPropertyChanged();
                }
            }
        }
        public int FDE_HUB_Id_To 
        { 
            get => _model.FDE_HUB_Id_To;
            private set
            {
                if (_model.FDE_HUB_Id_To != value)
                {
                    _model.FDE_HUB_Id_To = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FDE_SplitOnTerminals 
        { 
            get => _model.FDE_SplitOnTerminals;
            private set
            {
                if (_model.FDE_SplitOnTerminals != value)
                {
                    _model.FDE_SplitOnTerminals = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FDE_SetResourceOnSplit 
        { 
            get => _model.FDE_SetResourceOnSplit;
            private set
            {
                if (_model.FDE_SetResourceOnSplit != value)
                {
                    _model.FDE_SetResourceOnSplit = value;
                    OnPropertyChanged();
                }
            }
        }
        public int FDE_OSC_Id 
        {
            get => _model.FDE_OSC_Id; 
            private set
            {
                if (_model.FDE_OSC_Id != value)
                {
                    _model.FDE_OSC_Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public int FDE_SCO_Id 
        { 
            get =>  _model.FDE_SCO_Id;
            private set
            {
                if (_model.FDE_SCO_Id != value)
                {
                    _model.FDE_SCO_Id = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// NodaTime LocalTime is a time of day with no date or time zone, so this value alone
        /// cannot place the departure on a calendar day.
        /// </summary>
        public LocalTime FDE_DepartureTime 
        { 
            get => _model.FDE_DepartureTime;
            private set
            {
                if (_model.FDE_DepartureTime != value)
                {
                    _model.FDE_DepartureTime = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Compared with != on LocalTime, which is value equality, so reloading the same time
        /// raises nothing.
        /// </summary>
        public LocalTime FDE_ArrivalTime 
        { 
            get => _model.FDE_ArrivalTime;
            private set
            {
                if (_model.FDE_ArrivalTime != value)
                {
                    _model.FDE_ArrivalTime = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Stored exactly as given, with no range check, so negative or large values pass through.
        /// </summary>
        public int FDE_PlusDays
        {
            get => _model.FDE_PlusDays; 
            private set
            {
                if (_model.FDE_PlusDays != value)
                {
                    _model.FDE_PlusDays = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Backed by the base Name rather than _model, like FDE_Id and FDE_Active. Load fills it
        /// from model.Name.
        /// </summary>
        public string FDE_Name 
        {
            get => Name; 
            private set 
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FDE_Descr 
        { 
            get => _model.FDE_Descr; 
            private set
            {
                if (_model.FDE_Descr != value)
                {
                    _model.FDE_Descr = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FDE_CombinedTransportName 
        { 
            get => _model.FDE_CombinedTransportName; 
            private set
            {
                if (_model.FDE_CombinedTransportName != value)
                {
                    _model.FDE_CombinedTransportName = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FDE_CombinedTransportId 
        { 
            get => _model.FDE_CombinedTransportId; 
            private set
            {
                if (_model.FDE_CombinedTransportId != value)
                {
                    _model.FDE_CombinedTransportId = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Nullable decimal, and the lifted != treats two nulls as equal. Setting null over null
        /// raises no notification, while changing null to a number or back does. The same holds for
        /// the other three coordinates.
        /// </summary>
        public decimal? FDE_DepartureLongitude 
        { 
            get => _model.FDE_DepartureLongitude; 
            private set
            {
                if (_model.FDE_DepartureLongitude != value)
                {
                    _model.FDE_DepartureLongitude = value;
                    OnPropertyChanged();
                }
            }
        }
        public decimal? FDE_DepartureLatitude 
        { 
            get => _model.FDE_DepartureLatitude; 
            private set
            {
                if (_model.FDE_DepartureLatitude != value)
                {
                    _model.FDE_DepartureLatitude = value;
                    OnPropertyChanged();
                }
            }
        }
        public decimal? FDE_ArrivalLongitude 
        { 
            get => _model.FDE_ArrivalLongitude; 
            private set
            {
                if (_model.FDE_ArrivalLongitude != value)
                {
                    _model.FDE_ArrivalLongitude = value;
                    OnPropertyChanged();
                }
            }
        }
        public decimal? FDE_ArrivalLatitude 
        { 
            get => _model.FDE_ArrivalLatitude; 
            private set
            {
                if (_model.FDE_ArrivalLatitude != value)
                {
                    _model.FDE_ArrivalLatitude = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FDE_Active 
        { 
            get => Active; 
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        /// <summary>
        /// parentIds is accepted to match the shared signature but is not passed on. The source
        /// call filters by OFF_Id and ids only.
        /// </summary>
        public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetFerryDepartures(OFF_Id, ids);
        }

        /// <summary>
        /// Copies every field in a fixed order, OFF_Id first. Each wrapped setter fires
        /// OnPropertyChanged only for a field whose value actually changed, so reloading an
        /// identical model fires none from the wrappers. model.Name and model.IsActive map to
        /// FDE_Name and FDE_Active.
        /// </summary>
        public override void Load(Model.Cache.FerryDeparture model)
        {
            // Assigned straight to the base member with no wrapper, so this class raises no
            // notification for it.
            OFF_Id = model.OFF_Id;
            FDE_Id = model.Id;
            FDE_HUB_Id_from = model.FDE_HUB_Id_from;
            FDE_HUB_Id_To = model.FDE_HUB_Id_To;
            FDE_SplitOnTerminals = model.FDE_SplitOnTerminals;
            FDE_SetResourceOnSplit = model.FDE_SetResourceOnSplit;
            FDE_OSC_Id = model.FDE_OSC_Id;
            FDE_SCO_Id = model.FDE_SCO_Id;
            FDE_DepartureTime = model.FDE_DepartureTime;
            FDE_ArrivalTime = model.FDE_ArrivalTime;
            FDE_PlusDays = model.FDE_PlusDays;
            FDE_Name = model.Name;
            FDE_Descr = model.FDE_Descr;
            FDE_CombinedTransportId = model.FDE_CombinedTransportId;
            FDE_CombinedTransportName = model.FDE_CombinedTransportName;
            FDE_DepartureLongitude = model.FDE_DepartureLongitude;
            FDE_DepartureLatitude = model.FDE_DepartureLatitude;
            FDE_ArrivalLongitude = model.FDE_ArrivalLongitude;
            FDE_ArrivalLatitude = model.FDE_ArrivalLatitude;
            FDE_Active = model.IsActive;
        }
    }
}
