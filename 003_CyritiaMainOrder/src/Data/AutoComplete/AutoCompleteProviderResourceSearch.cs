/*
 * Builds auto-complete providers that report the picked resource back to a parent object. The
 * factory reads each lazy dependency's Value and passes it, together with the office, the type and
 * the parent, into a new provider. The provider turns on base show flags according to its Types
 * value. SelectResultItem hands the chosen item's office id and id back to the parent.
 * ResourceComparer sets the order in which the base DatabaseSearch lists results.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.Data.AutoComplete
{
    public class AutoCompleteProviderResourceSearchFactory: IAutoCompleteProviderResourceSearchFactory
    {
        readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        readonly Lazy<IAutoCompleteItemResourceFactory> _autoCompleteItemResourceFactory;
        readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        readonly ICache _cache;

        public AutoCompleteProviderResourceSearchFactory(Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory, Lazy<IAutoCompleteItemResourceFactory> autoCompleteItemResourceFactory, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, ICache cache)
        {
            this._listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            this._autoCompleteItemResourceFactory = autoCompleteItemResourceFactory;
            this._observableCollectionExFactory = observableCollectionExFactory;
            this._cache = cache;
        }

        public AutoCompleteProviderResourceSearch Create(int OFF_Id, AutoCompleteProviderResourceSearch.Types type, IAutoCompleteResourceSearch parent)
        {
            IListCollectionViewSafeFactory listCollectionViewSafeFactory = _listCollectionViewSafeFactory.Value;
            IAutoCompleteItemResourceFactory autoCompleteItemResourceFactory = _autoCompleteItemResourceFactory.Value;
            IObservableCollectionExFactory observableCollectionExFactory = _observableCollectionExFactory.Value;
            ICache cache = _cache;
            return new AutoCompleteProviderResourceSearch(listCollectionViewSafeFactory, autoCompleteItemResourceFactory, observableCollectionExFactory, cache, OFF_Id, type, parent);
        }

    }
    /// <summary>
    /// Resource provider for loading agent and other resources
    /// </summary>
    public class AutoCompleteProviderResourceSearch : AutoCompleteProviderResource
    {
        /// <summary>
        /// parent instance which the user has selected a resources
        /// </summary>
        private readonly IAutoCompleteResourceSearch _parent;

        public AutoCompleteProviderResourceSearch(IListCollectionViewSafeFactory listCollectionViewSafeFactory, IAutoCompleteItemResourceFactory autoCompleteItemResourceFactory, IObservableCollectionExFactory observableCollectionExFactory, ICache cache, int OFF_Id, Types type, IAutoCompleteResourceSearch parent) : base(listCollectionViewSafeFactory, observableCollectionExFactory, autoCompleteItemResourceFactory, cache, OFF_Id, false, false, false, false)
        {
            this._parent = parent;
            // Vehicle turns on both vehicles and trailers. A type value outside the four cases
            // leaves every flag false, so DatabaseSearch produces an empty list.
            switch (type)
            {
                case Types.Vehicle:
                    _showVehicles = true;
                    _showTrailers = true;
                    break;
                case Types.Driver:
                    _showDrivers = true;
                    break;
                case Types.Employee:
                    _showEmployees = true;
                    break;
                case Types.Subcontractor:
                    _showSubcontractors = true;
                    break;
            }
        }

        public override bool SelectResultItem(AutoCompleteItemBase itm)
        {
            if (itm is AutoCompleteItemResource ritm)
            {
                // Passes this provider as the first argument, so the parent can tell which of its
                // providers made the choice.
                _parent.AutoCompleteResourceSearchSetResource(this, ritm.OFF_Id, ritm.Id);
            }
            // Returns false whether or not a resource was passed on.
            return false;
        }

        public enum Types
        {
            Vehicle = 1,
            Driver = 2,
            Employee = 3,
            Subcontractor = 4
        }
    }

    /// <summary>
    /// Sorts the resources. The resources in the actual office comes first, then 
    /// They are sortet by their code and name
    /// </summary>
    public class ResourceComparer : Comparer<AutoCompleteItemResource>
    {
        public int OFF_Id { get; set; }

        
        public ResourceComparer(int OFF_Id)
        {
            this.OFF_Id = OFF_Id;
        }

        /// <summary>
        /// Ranking order: items whose office matches OFF_Id come first, then code, name,
        /// ResourceTypeOrder and finally Id, each compared only when the earlier keys tie.
        /// </summary>
        public override int Compare(AutoCompleteItemResource x, AutoCompleteItemResource y)
        {
            //office first
            if (x.OFF_Id == OFF_Id && y.OFF_Id != OFF_Id)
            {
                return -1;
            }

            // For example, with OFF_Id 5, an item from office 7 with code "A" sorts after an item
            // from office 5 with code "Z".
            if (x.OFF_Id != OFF_Id && y.OFF_Id == OFF_Id)
            {
                return 1;
            }

            // string.Compare here uses the current culture and is case-sensitive.
            int codeCmp = string.Compare(x.Code, y.Code);
            if (codeCmp != 0)
                return codeCmp;

            int nameCmp = string.Compare(x.Name, y.Name);
            if (nameCmp != 0)
                return nameCmp;

            // For example, a vehicle with rank 0 and a driver with rank 1 that have the same code
            // and name give 0 - 1 = -1, so the vehicle comes first.
            if (x.ResourceTypeOrder != y.ResourceTypeOrder)
                return x.ResourceTypeOrder - y.ResourceTypeOrder;


            return x.Id - y.Id;
        }
    }
}
