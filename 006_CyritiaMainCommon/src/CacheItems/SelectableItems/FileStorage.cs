/*
 * Exposes one cached file storage definition as read-only properties that notify on change.
 * FST_Id, FST_Name and FST_Active map onto the base Id, Name and Active, and the rest map onto
 * fields of _model. Load copies a Model.Cache.FileStorage into them, and each private setter calls
 * OnPropertyChanged only on a real change. GetData fetches storages for an OFF_Id and an id list
 * from the server cache interface.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class FileStorage : CacheItem<Model.Cache.FileStorage>
    {
        /// <summary>
        /// Backed by the base Id. The private setter means only Load changes it.
        /// </summary>
        public int FST_Id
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
        /// Plain int copied from model.FST_FFT_Id; no lookup or validation is done here.
        /// </summary>
        public int FST_FFT_Id
        {
            get => _model.FST_FFT_Id;
            private set
            {
                if (_model.FST_FFT_Id != value)
                {
                    _model.FST_FFT_Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FST_Name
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
        /// <summary>
        /// String != is ordinal value equality, so null and an empty string count as different, and
        /// switching between them raises a notification.
        /// </summary>
        public string FST_SourceFolder
        {
            get => _model.FST_SourceFolder;
            private set
            {
                if (_model.FST_SourceFolder != value)
                {
                    _model.FST_SourceFolder = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FST_MatchByFreightBillNumber
        {
            get => _model.FST_MatchByFreightBillNumber;
            private set
            {
                if (_model.FST_MatchByFreightBillNumber != value)
                {
                    _model.FST_MatchByFreightBillNumber = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Poller and reader class names and their settings are kept as opaque strings. This class
        /// neither parses nor instantiates them.
        /// </summary>
        public string FST_PollerClass
        {
            get => _model.FST_PollerClass;
            private set
            {
                if (_model.FST_PollerClass != value)
                {
                    _model.FST_PollerClass = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FST_PollerSettings
        {
            get => _model.FST_PollerSettings;
            private set
            {
                if (_model.FST_PollerSettings != value)
                {
                    _model.FST_PollerSettings = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FST_ReaderClass
        {
            get => _model.FST_ReaderClass;
            private set
            {
                if (_model.FST_ReaderClass != value)
                {
                    _model.FST_ReaderClass = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FST_ReaderSettings
        {
            get => _model.FST_ReaderSettings;
            private set
            {
                if (_model.FST_ReaderSettings != value)
                {
                    _model.FST_ReaderSettings = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FST_Active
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

        /// <summary>
        /// As with the other flat items, parentIds is ignored.
        /// </summary>
        public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetFileStorages(OFF_Id, ids);
        }

        /// <summary>
        /// Maps model.Name and model.IsActive onto FST_Name and FST_Active. Every other field is
        /// copied under the same name.
        /// </summary>
        public override void Load(Model.Cache.FileStorage model)
        {
            OFF_Id = model.OFF_Id;
            FST_Id = model.Id;
            FST_FFT_Id = model.FST_FFT_Id;
            FST_Name = model.Name;
            FST_SourceFolder = model.FST_SourceFolder;
            FST_MatchByFreightBillNumber = model.FST_MatchByFreightBillNumber;
            FST_PollerClass = model.FST_PollerClass;
            FST_PollerSettings = model.FST_PollerSettings;
            FST_ReaderClass = model.FST_ReaderClass;
            FST_ReaderSettings = model.FST_ReaderSettings;
            FST_Active = model.IsActive;
        }
    }
}
