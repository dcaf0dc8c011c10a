using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using System;

namespace Cyritia.Main.Order.Data.AutoComplete
{
    public class AutoCompleteProviderResourceHelperFactory: IAutoCompleteProviderResourceHelperFactory
    {
        readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        readonly Lazy<IAutoCompleteItemResourceFactory> _autoCompleteItemResourceFactory;
        readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        readonly ICache _cache;

        public AutoCompleteProviderResourceHelperFactory(Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory, Lazy<IAutoCompleteItemResourceFactory> autoCompleteItemResourceFactory, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, ICache cache)
        {
            this._listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            this._autoCompleteItemResourceFactory = autoCompleteItemResourceFactory;
            this._observableCollectionExFactory = observableCollectionExFactory;
            this._cache = cache;
        }
        /// <summary>
        /// The lazy factories are resolved only when the first provider is created.
        /// </summary>
        public AutoCompleteProviderResourceHelper Create(int OFF_Id, ResourceHelper resourceHelper, AutoCompleteProviderResourceHelper.Types type)
        {
            return new AutoCompleteProviderResourceHelper(_listCollectionViewSafeFactory.Value, _autoCompleteItemResourceFactory.Value, _observableCollectionExFactory.Value, _cache, OFF_Id, resourceHelper, type);
        }
    }

    /// <summary>
    /// Resourcen provider for helper (set resources in a fast way direectly in the datagrid)
    /// </summary>
    public class AutoCompleteProviderResourceHelper : AutoCompleteProviderResource
    {
        /// <summary>
        /// bounded resource helper
        /// </summary>
        private readonly ResourceHelper _resourceHelper;

        private readonly Types _type;

        /// <summary>
        /// All show flags start false in the base; the constructor switch turns on only the lists
        /// the type needs.
        /// </summary>
        public AutoCompleteProviderResourceHelper(IListCollectionViewSafeFactory listCollectionViewSafeFactory, IAutoCompleteItemResourceFactory autoCompleteItemResourceFactory, IObservableCollectionExFactory observableCollectionExFactory, ICache cache, int OFF_Id, ResourceHelper resourceHelper, Types type) : base(listCollectionViewSafeFactory, observableCollectionExFactory, autoCompleteItemResourceFactory, cache, OFF_Id, false, false, false, false)
        {
            this._resourceHelper = resourceHelper;
            this._type = type;

            switch (type)
            {
                // The primary resource follows the office's master resource type: vehicles for a
                // vehicle office, drivers otherwise. Subcontractors are always offered as primary
                // resources.
                case Types.PrimaryResource:
                    // GetSingle is called without an office-id check, unlike DatabaseSearch, so
                    // OFF_Id must name an existing office here.
                    if (_cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.MRT_MasterResourceType_Vehicles)
                    {
                        _showVehicles = true;
                    }
                    else
                    {
                        _showDrivers = true;

                    }


                    _showSubcontractors = true;
                    break;
                // The secondary resource is the opposite of the primary one and never offers
                // subcontractors or trailers.
                case Types.SecondaryResource:
                    if (_cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.MRT_MasterResourceType_Vehicles)
                    {
                        _showDrivers = true;

                    }
                    else
                    {
                        _showVehicles = true;

                    }

                    break;
                case Types.Trailer:
                    _showTrailers = true;
                    break;
                case Types.Vehicle:
                    _showVehicles = true;
                    break;
                case Types.Employee:
                    _showEmployees = true;
                    break;
                case Types.Driver:
                    _showDrivers = true;
                    break;
            }
        }




        public override bool SelectResultItem(AutoCompleteItemBase itm)
        {
            if (itm is not AutoCompleteItemResource ritm)
                return false;

            // The image index is the only thing that tells the resource kind apart here; employees
            // and drivers both map to SetDriver.
            if (ritm.ImageIndex == ImagePositions.Vehicle)
            {
                // Trailers carry the vehicle image, so the provider type decides between
                // SetTrailer and SetVehicle.
                if (_type == Types.Trailer)
                {
                    _resourceHelper.SetTrailer(ritm.OFF_Id, ritm.Id);
                }
                else
                {
                    _resourceHelper.SetVehicle(ritm.OFF_Id, ritm.Id);
                }
            }
            else if (ritm.ImageIndex == ImagePositions.SubcontractorImageIndex)
            {
                _resourceHelper.SetSubcontractor(ritm.OFF_Id, ritm.Id);
            }
            else if (ritm.ImageIndex == ImagePositions.Employee)
            {
                _resourceHelper.SetDriver(ritm.OFF_Id, ritm.Id);
            }


            // Always returns false, after handing the choice to the resource helper.
            return false;
        }

        public enum Types
        {
            /// <summary>
            /// Vehicle if office is driver office, otherwiser driver
            /// </summary>
            PrimaryResource = 1,
            /// <summary>
            /// opposite to primary, trailer is not shown
            /// </summary>
            SecondaryResource,
            /// <summary>
            /// Trailer
            /// </summary>
            Trailer,
            /// <summary>
            /// Vehicle
            /// </summary>
            Vehicle,
            /// <summary>
            /// All Empoyees
            /// </summary>
            Employee,
            /// <summary>
            /// Driver
            /// </summary>
            Driver,
        }

    }
}
