/*
 * Wraps a cached PriceAddServiceType model as a bindable CacheItem: GetData fetches
 * ResultContainers for the requested ids through ICache.GetPriceAddServiceTypes, and Load copies
 * one model's values into the properties. Id, ParentId, Order, Name, Default and Active are kept
 * in inherited members. The description, menu and availability flags and the change time are read
 * and written straight through _model. Each setter raises OnPropertyChanged under its PAT_ name
 * only when the value differs.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System;
using System.Collections.Generic;


namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class PriceAddServiceType : CacheItem<Model.Cache.PriceAddServiceType>
    {
        public int PAT_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(PAT_Id));
                }
            }
        }

        /// <summary>
        /// Exposes the inherited ParentId under the name PAT_SEL_Id, and Load fills it from
        /// model.ParentId.
        /// </summary>
        public int PAT_SEL_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(PAT_SEL_Id));
                }
            }
        }

        public int PAT_Order
        {
            get => Order;
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged(nameof(PAT_Order));
                }
            }
        }

        /// <summary>
        /// String != is ordinal value equality, so a name that differs only in letter case still
        /// counts as a change and raises a notification.
        /// </summary>
        public string PAT_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(PAT_Name));
                }
            }
        }

        /// <summary>
        /// Unlike the properties above, this property and the following flags read and write _model
        /// itself. _model must therefore be non-null whenever they are used, Load included.
        /// </summary>
        public string PAT_Descr
        {
            get => _model.PAT_Descr;
            private set
            {
                if (_model.PAT_Descr != value)
                {
                    _model.PAT_Descr = value;
                    OnPropertyChanged(nameof(PAT_Descr));
                }
            }
        }

        public bool PAT_DisplayInMenu
        {
            get => _model.PAT_DisplayInMenu;
            private set
            {
                if (_model.PAT_DisplayInMenu != value)
                {
                    _model.PAT_DisplayInMenu = value;
                    OnPropertyChanged(nameof(PAT_DisplayInMenu));
                }
            }
        }

        public bool PAT_AvailInternet
        {
            get => _model.PAT_AvailInternet;
            private set
            {
                if (_model.PAT_AvailInternet != value)
                {
                    _model.PAT_AvailInternet = value;
                    OnPropertyChanged(nameof(PAT_AvailInternet));
                }
            }
        }

        public bool PAT_AvailableInMobileDevice
        {
            get => _model.PAT_AvailableInMobileDevice;
            private set
            {
                if (_model.PAT_AvailableInMobileDevice != value)
                {
                    _model.PAT_AvailableInMobileDevice = value;
                    OnPropertyChanged(nameof(PAT_AvailableInMobileDevice));
                }
            }
        }

        public bool PAT_Default
        {
            get => Default;
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(PAT_Default));
                }
            }
        }

        public bool PAT_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(PAT_Active));
                }
            }
        }

        /// <summary>
        /// DateTime != compares ticks and ignores Kind, so the same tick count with a different
        /// Kind raises no notification.
        /// </summary>
        public DateTime PAT_Changed
        {
            get => _model.PAT_Changed;
            private set
            {
                if (_model.PAT_Changed != value)
                {
                    _model.PAT_Changed = value;
                    OnPropertyChanged(nameof(PAT_Changed));
                }
            }
        }

        /// <summary>
        /// parentIds is not passed on; only OFF_Id and ids reach the data source.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetPriceAddServiceTypes(OFF_Id, ids);
        }

        /// <summary>
        /// Two model names differ from the property names: IsDefault feeds PAT_Default and IsActive
        /// feeds PAT_Active. OFF_Id goes to the inherited member without a PAT_ notification.
        /// </summary>
        public override void Load(Model.Cache.PriceAddServiceType model)
        {
            OFF_Id = model.OFF_Id;
            PAT_Id = model.Id;
            PAT_SEL_Id = model.ParentId;
            PAT_Order = model.Order;
            PAT_Name = model.Name;
            PAT_Descr = model.PAT_Descr;
            PAT_DisplayInMenu = model.PAT_DisplayInMenu;
            PAT_AvailInternet = model.PAT_AvailInternet;
            PAT_AvailableInMobileDevice = model.PAT_AvailableInMobileDevice;
            PAT_Default = model.IsDefault;
            PAT_Active = model.IsActive;
            PAT_Changed = model.PAT_Changed;
        }
    }
}
