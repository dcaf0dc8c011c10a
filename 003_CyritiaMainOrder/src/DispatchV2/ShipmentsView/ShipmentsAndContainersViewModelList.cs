/*
 * Maintains one flat observable list of shipment rows for a single container type, where each
 * shipment row hangs under a container row keyed by OFF_Id and a delivery id. Two dictionaries
 * index the rows: one maps a shipment to its row, the other maps a container key to its container
 * row, and adds and removes keep the list and these dictionaries in step. The two UpdateShipment
 * overloads decide whether a shipment's row is created, refreshed or removed. They create or drop
 * container rows as children come and go, and they raise change notifications unless multiUpdate
 * defers them. Both UpdateShipment overloads and RefreshConsignedShipmentsFilter take one lock
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LocalDate = NodaTime.LocalDate;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public class ShipmentsAndContainersViewModelList
    {
        protected readonly IShipmentRowViewModelFactory _shipmentRowViewModelFactory;
        protected readonly Utility.ICyritiaLogger _cyritiaLogger;

        private readonly Common.ObservableCollectionEx<ShipmentRowViewModel> _items;
        private readonly ShipmentRowViewModel.ContainerTypes _type;
        public void UpdateDelayColors()
        {
            // Runs on a thread-pool task and returns at once without waiting; the loop walks a
            // copy of the items taken at the start, so later adds or removes to the live
            // collection do not affect it.
            Task.Run(() =>
            {
                foreach (var item in new List<ShipmentRowViewModel>(_items))
                {
                    item.UpdateDelayColors();
                }
            });
        }

        /// <summary>
        /// Maps a shipment to the row shown for it as a child; in the ten-argument overload a
        /// container row built from the same shipment is a separate object that lives only in
        /// _containersLookup and _items.
        /// </summary>
        private readonly Dictionary<DatabaseData.ShipmentViewModel, ShipmentRowViewModel> _itemsLookup = new Dictionary<DatabaseData.ShipmentViewModel, ShipmentRowViewModel>();
        /// <summary>
        /// Tuple keys compare by value, so a freshly built key for the same OFF_Id and delivery id
        /// finds the existing container.
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, ShipmentRowViewModel> _containersLookup = new Dictionary<Tuple<int, int>, ShipmentRowViewModel>();

        /// <summary>
        /// Static, so updates across every list instance are serialized; the recursive
        /// UpdateShipment calls below run while it is already held by the same thread.
        /// </summary>
        public static readonly System.Threading.Lock _updateShipmentLock = new System.Threading.Lock();

        public ShipmentsAndContainersViewModelList(IShipmentRowViewModelFactory shipmentRowViewModelFactory, Utility.ICyritiaLogger cyritiaLogger, Common.ObservableCollectionEx<ShipmentRowViewModel> items, ShipmentRowViewModel.ContainerTypes type)
        {
            _shipmentRowViewModelFactory = shipmentRowViewModelFactory;
            _cyritiaLogger = cyritiaLogger;
            _items = items;
            _type = type;
        }

        /// <summary>
        /// Deliveries always key on the shipment's own SHI_DEL_Id. Consignments prefer
        /// SHI_DEL_Id_Consignment, then the shipment's own delivery when that delivery has a
        /// DEL_CNT_Id, and otherwise look for an existing container whose children include the
        /// shipment's delivery. A null result means the shipment has no container here and the
        /// callers reject it.
        /// </summary>
        private Tuple<int, int>? GetContainerKey(DatabaseData.ShipmentViewModel shipment)
        {
            switch (_type)
            {
                case ShipmentRowViewModel.ContainerTypes.Deliveries:
                    return new Tuple<int, int>(shipment.OFF_Id, shipment.SHI_DEL_Id);
                case ShipmentRowViewModel.ContainerTypes.Consignments:
                    if (shipment.SHI_DEL_Id_Consignment != 0)
                    {
                        return new Tuple<int, int>(shipment.OFF_Id, shipment.SHI_DEL_Id_Consignment);
                    }
                    if (shipment.Delivery.DEL_CNT_Id != 0)
                    {
                        return new Tuple<int, int>(shipment.OFF_Id, shipment.SHI_DEL_Id);
                    }
                    // This search applies only to a shipment that already has a row, so it can
                    // find the container the row was placed under earlier.
                    if (_itemsLookup.ContainsKey(shipment))
                    {
                        foreach (var container in _containersLookup.Values)
                        {
                            // Each container's children are read under their own SyncRoot so the
                            // scan does not overlap other code that locks the same collection.
                            lock (container.ContainerChildren.SyncRoot)
                            {
                                foreach (var p in container.ContainerChildren)
                                {
                                    if (p.DEL_Id == shipment.SHI_DEL_Id)
                                    {
                                        return new Tuple<int, int>(container.OFF_Id, container.Shipment.SHI_DEL_Id);
                                    }
                                }
                            }
                        }
                    }
                    return null;
                default:                    
                    return null;
            }
        }

        public bool UpdateShipment(DatabaseData.ShipmentViewModel? shipment, bool toInclude, DispatchWindowViewModel window, bool isAssociated, bool isMatchingSearch, bool isMatchingFilter, bool multiUpdate, DatabaseData.ShipmentViewModel? parent)
        {
            if (shipment is null)
            {
                return false;
            }
            using var scope = _updateShipmentLock.EnterScope();
            var shipmentFound = _itemsLookup.ContainsKey(shipment);
            var isContainer = shipment.Delivery.DEL_CNT_Id > 0;
            // A container shipment that already has a row is always treated as included, so this
            // overload never drops an existing container row through the removal branch.
            toInclude |= shipmentFound && isContainer;
            if (!toInclude && !shipmentFound)
            {
                return false;
            }
            var containerFound = GetContainerKey(shipment);
            if (containerFound is null)
            {
                return false;
            }
            if (toInclude && !shipmentFound)
            {
                var newItem = _shipmentRowViewModelFactory.Create(shipment, _type, window);
                newItem.IsAssociated = isAssociated;
                newItem.IsMatchingSearch = isMatchingSearch;
                newItem.IsMatchingFilter = isMatchingFilter;
                if (isContainer)
                {
                    newItem.IsContainer = true;
                    // An associated container already registered under the key is reused and takes
                    // over the new flags, instead of a second container row being created.
                    if (_containersLookup.TryGetValue(containerFound, out var container) && container.IsAssociated)
                    {                        
                        container.IsAssociated = newItem.IsAssociated;
                        container.IsMatchingSearch = newItem.IsMatchingSearch;
                        container.IsMatchingFilter = newItem.IsMatchingFilter;
                        newItem = container;
                    }
                    else
                    {
                        // TryAdd leaves any container already registered under this key in place.
                        _containersLookup.TryAdd(containerFound, newItem);
                    }
                }
                else
                {
                    // A child needs its container first, so the parent is included recursively as
                    // associated and matching; if parent is null that call returns false at once.
                    if (!_containersLookup.ContainsKey(containerFound))
                    {
                        UpdateShipment(parent, true, window, true, true, true, multiUpdate, null);
                    }
                    // If the container still does not exist, the child is logged and not added, so
                    // no row is ever left without its parent.
                    if (!_containersLookup.TryGetValue(containerFound, out ShipmentRowViewModel? container))
                    {
                        _cyritiaLogger.LogInformation($"Failed creating parent container (Consignment) for SHI_Id={shipment.SHI_Id}");
                        return false;
                    }
                    var parentContainer = container!;
                    newItem.ParentContainer = parentContainer;
                    parentContainer.AddContainerChild(newItem);
                    parentContainer.UpdateCacheValues(multiUpdate);
                    // The empty property name tells bindings that every property of the container
                    // may have changed.
                    parentContainer.OnPropertyChanged("");
                    parentContainer.OnPropertyChanged("FilterChanged");
                }
                _items.Add(newItem, false);
                _itemsLookup[shipment] = newItem;
                if (newItem.ParentContainer != null)
                {
                    newItem.ParentContainer.OnPropertyChanged("FilterChanged");
                }
            }
            else if (!toInclude && shipmentFound)
            {
                if (_containersLookup.TryGetValue(containerFound, out var container))
                {
                    if (isContainer)
                    {
                        container.IsAssociated = true;
                    }
                    else
                    {
                        container.RemoveContainerChild(_itemsLookup[shipment]);
                        container.RemoveConsignment(shipment);
                    }
                    // A container left with no non-associated children, or none visible, is
                    // dropped only if it is itself associated; otherwise it stays and is just
                    // refreshed.
                    if (container.NonAssociatedContainerChildrenCount == 0 || !container.HasVisibleNonAssociatedContainerChildren)
                    {
                        if (container.IsAssociated)
                        {
                            _items.Remove(container);
                            _itemsLookup.Remove(container.Shipment);
                            _containersLookup.Remove(containerFound);
                        }
                        else
                        {
                            if (!multiUpdate)
                            {
                                container.UpdateCacheValues(multiUpdate);
                                container.OnPropertyChanged("");
                                container.OnPropertyChanged("FilterChanged");
                            }
                        }
                    }
                    else
                    {
                        if (!multiUpdate)
                        {
                            container.UpdateCacheValues(multiUpdate);
                            container.OnPropertyChanged("");
                            container.OnPropertyChanged("FilterChanged");
                        }
                    }
                }


                //Always remove the shipment if it was found and expected to not be included anymore
                if (_itemsLookup.TryGetValue(shipment, out var item))
                {
                    _items.Remove(item);
                    _itemsLookup.Remove(shipment);
                }
            }
            else if (toInclude && shipmentFound)
            {
                //Always update the view states if the shipment already exists
                var existingItem = _itemsLookup[shipment];
                existingItem.IsAssociated = isAssociated;
                existingItem.IsMatchingSearch = isMatchingSearch;
                existingItem.IsMatchingFilter = isMatchingFilter;
                if (!multiUpdate)
                {
                    existingItem.UpdateCacheValues(multiUpdate);
                    if (existingItem.ParentContainer != null)
                    {
                        existingItem.ParentContainer.UpdateCacheValues(multiUpdate);
                    }
                    existingItem.OnPropertyChanged("");
                    existingItem.OnPropertyChanged("FilterChanged");
                    if (existingItem.ParentContainer != null)
                    {
                        existingItem.ParentContainer.OnPropertyChanged("");
                        existingItem.ParentContainer.OnPropertyChanged("FilterChanged");
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Unlike the other overload, this one also decides association from related shipments:
        /// currentlyAddingAssociate is true when called for a relative, false or null otherwise. It
        /// returns true when the shipment ends up shown or any relative was added.
        /// </summary>
        public bool UpdateShipment(DatabaseData.ShipmentViewModel? shipment, LocalDate activeDate, bool toInclude, DispatchWindowViewModel window, bool? currentlyAddingAssociate, bool isMatchingSearch, bool isMatchingFilter, bool multiUpdate, List<DatabaseData.ShipmentViewModel>? associatedShipmentCandidates, DatabaseData.ShipmentViewModel? parent)
        {
            using var scope = _updateShipmentLock.EnterScope();
            var shipmentFound = _itemsLookup.ContainsKey(shipment);
            bool result = true;

            // A relative that already has a row is not added again.
            if (currentlyAddingAssociate.GetValueOrDefault(false) && shipmentFound)
            {
                //The candidate is already displayed, so there's no need to add it again through associated shipments
                return false;
            }

            var containerFound = GetContainerKey(shipment);

            if (containerFound is null)
            {
                //shipment not is a valid container
                return false;
            }

            var containerExists = _containersLookup.ContainsKey(containerFound);
            if (containerExists)
            {
                // The shipment is registered with an existing container before any include or
                // remove decision, and the removal paths below unregister it again.
                _containersLookup[containerFound].AddConsignment(shipment);
            }


            // Relatives only join containers that are already shown; they never create one.
            if ((!containerExists && currentlyAddingAssociate.GetValueOrDefault(false)))
            {
                return false;
            }

            if (containerExists && currentlyAddingAssociate.GetValueOrDefault(false))
            {
                toInclude = true;
            }

            // An existing row that would be hidden stays visible, marked associated, if any
            // relative is in the window for activeDate and groupable there and that relative is
            // not itself shown as a normal row. Trashed shipments skip this rescue.
            if (containerExists && shipmentFound && !toInclude && associatedShipmentCandidates is not null && !shipment.SHI_Trashed)
            {
                foreach (var candidate in associatedShipmentCandidates)
                {
                    if (window.ContainsShipment(candidate, activeDate) && window.IncludeGroupedShipment(candidate))
                    {
                        // The item already exists but should be displayed associated because it has a relative in an open window
                        if (!_itemsLookup.ContainsKey(candidate) || !_itemsLookup[candidate].IsAssociated)
                        {
                            _itemsLookup[shipment].IsAssociated = true;
                            toInclude = true;
                        }
                    }
                }
            }
            else
            {
                // In every other case the association mark is cleared, so it must be re-earned on
                // each update.
                if (_itemsLookup.TryGetValue(shipment, out var item))
                {
                    item.IsAssociated = false;
                }
            }

            // A row whose association mark survived, whether kept or just set, stays included.
            if (containerExists && shipmentFound && _itemsLookup[shipment].IsAssociated)
            {
                toInclude = true;
            }

            var containerChildrenWereAdded = false;
            // When the shipment is one of its own candidates, it is kept as an associated row if
            // its container still holds at least one other non-associated child; for example, a
            // container with children A and B keeps A visible while B is shown normally.
            if (containerExists && shipmentFound && !toInclude && associatedShipmentCandidates is not null && associatedShipmentCandidates.Count > 0)
            {
                foreach (var candidate in associatedShipmentCandidates)
                {
                    if (candidate == shipment)
                    {
                        var relativesCount = 0;
                        lock (_containersLookup[containerFound].ContainerChildren.SyncRoot)
                        {
                            foreach (var child in _containersLookup[containerFound].ContainerChildren)
                            {
                                if (child.Shipment != candidate && !child.IsAssociated)
                                {
                                    relativesCount++;
                                }
                            }
                        }
                        if (relativesCount > 0)
                        {
                            containerChildrenWereAdded = true;
                            toInclude = true;
                        }
                    }
                }
            }

            if (shipmentFound && !toInclude)
            {
                if (containerExists)
                {
                    var globalContainer = _containersLookup[containerFound];
                    globalContainer.RemoveContainerChild(_itemsLookup[shipment]);
                    globalContainer.RemoveConsignment(shipment);
                    // A trashed shipment that is the container's own shipment forces the container
                    // to be re-evaluated even when visible children remain.
                    bool isMainShipment = globalContainer.Shipment.SHI_Id == shipment.SHI_Id && shipment.SHI_Trashed;

                    if (globalContainer.NonAssociatedContainerChildrenCount == 0 || !globalContainer.HasVisibleNonAssociatedContainerChildren || isMainShipment)
                    {
                        // If the main shipment is trashed and there are non associated containers remaining, the display of the remaining children should be re-evaluated
                        // as it may be the case that the entire tree was removed because of another window being open. In this case the display for children of the remaining
                        // containers should be updated
                        if (!isMainShipment && globalContainer.NonAssociatedContainerChildrenCount > 0 && (isMatchingFilter && window.HasActiveFilter || isMatchingSearch && window.HasActiveSearch))
                        {
                            if (!multiUpdate)
                            {
                                globalContainer.UpdateCacheValues(multiUpdate);
                                globalContainer.OnPropertyChanged("");
                                globalContainer.OnPropertyChanged("FilterChanged");
                                globalContainer.RefreshContainerChildren();
                            }
                        }
                        else
                        {

                            // Remove all remaining children as far as they have all been processed above and are not displayed as associates
                            lock (globalContainer.ContainerChildren.SyncRoot)
                            {
                                // The children are copied first because RemoveContainerChild
                                // changes the collection being walked.
                                var removables = new List<ShipmentRowViewModel>();
                                removables.AddRange(globalContainer.ContainerChildren);
                                foreach (var removable in removables)
                                {
                                    globalContainer.RemoveContainerChild(removable);
                                    globalContainer.RemoveConsignment(removable.Shipment);
                                    _items.Remove(removable);
                                    _itemsLookup.Remove(removable.Shipment);
                                }
                            }

                            //Remove the container itself
                            _items.Remove(globalContainer);
                            _containersLookup.Remove(containerFound);
                        }
                    }
                    else if (globalContainer.ContainerChildren.Count == 1)
                    {
                        if (!multiUpdate)
                        {
                            globalContainer.UpdateCacheValues(multiUpdate);
                            globalContainer.OnPropertyChanged("");
                            globalContainer.OnPropertyChanged("FilterChanged");
                        }
                    }
                    else
                    {
                        if (!multiUpdate)
                        {
                            globalContainer.UpdateCacheValues(multiUpdate);
                            globalContainer.OnPropertyChanged("");
                            globalContainer.OnPropertyChanged("FilterChanged");
                        }
                    }
                }
                if (_itemsLookup.TryGetValue(shipment, out var item))
                {
                    _items.Remove(item);
                    _itemsLookup.Remove(shipment);
                }

            }
            else if (shipmentFound && toInclude)
            {
                var item = _itemsLookup[shipment]!;
                if (containerChildrenWereAdded)
                {
                    item.IsAssociated = true;
                }
                else if (currentlyAddingAssociate is not null && (currentlyAddingAssociate.GetValueOrDefault() == false) && item.IsAssociated)
                {
                    item.IsAssociated = false;
                }
                item.IsMatchingSearch = isMatchingSearch;
                item.IsMatchingFilter = isMatchingFilter;
                if (!multiUpdate)
                {
                    item.UpdateCacheValues(multiUpdate);
                    if (item.ParentContainer != null)
                    {
                        item.ParentContainer.UpdateCacheValues(multiUpdate);
                    }
                    item.OnPropertyChanged("");
                    item.OnPropertyChanged("FilterChanged");
                    if (item.ParentContainer != null)
                    {
                        item.ParentContainer.OnPropertyChanged("");
                        item.ParentContainer.OnPropertyChanged("FilterChanged");
                    }
                }
            }
            else if (!shipmentFound && toInclude)
            {
                // Create a shipment container if necessary
                ShipmentRowViewModel? globalContainer = null;
                bool createContainer = false;
                if (!containerExists)
                {
                    // For consignments with a known parent, the container row is built from the
                    // parent shipment; otherwise it is built from the shipment itself, alongside a
                    // separate child row for it.
                    if (_type == ShipmentRowViewModel.ContainerTypes.Consignments && parent is not null)
                    {
                        globalContainer = _shipmentRowViewModelFactory.Create(parent, _type, window);
                    }
                    else
                    {
                        globalContainer = _shipmentRowViewModelFactory.Create(shipment, _type, window);
                    }
                    globalContainer.IsContainer = true;
                    createContainer = true;
                }
                else
                {
                    globalContainer = _containersLookup[containerFound];
                }

                var newItem = _shipmentRowViewModelFactory.Create(shipment, _type, window);

                // Primary flags are equal to the initial value of the item being included; Special case may apply afterwards
                newItem.IsAssociated = currentlyAddingAssociate.GetValueOrDefault(false);
                newItem.IsMatchingSearch = isMatchingSearch;
                newItem.IsMatchingFilter = isMatchingFilter;

                // Add to container
                newItem.ParentContainer = globalContainer!;
                globalContainer!.AddContainerChild(newItem);

                if (!multiUpdate)
                {
                    newItem.UpdateCacheValues(multiUpdate);
                    globalContainer.UpdateCacheValues(multiUpdate);
                    // A new container is not in the list yet, so only an existing one needs change
                    // notifications here.
                    if (!createContainer)
                    {
                        globalContainer.OnPropertyChanged("");
                        globalContainer.OnPropertyChanged("FilterChanged");
                    }
                }

                // Now explicitly add to the view: first the container, then the item separately, but only if the
                // container did not exist already this implies that the filter needs to be refreshed manually
                if (createContainer)
                {
                    _items.Add(globalContainer, false);
                    _containersLookup[containerFound] = globalContainer;                    
                }
                else if (globalContainer!.ContainerChildren.Count == 2 && !multiUpdate) // Special case that only the parent with the first child exists as a row
                {
                    if (globalContainer!.ContainerChildren[0] is ShipmentRowViewModel firstChildOld)
                    {
                        firstChildOld.OnPropertyChanged("FilterChanged");
                    }
                }

                if (!multiUpdate)
                {
                    globalContainer!.RefreshContainerChildren(); // mainly for resurrecting removed containers through associated element
                }

                // The child row is added after its container so that the container is in the list
                // before its child.
                _items.Add(newItem, false);

                _itemsLookup[shipment] = newItem;
            }
            else
            {
                // This shipment will neither be included because the filter prohibts it 
                // (nor because previously included elements would now be displayed because of an open dispatch window with closer date matching)
                result = false;
            }

            // Finally process further "relatives" to be dispatched automatically
            if (associatedShipmentCandidates is not null)
            {
                // Each candidate that passes StrictContainsShipment is added as an associated,
                // matching relative, with no candidates of its own, so the recursion goes only one
                // level deep.
                foreach (var candidate in associatedShipmentCandidates)
                {
                    if (DispatchWindowViewModel.StrictContainsShipment(candidate))
                    {
                        result |= UpdateShipment(candidate, activeDate, true, window, true, true, true, multiUpdate, null, null);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Brings the filter flag of the consigned, non-associated children under a consignment's
        /// container into line with isMatchingFilter. It returns false when there is no container
        /// or when no child changed; it still returns true when multiUpdate suppresses the
        /// notifications.
        /// </summary>
        public bool RefreshConsignedShipmentsFilter(DatabaseData.ShipmentViewModel? consignment, bool isMatchingFilter, bool multiUpdate)
        {
            using var scope = _updateShipmentLock.EnterScope();
            var containerFound = GetContainerKey(consignment);
            if (containerFound is null || !_containersLookup.TryGetValue(containerFound, out var container))
            {
                return false;
            }
            List<ShipmentRowViewModel> candidates = new List<ShipmentRowViewModel>();
            lock (container!.ContainerChildren.SyncRoot)
            {
                foreach (var child in container.ContainerChildren)
                {
                    if (child.Shipment.ShipmentConsignmentType == DatabaseData.ShipmentViewModel.ShipmentConsignmentTypes.Consiged && !child.IsAssociated && child.IsMatchingFilter != isMatchingFilter)
                    {
                        child.IsMatchingFilter = isMatchingFilter;
                        candidates.Add(child);
                    }
                }
            }
            if (candidates.Count == 0)
            {
                return false;
            }
            if (!multiUpdate)
            {
                foreach (var candidate in candidates)
                {
                    candidate.OnPropertyChanged("FilterChanged");
                }
                container.UpdateCacheValues(multiUpdate);
                container.OnPropertyChanged("");
                container.OnPropertyChanged("FilterChanged");
            }
            return true;
        }

        /// <summary>
        /// Empties the list and both dictionaries together; unlike the update methods it does not
        /// take the shared lock.
        /// </summary>
        public void ClearEvents()
        {
            if (_items is not null)
            {
                _items.Clear();
            }
            if (_itemsLookup is not null)
            {
                _itemsLookup.Clear();
            }
            if (_containersLookup is not null)
            {
                _containersLookup.Clear();
            }
        }
    }
}
