using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Represents a fully managed state window window cache item.
    /// </summary>
    public class StateWindowWindow : CacheItem<Model.Cache.StateWindowWindow>
    {
        /// <summary>
        /// Kept only so SWW_Path can resolve the group and pane names. No other member of this
        /// class reads it.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// The state window window id.
        /// </summary>
        public int SWW_Id
        {
            // Backed by the base item's Id rather than the model, so the cache key and this
            // property always agree.
            get => Id;
            private set
            {
                // Notifying only on a real change lets Load be rerun with the same model without
                // raising change events for every field.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The name of the status window window.
        /// </summary>
        public string SWW_Name
        {
            // Backed by the base item's Name, so any code that lists items by name sees the same
            // text bound views show.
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
        /// The full path of a given state window window.
        /// </summary>
        public string SWW_Path
        {
            // Computed on every read and never stored, so no change event is raised for it. A view
            // bound to it does not refresh when SWW_Name, SWG_Id or SWW_SWP_Id changes. The
            // lookups use OFF_Id from the base item, so that must be set before this is read.
            get => _cache.StateWindowSettings.GetSingle(OFF_Id, SWG_Id, true).SWG_Name + " / " +
                   _cache.StateWindowPanes.GetSingle(OFF_Id, SWW_SWP_Id, true).SWP_Name + " / " + SWW_Name;
        }

        /// <summary>
        /// The state window id.
        /// </summary>
        public int SWG_Id
        {
            // The setters from here on write straight into the wrapped model, so the model and
            // this item never hold separate copies of a value.
            get => _model.SWG_Id;
            private set
            {
                if (_model.SWG_Id != value)
                {
                    _model.SWG_Id = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The state window pane id.
        /// </summary>
        public int SWW_SWP_Id
        {
            get => _model.SWW_SWP_Id;
            private set
            {
                if (_model.SWW_SWP_Id != value)
                {
                    _model.SWW_SWP_Id = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The window custom fields id. (UserFields above window)
        /// </summary>
        public int SWW_CNT_Id
        {
            // Like the other ids, this is only stored here and is never looked up in this class.
            get => _model.SWW_CNT_Id;
            private set
            {
                if (_model.SWW_CNT_Id != value)
                {
                    _model.SWW_CNT_Id = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The x-coordinate the window is placed at.
        /// </summary>
        public int SWW_X
        {
            get => _model.SWW_X;
            private set
            {
                if (_model.SWW_X != value)
                {
                    _model.SWW_X = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The y-coordinate the window is placed at.
        /// </summary>
        public int SWW_Y
        {
            get => _model.SWW_Y;
            private set
            {
                if (_model.SWW_Y != value)
                {
                    _model.SWW_Y = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The height of the window.
        /// </summary>
        public int SWW_Height
        {
            get => _model.SWW_Height;
            private set
            {
                if (_model.SWW_Height != value)
                {
                    _model.SWW_Height = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The width of the window.
        /// </summary>
        public int SWW_Width
        {
            get => _model.SWW_Width;
            private set
            {
                if (_model.SWW_Width != value)
                {
                    _model.SWW_Width = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The time (in minutes) which will be the offset from when the shipment hasn't happened yet and when the shipment will be colored red.
        /// </summary>
        public int? SWW_RedColorShadeMinutes
        {
            // Nullable, so a window may leave red shading off. Null and zero are different values
            // and both raise a change when they differ from the current one.
            get => _model.SWW_RedColorShadeMinutes;
            private set
            {
                if (_model.SWW_RedColorShadeMinutes != value)
                {
                    _model.SWW_RedColorShadeMinutes = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The amount of minutes until when the window should be colored red.
        /// </summary>
        public int? SWW_RedColorFullMinutes
        {
            // Nullable like the shade value. Nothing here makes the two values depend on each
            // other or checks their order.
            get => _model.SWW_RedColorFullMinutes;
            private set
            {
                if (_model.SWW_RedColorFullMinutes != value)
                {
                    _model.SWW_RedColorFullMinutes = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The font size of the window.
        /// </summary>
        public int SWW_FontSize
        {
            get => _model.SWW_FontSize;
            private set
            {
                if (_model.SWW_FontSize != value)
                {
                    _model.SWW_FontSize = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The row height of the window.
        /// </summary>
        public int SWW_RowHeight
        {
            get => _model.SWW_RowHeight;
            private set
            {
                if (_model.SWW_RowHeight != value)
                {
                    _model.SWW_RowHeight = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should the grid lines be shown or not.
        /// </summary>
        public bool SWW_GridLines
        {
            get => _model.SWW_GridLines;
            private set
            {
                if (_model.SWW_GridLines != value)
                {
                    _model.SWW_GridLines = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should the font be bolded.
        /// </summary>
        public bool SWW_GroupedBold
        {
            get => _model.SWW_GroupedBold;
            private set
            {
                if (_model.SWW_GroupedBold != value)
                {
                    _model.SWW_GroupedBold = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should the caption of the window be shown or not.
        /// </summary>
        public bool SWW_ShowCaption
        {
            get => _model.SWW_ShowCaption;
            private set
            {
                if (_model.SWW_ShowCaption != value)
                {
                    _model.SWW_ShowCaption = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should the create transport from shipment button be shown or not.
        /// </summary>
        public bool SWW_ShowCreateConsignment
        {
            get => _model.SWW_ShowCreateConsignment;
            private set
            {
                if (_model.SWW_ShowCreateConsignment != value)
                {
                    _model.SWW_ShowCreateConsignment = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should it filter against the logged in user or not.
        /// </summary>
        public bool SWW_FilterOnEmployee
        {
            get => _model.SWW_FilterOnEmployee;
            private set
            {
                if (_model.SWW_FilterOnEmployee != value)
                {
                    _model.SWW_FilterOnEmployee = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments of the routes only choosen in the window settings be shown.
        /// </summary>
        public bool SWW_FilterOnRoute
        {
            // The route, hub, subcontractor, customer, direction, filter and consignment flags are
            // only switches. The chosen values they filter on are not held by this item.
            get => _model.SWW_FilterOnRoute;
            private set
            {
                if (_model.SWW_FilterOnRoute != value)
                {
                    _model.SWW_FilterOnRoute = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments of the hub chosen be shown.
        /// </summary>
        public bool SWW_FilterOnHub
        {
            get => _model.SWW_FilterOnHub;
            private set
            {
                if (_model.SWW_FilterOnHub != value)
                {
                    _model.SWW_FilterOnHub = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments of the subcontractors chosen be shown.
        /// </summary>
        public bool SWW_FilterOnSubcontractor
        {
            get => _model.SWW_FilterOnSubcontractor;
            private set
            {
                if (_model.SWW_FilterOnSubcontractor != value)
                {
                    _model.SWW_FilterOnSubcontractor = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments of the customers chosen be shown.
        /// </summary>
        public bool SWW_FilterOnCustomer
        {
            get => _model.SWW_FilterOnCustomer;
            private set
            {
                if (_model.SWW_FilterOnCustomer != value)
                {
                    _model.SWW_FilterOnCustomer = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments of the directions chosen be shown.
        /// </summary>
        public bool SWW_FilterOnDirection
        {
            get => _model.SWW_FilterOnDirection;
            private set
            {
                if (_model.SWW_FilterOnDirection != value)
                {
                    _model.SWW_FilterOnDirection = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments of the filters chosen be shown.
        /// </summary>
        public bool SWW_FilterOnFilter
        {
            get => _model.SWW_FilterOnFilter;
            private set
            {
                if (_model.SWW_FilterOnFilter != value)
                {
                    _model.SWW_FilterOnFilter = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments of the consignments choosen in the window settings be shown.
        /// </summary>
        public bool SWW_FilterOnConsignment
        {
            get => _model.SWW_FilterOnConsignment;
            private set
            {
                if (_model.SWW_FilterOnConsignment != value)
                {
                    _model.SWW_FilterOnConsignment = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should the state window group shipments or not.
        /// </summary>
        public bool SWW_GroupShipments
        {
            get => _model.SWW_GroupShipments;
            private set
            {
                if (_model.SWW_GroupShipments != value)
                {
                    _model.SWW_GroupShipments = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should the addresses become summarized in the state window.
        /// </summary>
        public bool SWW_AddressSummary
        {
            get => _model.SWW_AddressSummary;
            private set
            {
                if (_model.SWW_AddressSummary != value)
                {
                    _model.SWW_AddressSummary = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments be shown if they are attached to consignments.
        /// </summary>
        public bool SWW_IncludeShipmentsConsigned
        {
            // The Include flags are stored independently. No combination is rejected here, so a
            // window can have every one of them off.
            get => _model.SWW_IncludeShipmentsConsigned;
            private set
            {
                if (_model.SWW_IncludeShipmentsConsigned != value)
                {
                    _model.SWW_IncludeShipmentsConsigned = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments be shown if they are not attached to consignments.
        /// </summary>
        public bool SWW_IncludeShipmentsNonConsigned
        {
            get => _model.SWW_IncludeShipmentsNonConsigned;
            private set
            {
                if (_model.SWW_IncludeShipmentsNonConsigned != value)
                {
                    _model.SWW_IncludeShipmentsNonConsigned = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should consignments be shown if they have shipments connected.
        /// </summary>
        public bool SWW_IncludeShipmentsConsignments
        {
            get => _model.SWW_IncludeShipmentsConsignments;
            private set
            {
                if (_model.SWW_IncludeShipmentsConsignments != value)
                {
                    _model.SWW_IncludeShipmentsConsignments = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should extra shipments be shown with the consignment.
        /// </summary>
        public bool SWW_IncludeExtraShipmentsConsignments
        {
            get => _model.SWW_IncludeExtraShipmentsConsignments;
            private set
            {
                if (_model.SWW_IncludeExtraShipmentsConsignments != value)
                {
                    _model.SWW_IncludeExtraShipmentsConsignments = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should consignments be shown if they are source shipments on the consignment.
        /// </summary>
        public bool SWW_IncludeConsignmentsSourceShipments
        {
            get => _model.SWW_IncludeConsignmentsSourceShipments;
            private set
            {
                if (_model.SWW_IncludeConsignmentsSourceShipments != value)
                {
                    _model.SWW_IncludeConsignmentsSourceShipments = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should extra shipments be shown with the shipments.
        /// </summary>
        public bool SWW_IncludeConsignmentsExtraShipments
        {
            get => _model.SWW_IncludeConsignmentsExtraShipments;
            private set
            {
                if (_model.SWW_IncludeConsignmentsExtraShipments != value)
                {
                    _model.SWW_IncludeConsignmentsExtraShipments = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Should shipments be shown with the consignment.
        /// </summary>
        public bool SWW_IncludeConsignmentsShipments
        {
            get => _model.SWW_IncludeConsignmentsShipments;
            private set
            {
                if (_model.SWW_IncludeConsignmentsShipments != value)
                {
                    _model.SWW_IncludeConsignmentsShipments = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The parent ids are ignored. Windows are fetched by office and id alone.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds,
            List<int> ids)
        {
            return cacheDataSource.GetStateWindowWindows(OFF_Id, ids);
        }

        /// <summary>
        /// Every setter is private, so this method and the base item are the only ways values
        /// change. Each assignment that alters a value raises its own change event, so a full
        /// reload can fire many events in a row.
        /// </summary>
        public override void Load(Model.Cache.StateWindowWindow model)
        {
            // Id goes first so listeners reacting to later events already see the new identity.
            SWW_Id = model.Id;
            SWW_Name = model.Name;
            SWG_Id = model.SWG_Id;
            SWW_SWP_Id = model.SWW_SWP_Id;
            SWW_CNT_Id = model.SWW_CNT_Id;
            // Assigning the name a second time is harmless, because the change check makes the
            // repeat raise no event.
            SWW_Name = model.Name;
            SWW_X = model.SWW_X;
            SWW_Y = model.SWW_Y;
            SWW_Height = model.SWW_Height;
            SWW_Width = model.SWW_Width;
            SWW_RedColorShadeMinutes = model.SWW_RedColorShadeMinutes;
            SWW_RedColorFullMinutes = model.SWW_RedColorFullMinutes;
            SWW_FontSize = model.SWW_FontSize;
            SWW_RowHeight = model.SWW_RowHeight;
            SWW_GridLines = model.SWW_GridLines;
            SWW_GroupedBold = model.SWW_GroupedBold;
            SWW_ShowCaption = model.SWW_ShowCaption;
            SWW_ShowCreateConsignment = model.SWW_ShowCreateConsignment;
            SWW_FilterOnEmployee = model.SWW_FilterOnEmployee;
            SWW_FilterOnRoute = model.SWW_FilterOnRoute;
            SWW_FilterOnHub = model.SWW_FilterOnHub;
            SWW_FilterOnSubcontractor = model.SWW_FilterOnSubcontractor;
            SWW_FilterOnCustomer = model.SWW_FilterOnCustomer;
            SWW_FilterOnDirection = model.SWW_FilterOnDirection;
            SWW_FilterOnFilter = model.SWW_FilterOnFilter;
            SWW_FilterOnConsignment = model.SWW_FilterOnConsignment;
            SWW_GroupShipments = model.SWW_GroupShipments;
            SWW_AddressSummary = model.SWW_AddressSummary;
            SWW_IncludeShipmentsConsigned = model.SWW_IncludeShipmentsConsigned;
            SWW_IncludeExtraShipmentsConsignments = model.SWW_IncludeExtraShipmentsConsignments;
            SWW_IncludeConsignmentsExtraShipments = model.SWW_IncludeConsignmentsExtraShipments;
            SWW_IncludeShipmentsNonConsigned = model.SWW_IncludeShipmentsNonConsigned;
            SWW_IncludeShipmentsConsignments = model.SWW_IncludeShipmentsConsignments;
            SWW_IncludeConsignmentsSourceShipments = model.SWW_IncludeConsignmentsSourceShipments;
            SWW_IncludeConsignmentsShipments = model.SWW_IncludeConsignmentsShipments;
        }

        /// <param name="cache">Only to be only used for the SWW_Path property (and that only in combination with the state window chooser view).</param>
        public StateWindowWindow(ICache cache)
        {
            _cache = cache;
        }
    }

    /// <summary>
    /// Hands each new item the cache it needs for SWW_Path, so callers do not have to pass it
    /// themselves.
    /// </summary>
    public class StateWindowWindowFactory : IStateWindowWindowFactory
    {
        private readonly ICache _cache;

        public StateWindowWindowFactory(ICache cache)
        {
            _cache = cache;
        }

        /// <summary>
        /// The item is empty until Load runs, and SWW_Path needs the ids Load sets.
        /// </summary>
        public StateWindowWindow Create() => new StateWindowWindow(_cache);
    }
}
