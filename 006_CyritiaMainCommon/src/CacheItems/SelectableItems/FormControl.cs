/*
 * Represents one cached form control that carries a parent id. FOC_FOR_Id is the base ParentId,
 * and GetData forwards parentIds as well as ids to GetFormControls. The id, name, order and active
 * flag likewise sit on base members, while the remaining values live in _model. Load copies a
 * Model.Cache.FormControl into all of them, and each private setter raises OnPropertyChanged only
 * when its value changes.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class FormControl : CacheItem<Model.Cache.FormControl>
    {
        public int FOC_Id
        {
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
        /// <summary>
        /// Reads and writes the base ParentId, not a _model field. Load sets it from
        /// model.ParentId.
        /// </summary>
        public int FOC_FOR_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged();
                }
            }
        }
        public int FOC_FOV_Id
        {
            get => _model.FOC_FOV_Id;
            private set
            {
                if (_model.FOC_FOV_Id != value)
                {
                    _model.FOC_FOV_Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FOC_Name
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
        public string FOC_Descr 
        {
            get => _model.FOC_Descr;
            private set
            {
                if (_model.FOC_Descr != value)
                {
                    _model.FOC_Descr = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FOC_ControlName
        {
            get => _model.FOC_ControlName;
            private set
            {
                if (_model.FOC_ControlName != value)
                {
                    _model.FOC_ControlName = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Backed by the base Order. The value is stored as given, with no check for gaps or
        /// duplicates among other controls.
        /// </summary>
        public int FOC_Order
        {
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
        /// This flag and the three below it are plain booleans copied from the model. This class
        /// attaches no behaviour to them.
        /// </summary>
        public bool FOC_Mandatory
        {
            get => _model.FOC_Mandatory;
            private set
            {
                if (_model.FOC_Mandatory != value)
                {
                    _model.FOC_Mandatory = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FOC_MajorStop
        {
            get => _model.FOC_MajorStop;
            private set
            {
                if (_model.FOC_MajorStop != value)
                {
                    _model.FOC_MajorStop = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FOC_CasingUpper
        {
            get => _model.FOC_CasingUpper;
            private set
            {
                if (_model.FOC_CasingUpper != value)
                {
                    _model.FOC_CasingUpper = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FOC_Visible
        {
            get => _model.FOC_Visible;
            private set
            {
                if (_model.FOC_Visible != value)
                {
                    _model.FOC_Visible = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool FOC_Active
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
        /// Unlike the flat items, passes parentIds through so the source can restrict by parent as
        /// well as by id. What empty lists mean is decided by GetFormControls.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetFormControls(OFF_Id, parentIds, ids);
        }

        /// <summary>
        /// Sets OFF_Id, then the id and parent id, before the descriptive fields. model.ParentId,
        /// Name, Order and IsActive map onto the base-backed properties.
        /// </summary>
        public override void Load(Model.Cache.FormControl model)
        {
            OFF_Id = model.OFF_Id;
            FOC_Id = model.Id;
            FOC_FOR_Id = model.ParentId;
            FOC_FOV_Id = model.FOC_FOV_Id;
            FOC_Name = model.Name;
            FOC_Descr = model.FOC_Descr;
            FOC_ControlName = model.FOC_ControlName;
            FOC_Order = model.Order;
            FOC_Mandatory = model.FOC_Mandatory;
            FOC_MajorStop = model.FOC_MajorStop;
            FOC_CasingUpper = model.FOC_CasingUpper;
            FOC_Visible = model.FOC_Visible;
            FOC_Active = model.IsActive;
        }
    }
}
