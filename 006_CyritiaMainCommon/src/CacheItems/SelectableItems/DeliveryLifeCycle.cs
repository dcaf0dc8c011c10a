/*
 * Wraps one cached delivery life cycle record for binding. Each property reads either a member
 * inherited from CacheItem (Id, Order, Name, Default, Active) or a field of the wrapped _model,
 * and its private setter raises OnPropertyChanged only when the value actually differs. The cache
 * layer obtains rows through GetData and pushes each model into Load, which copies every value
 * through those setters. The status-information lookups keep no data of their own: each access
 * asks the ICache given to the constructor for the DeliveryStatusInformation entries matching this
 * item's OFF_Id and DLC_Id, so their results depend on the ids that Load has set.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;
using DeliveryStatusInformation = Cyritia.Main.Common.CacheItems.DataItems.DeliveryStatusInformation;

namespace Cyritia.Main.Common.CacheItems.SelectableItems {
    public class DeliveryLifeCycle : CacheItem<Model.Cache.DeliveryLifeCycle> {

        /// <summary>
        /// Used only to look up the status informations of this life cycle. It is set once in the
        /// constructor and never replaced, so a null here makes every status lookup throw a
        /// NullReferenceException.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Exposes the inherited Id under this type's column name; because of the equality check,
        /// reloading the same id raises no change notification.
        /// </summary>
        public int DLC_Id {
            get { return Id; }
            private set {
                if (Id != value) {
                    Id = value;
                    OnPropertyChanged(nameof(DLC_Id));
                }
            }
        }

        /// <summary>
        /// The status ids are not held in inherited members; each setter writes straight into the
        /// matching field of _model after comparing against it.
        /// </summary>
        public int DLC_STS_Id_Start {
            get { return _model.DLC_STS_Id_Start; }
            private set {
                if (_model.DLC_STS_Id_Start != value) {
                    _model.DLC_STS_Id_Start = value;
                    OnPropertyChanged(nameof(DLC_STS_Id_Start));
                }
            }
        }

        public int DLC_STS_Id_End {
            get { return _model.DLC_STS_Id_End; }
            private set {
                if (_model.DLC_STS_Id_End != value) {
                    _model.DLC_STS_Id_End = value;
                    OnPropertyChanged(nameof(DLC_STS_Id_End));
                }
            }
        }

        public int DLC_STS_Id_AutoDispatchRoute {
            get { return _model.DLC_STS_Id_AutoDispatchRoute; }
            private set {
                if (_model.DLC_STS_Id_AutoDispatchRoute != value) {
                    _model.DLC_STS_Id_AutoDispatchRoute = value;
                    OnPropertyChanged(nameof(DLC_STS_Id_AutoDispatchRoute));
                }
            }
        }

		/// <summary>
		/// Load copies each auto-dispatch status id from the model field of the same name, so a
		/// changed id notifies under its own property name only.
		/// </summary>
		public int DLC_STS_Id_AutoDispatchRouteDriver {
		    get { return _model.DLC_STS_Id_AutoDispatchRouteDriver; }
		    private set {
		        if (_model.DLC_STS_Id_AutoDispatchRouteDriver != value) {
		            _model.DLC_STS_Id_AutoDispatchRouteDriver = value;
		            OnPropertyChanged(nameof(DLC_STS_Id_AutoDispatchRouteDriver));
		        }
		    }
		}

		public int DLC_STS_Id_AutoDispatchRouteSubcontractor {
		    get { return _model.DLC_STS_Id_AutoDispatchRouteSubcontractor; }
		    private set {
		        if (_model.DLC_STS_Id_AutoDispatchRouteSubcontractor != value) {
		            _model.DLC_STS_Id_AutoDispatchRouteSubcontractor = value;
		            OnPropertyChanged(nameof(DLC_STS_Id_AutoDispatchRouteSubcontractor));
		        }
		    }
		}

		public int DLC_STS_Id_AutoDispatchDriver {
		    get { return _model.DLC_STS_Id_AutoDispatchDriver; }
		    private set {
		        if (_model.DLC_STS_Id_AutoDispatchDriver != value) {
		            _model.DLC_STS_Id_AutoDispatchDriver = value;
		            OnPropertyChanged(nameof(DLC_STS_Id_AutoDispatchDriver));
		        }
		    }
		}

		public int DLC_STS_Id_AutoDispatchSubcontractor {
		    get { return _model.DLC_STS_Id_AutoDispatchSubcontractor; }
		    private set {
		        if (_model.DLC_STS_Id_AutoDispatchSubcontractor != value) {
		            _model.DLC_STS_Id_AutoDispatchSubcontractor = value;
		            OnPropertyChanged(nameof(DLC_STS_Id_AutoDispatchSubcontractor));
		        }
		    }
		}

		public int DLC_Order {
            get { return Order; }
            private set {
                if (Order != value) {
                    Order = value;
                    OnPropertyChanged(nameof(DLC_Order));
                }
            }
        }

        /// <summary>
        /// Stored in the inherited Name; string != compares by value, so assigning an equal but
        /// distinct string instance does not notify.
        /// </summary>
        public string DLC_Name {
            get { return Name; }
            private set {
                if (Name != value) {
                    Name = value;
                    OnPropertyChanged(nameof(DLC_Name));
                }
            }
        }

        public string DLC_Descr {
            get { return _model.DLC_Descr; }
            private set {
                if (_model.DLC_Descr != value) {
                    _model.DLC_Descr = value;
                    OnPropertyChanged(nameof(DLC_Descr));
                }
            }
        }

        public bool DLC_UseSplitCrediting {
            get { return _model.DLC_UseSplitCrediting; }
            private set {
                if (_model.DLC_UseSplitCrediting != value) {
                    _model.DLC_UseSplitCrediting = value;
                    OnPropertyChanged(nameof(DLC_UseSplitCrediting));
                }
            }
        }

        public bool DLC_CascadePickup {
            get { return _model.DLC_CascadePickup; }
            private set {
                if (_model.DLC_CascadePickup != value) {
                    _model.DLC_CascadePickup = value;
                    OnPropertyChanged(nameof(DLC_CascadePickup));
                }
            }
        }

        public bool DLC_CascadeDelivery {
            get { return _model.DLC_CascadeDelivery; }
            private set {
                if (_model.DLC_CascadeDelivery != value) {
                    _model.DLC_CascadeDelivery = value;
                    OnPropertyChanged(nameof(DLC_CascadeDelivery));
                }
            }
        }

        /// <summary>
        /// DLC_Default and DLC_Active are stored in the inherited Default and Active and are filled
        /// by Load from the model's IsDefault and IsActive, whose names differ from the other
        /// mapped fields.
        /// </summary>
        public bool DLC_Default {
            get { return Default; }
            private set {
                if (Default != value) {
                    Default = value;
                    OnPropertyChanged(nameof(DLC_Default));
                }
            }
        }

        public bool DLC_Active {
            get { return Active; }
            private set {
                if (Active != value) {
                    Active = value;
                    OnPropertyChanged(nameof(DLC_Active));
                }
            }
        }

		public bool DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor {
		    get { return _model.DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor; }
		    private set {
		        if (_model.DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor != value) {
		            _model.DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor = value;
		            OnPropertyChanged(nameof(DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor));
		        }
		    }
		}

		/// <summary>
		/// Passes OFF_Id and the requested ids straight to GetDeliveryLifeCycles; parentIds is
		/// ignored.
		/// </summary>
		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) {
            return cacheDataSource.GetDeliveryLifeCycles(OFF_Id, ids);
        }

        /// <summary>
        /// Copies every value through the private setters, so each value that differs from the
        /// current one raises its own PropertyChanged and a reload with identical data raises none.
        /// OFF_Id is set first, directly on the inherited member.
        /// </summary>
        public override void Load(Model.Cache.DeliveryLifeCycle model) {
            OFF_Id = model.OFF_Id;
            DLC_Id = model.Id;
            DLC_STS_Id_Start = model.DLC_STS_Id_Start;
            DLC_STS_Id_End = model.DLC_STS_Id_End;
            DLC_STS_Id_AutoDispatchRoute = model.DLC_STS_Id_AutoDispatchRoute;
            DLC_STS_Id_AutoDispatchRouteDriver = model.DLC_STS_Id_AutoDispatchRouteDriver;
            DLC_STS_Id_AutoDispatchRouteSubcontractor = model.DLC_STS_Id_AutoDispatchRouteSubcontractor;
            DLC_STS_Id_AutoDispatchDriver = model.DLC_STS_Id_AutoDispatchDriver;
            DLC_STS_Id_AutoDispatchSubcontractor = model.DLC_STS_Id_AutoDispatchSubcontractor;
            DLC_Order = model.Order;
            DLC_Name = model.Name;
            DLC_Descr = model.DLC_Descr;
            DLC_UseSplitCrediting = model.DLC_UseSplitCrediting;
            DLC_CascadePickup = model.DLC_CascadePickup;
            DLC_CascadeDelivery = model.DLC_CascadeDelivery;
            DLC_Default = model.IsDefault;
            DLC_Active = model.IsActive;
            DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor = model.DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor;
        }

        /// <summary>
        /// Recomputed on every access: each read calls GetAll again with the current OFF_Id and
        /// DLC_Id, so every StatusInformation property below sees the cache's current contents
        /// rather than a snapshot taken at Load time.
        /// </summary>
        public List<DeliveryStatusInformation> DeliveryStatusInformations => _cache.DeliveryStatusInformations.GetAll(OFF_Id, DLC_Id);

        /// <summary>
        /// Returns the first entry whose DSI_Assignment flag is set, in the order GetAll yields
        /// them, or null when none is flagged. If several are flagged, the later ones are never
        /// reached. The other StatusInformation properties apply the same first-match rule to their
        /// own flags.
        /// </summary>
        public DeliveryStatusInformation StatusInformationAssignment {
            get {
                foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                    if (dsi.DSI_Assignment) return dsi;
                }
                return null;
            }
        }

        public DeliveryStatusInformation StatusInformationPickup {
            get {
                foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                    if (dsi.DSI_Pickup) return dsi;
                }
                return null;
            }
        }

        public DeliveryStatusInformation StatusInformationPickupStarted {
            get {
                foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                    if (dsi.DSI_PickupStarted) return dsi;
                }
                return null;
            }
        }

        public DeliveryStatusInformation StatusInformationDelivery {
            get {
                foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                    if (dsi.DSI_Delivery) return dsi;
                }
                return null;
            }
        }

        public DeliveryStatusInformation StatusInformationDeliveryStarted {
            get {
                foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                    if (dsi.DSI_DeliveryStarted) return dsi;
                }
                return null;
            }
        }

        public DeliveryStatusInformation StatusInformationRejected {
            get {
                foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                    if (dsi.DSI_Rejected) return dsi;
                }
                return null;
            }
        }

        public DeliveryStatusInformation StatusInformationAccepted {
            get {
                foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                    if (dsi.DSI_Accepted) return dsi;
                }
                return null;
            }
        }

        public DeliveryStatusInformation StatusInformationArrived {
            get {
                foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                    if (dsi.DSI_Arrived) return dsi;
                }
                return null;
            }
        }

        /// <summary>
        /// Linear search by status id. For example, with entries whose DSI_STS_Id values are 4, 7
        /// and 7, a call with 7 returns the first entry holding 7, and a call with 9 returns null.
        /// </summary>
        public DeliveryStatusInformation GetStatusInformation(int STS_Id) {
            foreach (DeliveryStatusInformation dsi in DeliveryStatusInformations) {
                if (dsi.DSI_STS_Id == STS_Id) return dsi;
            }
            return null;
        }

        /// <summary>
        /// The type is nullable, but the getter never returns null. When no entry is flagged for
        /// assignment it returns 0; otherwise it returns the flagged entry's DSI_STS_Id. The four
        /// properties below behave the same for their own flags.
        /// </summary>
        public int? STS_Id_Assignment {
            get {
                var a = StatusInformationAssignment;
                if (a == null)
                    return 0; 
                else
                    return a.DSI_STS_Id;
            }
        }

        public int? STS_Id_Pickup {
            get {
                var a = StatusInformationPickup;
                if (a == null)
                    return 0;
                else
                    return a.DSI_STS_Id;
            }
        }

        public int? STS_Id_PickupStarted {
            get {
                var a = StatusInformationPickupStarted;
                if (a == null)
                    return 0;
                else
                    return a.DSI_STS_Id;
            }
        }

        public int? STS_Id_Delivery {
            get {
                var a = StatusInformationDelivery;
                if (a == null)
                    return 0;
                else
                    return a.DSI_STS_Id;
            }
        }

        public int? STS_Id_DeliveryStarted {
            get {
                var a = StatusInformationDeliveryStarted;
                if (a == null)
                    return 0;
                else
                    return a.DSI_STS_Id;
            }
        }

        /// <summary>
        /// Runs base() first and then stores the cache reference; no values are loaded until Load
        /// is called.
        /// </summary>
        public DeliveryLifeCycle(ICache cache) : base() {
            _cache = cache;
        }
    }
}
