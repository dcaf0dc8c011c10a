/*
 * Represents one cached GIS provider and the capability flags it carries. GetData retrieves the
 * providers of an OFF_Id for the requested ids, and Load copies a Model.Cache.GISProvider into the
 * item through private setters. Id, Name and Active are stored on the CacheItem base, whereas the
 * Map, AddressLocation, Distance, Routing and MultiRouting flags are read and written on the
 * wrapped _model. Unlike GeoZoneCollection, none of the properties carries a DataColumn attribute.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>GIS-udbyder.</summary>
    public class GISProvider : CacheItem<Model.Cache.GISProvider>
    {
        public int GIP_Id
        {
            get => Id;

            #region private set
            private set
            {
                // Only a differing value is stored and announced, so loading Id 3 over Id 3 does
                // nothing.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("GIP_Id");
                }
            }
            #endregion
        }

        public string GIP_Name
        {
            // Name is shared with the base, so GIP_Name and the base Name always return the same
            // value.
            get => Name;

            #region private set
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("GIP_Name");
                }
            }
            #endregion
        }

        public bool GIP_Map
        {
            // The flag is read straight from _model, so this property and the wrapped model share
            // one storage. _model must be non-null or access throws NullReferenceException.
            get => _model.GIP_Map;

            #region private set
            private set
            {
                // For a bool, the guard means notification fires only on a flip, for example from
                // false to true. Setting true over true is silent.
                if (_model.GIP_Map != value)
                {
                    _model.GIP_Map = value;
                    OnPropertyChanged("GIP_Map");
                }
            }
            #endregion
        }

        public bool GIP_AddressLocation
        {
            get => _model.GIP_AddressLocation;

            #region private set
            private set
            {
                if (_model.GIP_AddressLocation != value)
                {
                    _model.GIP_AddressLocation = value;
                    OnPropertyChanged("GIP_AddressLocation");
                }
            }
            #endregion
        }

        public bool GIP_Distance
        {
            get => _model.GIP_Distance;

            #region private set
            private set
            {
                if (_model.GIP_Distance != value)
                {
                    _model.GIP_Distance = value;
                    OnPropertyChanged("GIP_Distance");
                }
            }
            #endregion
        }

        public bool GIP_Routing
        {
            get => _model.GIP_Routing;

            #region private set
            private set
            {
                if (_model.GIP_Routing != value)
                {
                    _model.GIP_Routing = value;
                    OnPropertyChanged("GIP_Routing");
                }
            }
            #endregion
        }

        public bool GIP_MultiRouting
        {
            get => _model.GIP_MultiRouting;

            #region private set
            private set
            {
                if (_model.GIP_MultiRouting != value)
                {
                    _model.GIP_MultiRouting = value;
                    OnPropertyChanged("GIP_MultiRouting");
                }
            }
            #endregion
        }

        public bool GIP_Active
        {
            // Active lives on the base, so GIP_Active and Active cannot disagree.
            get => Active;

            #region private set
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged("GIP_Active");
                }
            }
            #endregion
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // Filtering is by OFF_Id and ids, and the providers come back as ResultContainer
            // entries from GetGISProviders.
            return cacheDataSource.GetGISProviders(OFF_Id, ids);
        }

        /// <inheritdoc />
        public override void Load(Model.Cache.GISProvider model)
        {
            // OFF_Id is set first so it is in place before any of the field notifications below
            // are raised.
            OFF_Id = model.OFF_Id;

            GIP_Id = model.Id;
            GIP_Name = model.Name;
            // The capability flags keep their model names, while the model's Id, Name and IsActive
            // map onto the base-backed GIP_ properties.
            GIP_Map = model.GIP_Map;
            GIP_AddressLocation = model.GIP_AddressLocation;
            GIP_Distance = model.GIP_Distance;
            GIP_Routing = model.GIP_Routing;
            GIP_MultiRouting = model.GIP_MultiRouting;
            GIP_Active = model.IsActive;
        }
    }
}
