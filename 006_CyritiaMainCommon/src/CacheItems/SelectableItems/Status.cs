using System;
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class Status : CacheItem<Model.Cache.Status>
    {
        /// <summary>
        /// Status (Id)
        /// </summary>
        public int STS_Id
        {
            // Backed by the base item's Id, so Load changing it also changes the key the cache
            // sees.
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

        public int STS_Order
        {
            // Backed by the base item's Order, which lets status lists be sorted the same way as
            // other cache items.
            get => Order;
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Colour
        /// </summary>
        public Microsoft.Maui.Graphics.Color STS_Color
        {
            get => _model.STS_Color;
            private set
            {
                // Uses the inequality defined for Color. With reference comparison, every reload
                // would raise a change even when the colour is the same.
                if (_model.STS_Color != value)
                {
                    _model.STS_Color = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This status is used to indicate that shipment is deleted (not to show in timetable). Used by Advanced Planning
        /// </summary>
        public bool STS_Trashed
        {
            get => _model.STS_Trashed;
            private set
            {
                if (_model.STS_Trashed != value)
                {
                    _model.STS_Trashed = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This status will always be set when a shipment status is near it’s “End of PickUp”
        /// </summary>
        public bool STS_Miss
        {
            get => _model.STS_Miss;
            private set
            {
                if (_model.STS_Miss != value)
                {
                    _model.STS_Miss = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set customers shall receive invoice estimation.
        /// </summary>
        public bool STS_SendInvoice
        {
            get => _model.STS_SendInvoice;
            private set
            {
                if (_model.STS_SendInvoice != value)
                {
                    _model.STS_SendInvoice = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set status will be propagated to all shipments in a multi direction chain when
        /// a restoration is made, if not only those with the active window settings will be set.
        /// </summary>
        public bool STS_PropagateAll
        {
            get => _model.STS_PropagateAll;
            private set
            {
                if (_model.STS_PropagateAll != value)
                {
                    _model.STS_PropagateAll = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set the overall status on the shipment will change. This will only occur
        /// when other status settings around status are active. E.g. a status with the email settings sent at status except the start and end status settings for the email.
        /// </summary>
        public bool STS_PropagateSingle
        {
            get => _model.STS_PropagateSingle;
            private set
            {
                if (_model.STS_PropagateSingle != value)
                {
                    _model.STS_PropagateSingle = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set then all shipments with this status will be removed in the daily
        /// cleanup. Witch is a service running by itself.
        /// </summary>
        public bool STS_RemoveInDailyCleanup
        {
            get => _model.STS_RemoveInDailyCleanup;
            private set
            {
                if (_model.STS_RemoveInDailyCleanup != value)
                {
                    _model.STS_RemoveInDailyCleanup = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set then a notification will be triggered if Internet should not longer work.
        /// </summary>
        public bool STS_NotificationAvailInternet
        {
            get => _model.STS_NotificationAvailInternet;
            private set
            {
                if (_model.STS_NotificationAvailInternet != value)
                {
                    _model.STS_NotificationAvailInternet = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set then it is available for Terminal web pages.
        /// </summary>
        public bool STS_AvailableOnTerminalWeb
        {
            get => _model.STS_AvailableOnTerminalWeb;
            private set
            {
                if (_model.STS_AvailableOnTerminalWeb != value)
                {
                    _model.STS_AvailableOnTerminalWeb = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set then it is available for Supplier web pages.
        /// </summary>
        public bool STS_AvailableOnSupplierWeb
        {
            get => _model.STS_AvailableOnSupplierWeb;
            private set
            {
                if (_model.STS_AvailableOnSupplierWeb != value)
                {
                    _model.STS_AvailableOnSupplierWeb = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set then it is available for Subcontractor web pages.
        /// </summary>
        public bool STS_AvailableOnSubcontractorWeb
        {
            get => _model.STS_AvailableOnSubcontractorWeb;
            private set
            {
                if (_model.STS_AvailableOnSubcontractorWeb != value)
                {
                    _model.STS_AvailableOnSubcontractorWeb = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set then it is available for Vehicle web pages.
        /// </summary>
        public bool STS_AvailableOnVehicleWeb
        {
            get => _model.STS_AvailableOnVehicleWeb;
            private set
            {
                if (_model.STS_AvailableOnVehicleWeb != value)
                {
                    _model.STS_AvailableOnVehicleWeb = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// If this status is set then it is available for Employee web pages.
        /// </summary>
        public bool STS_AvailableOnEmployeeWeb
        {
            get => _model.STS_AvailableOnEmployeeWeb;
            private set
            {
                if (_model.STS_AvailableOnEmployeeWeb != value)
                {
                    _model.STS_AvailableOnEmployeeWeb = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Status code
        /// </summary>
        public string STS_Code
        {
            // Code and Name are held on the base item, not the model, so shared lookups by code or
            // name work on a Status.
            get => Code;
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Status name
        /// </summary>
        public string STS_Name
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
        /// Status name shown for customers.
        /// </summary>
        public string STS_InternetName
        {
            get => _model.STS_InternetName;
            private set
            {
                if (_model.STS_InternetName != value)
                {
                    _model.STS_InternetName = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Description of status
        /// </summary>
        public string STS_Descr
        {
            get => _model.STS_Descr;
            private set
            {
                if (_model.STS_Descr != value)
                {
                    _model.STS_Descr = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The model exposes this as IsDefault, but Load stores it in the base item's Default.
        /// </summary>
        public bool STS_Default
        {
            get => Default;
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The model exposes this as IsActive, but Load stores it in the base item's Active.
        /// </summary>
        public bool STS_Active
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
        /// Status changed
        /// </summary>
        public DateTime STS_Changed
        {
            get => _model.STS_Changed;
            private set
            {
                if (_model.STS_Changed != value)
                {
                    _model.STS_Changed = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Makes an empty item for the factory to fill later through Load.
        /// </summary>
        public Status() : base() { }
        /// <summary>
        /// The base constructor receives the model. Whether it also runs Load is decided there.
        /// </summary>
        public Status(Model.Cache.Status model) : base(model) { }

        public override List<ResultContainer> GetData(
            Server.Interfaces.ICache cacheDataSource,
            int OFF_Id,
            List<int> parentIds,
            List<int> ids
        )
        {
            // The parent ids are ignored. Statuses are fetched by office and id only.
            return cacheDataSource.GetStatuss(OFF_Id, ids);
        }

        public override void Load(Model.Cache.Status model)
        {
            // OFF_Id has no notifying wrapper here, so a change to it raises no event of its own.
            OFF_Id = model.OFF_Id;
            STS_Id = model.Id;
            STS_Order = model.Order;
            STS_Color = model.STS_Color;
            STS_Trashed = model.STS_Trashed;
            STS_Miss = model.STS_Miss;
            STS_SendInvoice = model.STS_SendInvoice;
            STS_PropagateAll = model.STS_PropagateAll;
            STS_PropagateSingle = model.STS_PropagateSingle;
            STS_RemoveInDailyCleanup = model.STS_RemoveInDailyCleanup;
            STS_NotificationAvailInternet = model.STS_NotificationAvailInternet;
            STS_AvailableOnTerminalWeb = model.STS_AvailableOnTerminalWeb;
            STS_AvailableOnSupplierWeb = model.STS_AvailableOnSupplierWeb;
            STS_AvailableOnSubcontractorWeb = model.STS_AvailableOnSubcontractorWeb;
            STS_AvailableOnVehicleWeb = model.STS_AvailableOnVehicleWeb;
            STS_AvailableOnEmployeeWeb = model.STS_AvailableOnEmployeeWeb;
            STS_Code = model.Code;
            STS_Name = model.Name;
            STS_InternetName = model.STS_InternetName;
            STS_Descr = model.STS_Descr;
            // The flag names on the model and on this item differ. Keep both mappings when either
            // side is renamed.
            STS_Default = model.IsDefault;
            STS_Active = model.IsActive;
            // Comes from the model and is never stamped locally, so it shows the server's change
            // time as it was cached.
            STS_Changed = model.STS_Changed;
        }
    }

    public class StatusFactory : IStatusFactory
    {
        public StatusFactory() { }

        public Status Create() => new Status();

        /// <summary>
        /// Wraps a model that has already been fetched, without needing a separate Load call from
        /// the caller.
        /// </summary>
        public Status Create(Model.Cache.Status model) => new Status(model);
    }
}
