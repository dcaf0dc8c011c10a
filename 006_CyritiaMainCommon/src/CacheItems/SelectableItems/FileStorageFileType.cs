/*
 * Holds one cached file type record. FFT_Id and FFT_Name sit on the base Id and Name, while
 * FFD_POT_Id, FFD_ShowOnWeb and FFD_IncludeWithInvoice live in _model. Load fills them from a
 * Model.Cache.FileStorageFileType, and GetData retrieves records by OFF_Id and ids.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Container = Microsoft.Extensions.DependencyInjection.ServiceCollection;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class FileStorageFileType : CacheItem<Model.Cache.FileStorageFileType>
    {
        public int FFT_Id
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
        /// The FFD_ prefix on this id and the two flags matches the fields on _model, not the FFT_
        /// prefix used for the id and name.
        /// </summary>
        public int FFD_POT_Id
        {
            get => _model.FFD_POT_Id;
            private set
            {
                if (_model.FFD_POT_Id != value)
                {
                    _model.FFD_POT_Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FFT_Name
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
        public bool FFD_ShowOnWeb
        {
            get => _model.FFD_ShowOnWeb;
            private set
            {
                if (_model.FFD_ShowOnWeb != value)
                {
                    _model.FFD_ShowOnWeb = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FFD_IncludeWithInvoice
        {
            get => _model.FFD_IncludeWithInvoice;
            private set
            {
                if (_model.FFD_IncludeWithInvoice != value)
                {
                    _model.FFD_IncludeWithInvoice = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// parentIds is not used.
        /// </summary>
        public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetFileStorageFileTypes(OFF_Id, ids);
        }

        /// <summary>
        /// Sets the name after the flags. Each setter is independent, so the order affects only the
        /// sequence of notifications, not the stored values.
        /// </summary>
        public override void Load(Model.Cache.FileStorageFileType model)
        {
            OFF_Id = model.OFF_Id;
            FFT_Id = model.Id;
            FFD_POT_Id = model.FFD_POT_Id;
            FFD_ShowOnWeb = model.FFD_ShowOnWeb;
            FFD_IncludeWithInvoice = model.FFD_IncludeWithInvoice;
            FFT_Name = model.Name;
        }
    }
}
