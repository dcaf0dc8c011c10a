using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.Data.AutoComplete
{
    /// <summary>
    /// Base resource provider for resource auto completion
    /// </summary>
    public abstract class AutoCompleteProviderResource: AutoCompleteProviderBase
    {

        protected readonly IAutoCompleteItemResourceFactory _autoCompleteItemResourceFactory;
        protected readonly ICache _cache;

        /// <summary>
        /// Office Id of the order
        /// </summary>
        private readonly int _OFF_Id;


        protected bool _showVehicles = false;

        protected bool _showEmployees = false;

        protected bool _showDrivers = false;

        protected bool _showSubcontractors = false;

        protected bool _showTrailers = false;

        public AutoCompleteProviderResource(IListCollectionViewSafeFactory listCollectionViewSafeFactory, IObservableCollectionExFactory observableCollectionExFactory, IAutoCompleteItemResourceFactory autoCompleteItemResourceFactory, ICache cache, int OFF_Id, bool showVehicles, bool showEmployees, bool showSubcontractors, bool showTrailers) : base(listCollectionViewSafeFactory, observableCollectionExFactory)
        {
            _autoCompleteItemResourceFactory = autoCompleteItemResourceFactory;
            this._cache = cache;
            this._OFF_Id = OFF_Id;
            this._showVehicles = showVehicles;
            this._showEmployees = showEmployees;
            this._showSubcontractors = showSubcontractors;
            this._showTrailers = showTrailers;

            // A single character is enough to start a search.
            MinSearchLength = 1;
        }


        private static ColumnInformation AddDataGridImageHeader()
        {
            ColumnInformation res = new()
            {
                Type = ColumnInformation.Types.ImageType,
                Binding = "Image"
            };


            return res;
        }


        /// <summary>
        /// Returns the grid columns for the data grid
        /// </summary>
        /// <returns></returns>
        public override List<ColumnInformation> GetColumns()
        {
            List<ColumnInformation> res = new() { AddDataGridImageHeader() };

            ColumnInformation code = new()
            {
                Header = TerminologyProvider.GetTerminology("COMMON_Code"),
                Binding = "Code",
            };
            res.Add(code);
            ColumnInformation name = new()
            {
                Header = TerminologyProvider.GetTerminology("COMMON_Name"),
                Binding = "Name",
            };
            res.Add(name);
            ColumnInformation officeCode = new()
            {
                Header = TerminologyProvider.GetTerminology("ORD_LVH_OfficeCode"),
                Binding = "OfficeCode",
            };
            res.Add(officeCode);


            return res;
        }


        /// <summary>
        /// resourceTypeOrder is a tie-break for the sort: 0 or 1 for vehicles and trailers, 1 or 2
        /// for drivers and employees, 3 for subcontractors.
        /// </summary>
        private AutoCompleteItemResource CreateResourceItem(ICacheItemInterface r, ImagePositions image, int resourceTypeOrder = 0)
        {
            AutoCompleteItemResource v = _autoCompleteItemResourceFactory.Create();
            v.ImageIndex = image;
            v.Code = r.Code;
            v.Name = r.Name;
            v.Id = r.Id;
            v.OFF_Id = r.OFF_Id;
            v.ResourceTypeOrder = resourceTypeOrder;

            return v;
        }


        public override bool DontCacheKeywordSearches
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds Data from the cache on every search; the keyword is not used to narrow the
        /// cache reads, so FilterDataItem does the matching afterwards.
        /// </summary>
        protected override bool DatabaseSearch(string keyword)
        {
            List<AutoCompleteItemResource> dataStore = new();

            //prepare vehicle and driver
            int vehType = 0;
            int driverType = 1;

            // An office id of 0 skips the office lookup and falls to the driver-office ordering,
            // so vehicles get order 1 and drivers 2.
            if (_OFF_Id != 0 && _cache.Offices.GetSingle(_OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.MRT_MasterResourceType_Vehicles)
            {
                //office is vehicle office
                vehType = 0;
                driverType = 1;

            }
            else
            {
                //office is driver office
                vehType = 1;
                driverType = 2;
            }


            // kw is computed but never read below; the cache calls take only the office id.
            string kw = keyword.Replace("*", "").ToUpper();

            if (_showVehicles)
                foreach (var r in _cache.ResourceLookup.GetVehiclesForAllOffices(_OFF_Id).ConvertAll(r => (ICacheItemInterface)r))
                    if (r.Active) dataStore.Add(CreateResourceItem(r, ImagePositions.Vehicle, vehType));

            // Drivers are skipped when employees are shown, so a driver who is also an employee is
            // never listed twice. Unlike the other lists, drivers are added without an Active
            // check.
            if(_showDrivers && !_showEmployees)
                foreach (var r in _cache.ResourceLookup.GetDriversForAllOffices(_OFF_Id).ConvertAll(r => (ICacheItemInterface)r))
                    dataStore.Add(CreateResourceItem(r, ImagePositions.Employee, driverType));  // Driver

            if (_showEmployees)
                foreach (var r in _cache.ResourceLookup.GetEmployeesForAllOffices(_OFF_Id).ConvertAll(r => (ICacheItemInterface)r))
                    if (r.Active) dataStore.Add(CreateResourceItem(r, ImagePositions.Employee, driverType)); // Employee

            if (_showSubcontractors)
                foreach (var r in _cache.ResourceLookup.GetSubcontractorsForAllOffices(_OFF_Id).ConvertAll(r => (ICacheItemInterface)r))
                    if (r.Active) dataStore.Add(CreateResourceItem(r, ImagePositions.SubcontractorImageIndex, 3));  // Subcontractor

            // Trailers share the vehicle image, so SelectResultItem tells them apart only by the
            // provider type.
            if (_showTrailers)
                foreach (var r in _cache.ResourceLookup.GetTrailersForAllOffices(_OFF_Id).ConvertAll(r => (ICacheItemInterface)r))
                    if (r.Active) dataStore.Add(CreateResourceItem(r, ImagePositions.Vehicle, vehType));  // Trailers

            // Sorting puts the order's own office first; ResourceTypeOrder only breaks ties
            // between equal code and name.
            ResourceComparer comparer = new(_OFF_Id);
            dataStore.Sort(comparer);
            // Data is cleared only after the new list is fully built, so a failing cache read
            // leaves the previous results in place.
            Data.Clear();
            Data.AddRange(dataStore);

            return true;
        }
        /// <summary>
        /// Result items can never be deleted from this provider.
        /// </summary>
        public override bool DeleteResultItem(AutoCompleteItemBase itm)
        {
            return false;
        }

        protected override bool FilterDataItem(AutoCompleteItemBase data, string keyword)
        {
            // Items of any other type never match.
            if (data is not AutoCompleteItemResource rdata) return false;

            // Matching is a prefix match on code or name, ignoring case in the current culture.
            if (rdata.Code.StartsWith(keyword, StringComparison.CurrentCultureIgnoreCase) ||
                rdata.Name.StartsWith(keyword, StringComparison.CurrentCultureIgnoreCase))
                return true;

            return false;

        }
    }
}
