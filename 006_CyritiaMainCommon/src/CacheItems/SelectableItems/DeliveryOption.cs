/*
 * Wraps one cached delivery option for binding, following the CacheItem pattern. Identity, order,
 * code, name, default and active live in inherited members, while the description texts, the
 * availability flags and the two colours live in fields of _model. Each private setter raises
 * OnPropertyChanged only for a changed value. The cache layer fetches rows via GetData and hands
 * each model to Load, which copies all values through the setters; CodeAndName then combines the
 * inherited Code and Name for display.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems {
    public class DeliveryOption : CacheItem<Model.Cache.DeliveryOption> {

        public int DEO_Id {
            get { return Id; }
            private set {
                if (Id != value) {
                    Id = value;
                    OnPropertyChanged(nameof(DEO_Id));
                }
            }
        }

        public int DEO_Order {
            get { return Order; }
            private set {
                if (Order != value) {
                    Order = value;
                    OnPropertyChanged(nameof(DEO_Order));
                }
            }
        }

        /// <summary>
        /// Stored in the inherited Code, which is also what CodeAndName reads, so the code shown in
        /// the combined text always matches DEO_Code.
        /// </summary>
        public string DEO_Code {
            get { return Code; }
            private set {
                if (Code != value) {
                    Code = value;
                    OnPropertyChanged(nameof(DEO_Code));
                }
            }
        }

        public string DEO_Name {
            get { return Name; }
            private set {
                if (Name != value) {
                    Name = value;
                    OnPropertyChanged(nameof(DEO_Name));
                }
            }
        }

		/// <summary>
		/// From here down through DEO_Background the values live in _model rather than in inherited
		/// members, and each setter compares against the current model field before writing.
		/// </summary>
		public string DEO_InternetName {
		    get { return _model.DEO_InternetName; }
		    private set {
		        if (_model.DEO_InternetName != value) {
		            _model.DEO_InternetName = value;
		            OnPropertyChanged(nameof(DEO_InternetName));
		        }
		    }
		}

		public string DEO_Descr {
            get { return _model.DEO_Descr; }
            private set {
                if (_model.DEO_Descr != value) {
                    _model.DEO_Descr = value;
                    OnPropertyChanged(nameof(DEO_Descr));
                }
            }
        }

		/// <summary>
		/// The availability flags are independent booleans. Nothing in this type ties one to
		/// another, so any combination that Load receives from the model is kept as is.
		/// </summary>
		public bool DEO_AvailableForOrder {
		    get { return _model.DEO_AvailableForOrder; }
		    private set {
		        if (_model.DEO_AvailableForOrder != value) {
		            _model.DEO_AvailableForOrder = value;
		            OnPropertyChanged(nameof(DEO_AvailableForOrder));
		        }
		    }
		}

		public bool DEO_AvailableForVehicle {
		    get { return _model.DEO_AvailableForVehicle; }
		    private set {
		        if (_model.DEO_AvailableForVehicle != value) {
		            _model.DEO_AvailableForVehicle = value;
		            OnPropertyChanged(nameof(DEO_AvailableForVehicle));
		        }
		    }
		}

		public bool DEO_AvailableForEmployee {
		    get { return _model.DEO_AvailableForEmployee; }
		    private set {
		        if (_model.DEO_AvailableForEmployee != value) {
		            _model.DEO_AvailableForEmployee = value;
		            OnPropertyChanged(nameof(DEO_AvailableForEmployee));
		        }
		    }
		}

		public bool DEO_AvailableForSubcontractor {
		    get { return _model.DEO_AvailableForSubcontractor; }
		    private set {
		        if (_model.DEO_AvailableForSubcontractor != value) {
		            _model.DEO_AvailableForSubcontractor = value;
		            OnPropertyChanged(nameof(DEO_AvailableForSubcontractor));
		        }
		    }
		}

		public bool DEO_AvailableForDispatch {
		    get { return _model.DEO_AvailableForDispatch; }
		    private set {
		        if (_model.DEO_AvailableForDispatch != value) {
		            _model.DEO_AvailableForDispatch = value;
		            OnPropertyChanged(nameof(DEO_AvailableForDispatch));
		        }
		    }
		}

		public bool DEO_AvailInternet {
		    get { return _model.DEO_AvailInternet; }
		    private set {
		        if (_model.DEO_AvailInternet != value) {
		            _model.DEO_AvailInternet = value;
		            OnPropertyChanged(nameof(DEO_AvailInternet));
		        }
		    }
		}

		public bool DEO_AvailableForRouteOptimization {
		    get { return _model.DEO_AvailableForRouteOptimization; }
		    private set {
		        if (_model.DEO_AvailableForRouteOptimization != value) {
		            _model.DEO_AvailableForRouteOptimization = value;
		            OnPropertyChanged(nameof(DEO_AvailableForRouteOptimization));
		        }
		    }
		}

		public bool DEO_ExpectsCompletion {
		    get { return _model.DEO_ExpectsCompletion; }
		    private set {
		        if (_model.DEO_ExpectsCompletion != value) {
		            _model.DEO_ExpectsCompletion = value;
		            OnPropertyChanged(nameof(DEO_ExpectsCompletion));
		        }
		    }
		}

		public bool DEO_SetReadyForInvoicingOnCompletion {
		    get { return _model.DEO_SetReadyForInvoicingOnCompletion; }
		    private set {
		        if (_model.DEO_SetReadyForInvoicingOnCompletion != value) {
		            _model.DEO_SetReadyForInvoicingOnCompletion = value;
		            OnPropertyChanged(nameof(DEO_SetReadyForInvoicingOnCompletion));
		        }
		    }
		}

		/// <summary>
		/// The colours are taken from the model unchanged in Load; no conversion or default is
		/// applied here.
		/// </summary>
		public Color DEO_Foreground {
		    get { return _model.DEO_Foreground; }
		    private set {
		        if (_model.DEO_Foreground != value) {
		            _model.DEO_Foreground = value;
		            OnPropertyChanged(nameof(DEO_Foreground));
		        }
		    }
		}

		public Color DEO_Background {
		    get { return _model.DEO_Background; }
		    private set {
		        if (_model.DEO_Background != value) {
		            _model.DEO_Background = value;
		            OnPropertyChanged(nameof(DEO_Background));
		        }
		    }
		}

		/// <summary>
		/// DEO_Default and DEO_Active map to the inherited Default and Active and are loaded from
		/// the model's IsDefault and IsActive.
		/// </summary>
		public bool DEO_Default {
            get { return Default; }
            private set {
                if (Default != value) {
                    Default = value;
                    OnPropertyChanged(nameof(DEO_Default));
                }
            }
        }

        public bool DEO_Active {
            get { return Active; }
            private set {
                if (Active != value) {
                    Active = value;
                    OnPropertyChanged(nameof(DEO_Active));
                }
            }
        }

        /// <summary>
        /// Hands OFF_Id and the requested ids to GetDeliveryOptions; parentIds is ignored.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) {
            return cacheDataSource.GetDeliveryOptions(OFF_Id, ids);
        }

        /// <summary>
        /// Copies every value through the private setters, so one notification is raised per
        /// changed property and none for an unchanged reload. OFF_Id is set first, directly on the
        /// inherited member.
        /// </summary>
        public override void Load(Model.Cache.DeliveryOption model) {
            OFF_Id = model.OFF_Id;
            DEO_Id = model.Id;
            DEO_Order = model.Order;
            DEO_Code = model.Code;
            DEO_Name = model.Name;
            DEO_InternetName = model.DEO_InternetName;
            DEO_Descr = model.DEO_Descr;
            DEO_AvailableForOrder = model.DEO_AvailableForOrder;
            DEO_AvailableForVehicle = model.DEO_AvailableForVehicle;
            DEO_AvailableForEmployee = model.DEO_AvailableForEmployee;
            DEO_AvailableForSubcontractor = model.DEO_AvailableForSubcontractor;
            DEO_AvailableForDispatch = model.DEO_AvailableForDispatch;
            DEO_AvailInternet = model.DEO_AvailInternet;
            DEO_AvailableForRouteOptimization = model.DEO_AvailableForRouteOptimization;
            DEO_ExpectsCompletion = model.DEO_ExpectsCompletion;
            DEO_SetReadyForInvoicingOnCompletion = model.DEO_SetReadyForInvoicingOnCompletion;
            DEO_Foreground = model.DEO_Foreground;
            DEO_Background = model.DEO_Background;
            DEO_Default = model.IsDefault;
            DEO_Active = model.IsActive;
        }

        /// <summary>
        /// Joins Code and Name with a comma and a space; for example, Code "EX" and Name "Express"
        /// give "EX, Express". String concatenation treats null as empty, so a null Code gives ",
        /// Express".
        /// </summary>
        public override string CodeAndName { get { return Code + ", " + Name; } }
    }
}
