/*
 * Keeps the resource ids of one target (a driver, vehicle, trailer, subcontractor, working session
 * and the office they belong to) and turns them into cached resources, display strings, status
 * images and autocomplete providers for an editor. Each constructor wraps its target in an Ids
 * adapter of getters and setters, so every later read and write of an id goes through the target's
 * own fields or, where the target has none, through a local field of the helper. Writes through
 * the public setters and the Set methods raise a change for every property.
 * SetResourceWithoutTriggeringEvents turns these changes off while it writes.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using System.ComponentModel;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System.Windows.Input;
using Cyritia.Main.Order.Data.AutoComplete;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Reads and writes the resource ids of one target (shipment, damage, extra resource, crediting
    /// unit or a bare context) and looks the resources up in the cache of the resource office.
    /// The main resource is the subcontractor when one is set, else the vehicle, else the driver;
    /// the secondary resource is the driver beside a vehicle, or the vehicle beside a driver.
    /// </summary>
    public class ResourceHelper : IResourceHelper
    {
        /// <summary>
        /// A target that carries its own resource ids.
        /// </summary>
        public interface IResourceHelperTarget : IResourceHelperContext
        {
        }

        /// <summary>
        /// Hands the ids of a typed target on to its own fields. The targets' setters write their ids back
        /// into the helper, so a write that comes back while one is being handed on is dropped, and an id
        /// the target already holds is not written again (a shipment's own set of a subcontractor 0 would
        /// otherwise clear the driver and vehicle it has just been given).
        /// </summary>
        private sealed class Ids(Func<int> getOff, Action<int> setOff, Func<int> getEmp, Action<int> setEmp, Func<int> getVhc, Action<int> setVhc,
            Func<int> getTrailer, Action<int> setTrailer, Func<int> getSco, Action<int> setSco, Func<int> getWse, Action<int> setWse)
        {
            /// <summary>
            /// Set while a write to the target is in progress, so that a setter of the target that
            /// writes back into the helper does not start a second write.
            /// </summary>
            private bool _setting;
            /// <summary>
            /// A write is skipped when the target already holds the value. For example, with EMP_Id
            /// 4 on the target, writing 4 again never calls the target's setter, so the setter's
            /// own side effects do not run.
            /// </summary>
            private void Set(Func<int> get, Action<int> set, int value) { if (_setting || get() == value) return; _setting = true; try { set(value); } finally { _setting = false; } }
            public int OFF_Id_Resource { get => getOff(); set => Set(getOff, setOff, value); }
            public int EMP_Id { get => getEmp(); set => Set(getEmp, setEmp, value); }
            public int VHC_Id { get => getVhc(); set => Set(getVhc, setVhc, value); }
            public int VHC_Id_Trailer { get => getTrailer(); set => Set(getTrailer, setTrailer, value); }
            public int SCO_Id { get => getSco(); set => Set(getSco, setSco, value); }
            public int WSE_Id { get => getWse(); set => Set(getWse, setWse, value); }
        }

        private readonly IAutoCompleteProviderResourceHelperFactory _autoCompleteFactory;
        private readonly ICache _cache;
        /// <summary>
        /// The office the helper was made for. Lookups fall back to it while no resource office is
        /// set, and the autocomplete providers are always created for it.
        /// </summary>
        private readonly int _OFF_Id;
        private readonly Ids _ids;
        /// <summary>
        /// The trailer id for targets that have no trailer field. It lives only as long as this
        /// helper and is never written to the target.
        /// </summary>
        private int _trailerLocal;
        /// <summary>
        /// The working session id for a bare context and a damage, which have no working session
        /// field of their own.
        /// </summary>
        private int _wseLocal;
        /// <summary>
        /// Turned off only inside SetResourceWithoutTriggeringEvents, where OnPropertyChanged then
        /// returns without raising anything.
        /// </summary>
        private bool _raiseEvents = true;
        private AutoCompleteProviderBase? _autoCompleteResource, _autoCompleteSecondaryResource, _autoCompleteTrailer;
        /// <summary>
        /// Text typed into the editors. While it is null, each editor shows the code of the current
        /// resource.
        /// </summary>
        private string? _resourceEditorCode, _secondaryResourceEditorCode, _trailerEditorCode;
        private ICommand? _setResourceCommand;

        private ResourceHelper(IAutoCompleteProviderResourceHelperFactory autoCompleteFactory, ICache cache, int OFF_Id, Ids ids)
        {
            _autoCompleteFactory = autoCompleteFactory;
            _cache = cache;
            _OFF_Id = OFF_Id;
            _ids = ids;
        }

        public ResourceHelper(IAutoCompleteProviderResourceHelperFactory autoCompleteFactory, ICache cache, int OFF_Id, IResourceHelperContext c)
            : this(autoCompleteFactory, cache, OFF_Id, (Ids)null!)
        {
            _ids = new Ids(() => c.OFF_Id_Resource, v => c.OFF_Id_Resource = v, () => c.EMP_Id, v => c.EMP_Id = v,
                () => c.VHC_Id, v => c.VHC_Id = v, () => c.VHC_Id_Trailer, v => c.VHC_Id_Trailer = v, () => c.SCO_Id, v => c.SCO_Id = v,
                () => _wseLocal, v => _wseLocal = v);
        }

        public ResourceHelper(IAutoCompleteProviderResourceHelperFactory autoCompleteFactory, ICache cache, int OFF_Id, IResourceHelperTarget t)
            : this(autoCompleteFactory, cache, OFF_Id, (IResourceHelperContext)t)
        {
        }

        /// <summary>
        /// A shipment's ids are written through its own setters, which take the resource office
        /// along with the id.
        /// </summary>
        public ResourceHelper(IAutoCompleteProviderResourceHelperFactory autoCompleteFactory, ICache cache, int OFF_Id, Data.Shipment s)
            : this(autoCompleteFactory, cache, OFF_Id, new Ids(() => s.SHI_OFF_Id_Resource, v => s.SetResource(v, s.SHI_EMP_Id, s.SHI_VHC_Id, s.SHI_SCO_Id, s.SHI_WSE_Id),
                () => s.SHI_EMP_Id, v => s.SetDriver(s.SHI_OFF_Id_Resource, v, Data.Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged),
                () => s.SHI_VHC_Id, v => s.SetVehicle(s.SHI_OFF_Id_Resource, v, Data.Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged),
                () => s.SHI_VHC_Id_Trailer, v => s.SetTrailer(s.SHI_OFF_Id_Resource, v),
                () => s.SHI_SCO_Id, v => s.SetSubcontractor(s.SHI_OFF_Id_Resource, v, Data.Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged),
                () => s.SHI_WSE_Id, v => s.SetResource(s.SHI_OFF_Id_Resource, s.SHI_EMP_Id, s.SHI_VHC_Id, s.SHI_SCO_Id, v)))
        {
        }

        public ResourceHelper(IAutoCompleteProviderResourceHelperFactory autoCompleteFactory, ICache cache, int OFF_Id, Data.Damage d)
            : this(autoCompleteFactory, cache, OFF_Id, (Ids)null!)
        {
            _ids = new Ids(() => d.DAM_OFF_Id_Resource, v => d.DAM_OFF_Id_Resource = v, () => d.DAM_EMP_Id, v => d.DAM_EMP_Id = v,
                () => d.DAM_VHC_Id, v => d.DAM_VHC_Id = v, () => _trailerLocal, v => _trailerLocal = v, () => d.DAM_SCO_Id, v => d.DAM_SCO_Id = v,
                () => _wseLocal, v => _wseLocal = v);
        }

        public ResourceHelper(IAutoCompleteProviderResourceHelperFactory autoCompleteFactory, ICache cache, int OFF_Id, Data.ShipmentExtraResource r)
            : this(autoCompleteFactory, cache, OFF_Id, (Ids)null!)
        {
            _ids = new Ids(() => r.SER_OFF_Id_Resource, v => r.SER_OFF_Id_Resource = v, () => r.SER_EMP_Id, v => r.SER_EMP_Id = v,
                () => r.SER_VHC_Id, v => r.SER_VHC_Id = v, () => _trailerLocal, v => _trailerLocal = v, () => r.SER_SCO_Id, v => r.SER_SCO_Id = v,
                () => r.SER_WSE_Id, v => r.SER_WSE_Id = v);
        }

        public ResourceHelper(IAutoCompleteProviderResourceHelperFactory autoCompleteFactory, ICache cache, int OFF_Id, Data.ResourceCreditingUnit u)
            : this(autoCompleteFactory, cache, OFF_Id, (Ids)null!)
        {
            _ids = new Ids(() => u.RCU_OFF_Id_Resource, v => u.RCU_OFF_Id_Resource = v, () => u.RCU_EMP_Id, v => u.RCU_EMP_Id = v,
                () => u.RCU_VHC_Id, v => u.RCU_VHC_Id = v, () => _trailerLocal, v => _trailerLocal = v, () => u.RCU_SCO_Id, v => u.RCU_SCO_Id = v,
                () => u.RCU_WSE_Id, v => u.RCU_WSE_Id = v);
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        public event EventHandler<PropertyChangedEventArgs>? WeakPropertyChanged;

        private void OnPropertyChanged(string name)
        {
            // While events are off, the changes are dropped and not raised later, so listeners
            // must read the helper again afterwards.
            if (!_raiseEvents)
                return;
            // Both events receive the same arguments object.
            var e = new PropertyChangedEventArgs(name);
            PropertyChanged?.Invoke(this, e);
            WeakPropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// An empty name tells listeners that every property may have changed.
        /// </summary>
        private void OnAllChanged() => OnPropertyChanged(string.Empty);

        /// <summary>
        /// An unset resource office (0) falls back to the helper's office. For example, with
        /// OFF_Id_Resource 0 and a helper made for office 5, every cache lookup below uses office
        /// 5.
        /// </summary>
        private int ResourceOffice => _ids.OFF_Id_Resource != 0 ? _ids.OFF_Id_Resource : _OFF_Id;

        public AutoCompleteProviderBase AutoCompleteResource =>
            _autoCompleteResource ??= _autoCompleteFactory.Create(_OFF_Id, this, AutoCompleteProviderResourceHelper.Types.PrimaryResource);
        public AutoCompleteProviderBase AutoCompleteSecondaryResource =>
            _autoCompleteSecondaryResource ??= _autoCompleteFactory.Create(_OFF_Id, this, AutoCompleteProviderResourceHelper.Types.SecondaryResource);
        public AutoCompleteProviderBase AutoCompleteTrailer =>
            _autoCompleteTrailer ??= _autoCompleteFactory.Create(_OFF_Id, this, AutoCompleteProviderResourceHelper.Types.Trailer);

        /// <summary>
        /// The change for all properties is raised even when Ids dropped the write because the
        /// value was unchanged or a write was already in progress.
        /// </summary>
        public int OFF_Id_Resource { get => _ids.OFF_Id_Resource; set { _ids.OFF_Id_Resource = value; OnAllChanged(); } }
        public int EMP_Id { get => _ids.EMP_Id; set { _ids.EMP_Id = value; OnAllChanged(); } }
        public int SCO_Id { get => _ids.SCO_Id; set { _ids.SCO_Id = value; OnAllChanged(); } }
        public int VHC_Id { get => _ids.VHC_Id; set { _ids.VHC_Id = value; OnAllChanged(); } }
        public int VHC_Id_Trailer { get => _ids.VHC_Id_Trailer; set { _ids.VHC_Id_Trailer = value; OnAllChanged(); } }
        public int WSE_Id { get => _ids.WSE_Id; set { _ids.WSE_Id = value; OnAllChanged(); } }

        /// <summary>
        /// An id of 0 means no resource and gives null. Any other id is looked up in the cache of
        /// the resource office.
        /// </summary>
        public Employee Employee => EMP_Id == 0 ? null! : _cache.Employees.GetSingle(ResourceOffice, EMP_Id)!;
        public Vehicle Vehicle => VHC_Id == 0 ? null! : _cache.Vehicles.GetSingle(ResourceOffice, VHC_Id)!;
        public Subcontractor Subcontractor => SCO_Id == 0 ? null! : _cache.Subcontractors.GetSingle(ResourceOffice, SCO_Id)!;
        public WorkingSession? WorkingSession => WSE_Id == 0 ? null : _cache.WorkingSessions.GetSingle(ResourceOffice, WSE_Id);

        /// <summary>
        /// The subcontractor wins over the vehicle, and the vehicle wins over the driver. For
        /// example, with SCO_Id 0, VHC_Id 7 and EMP_Id 3 the resource is vehicle 7. With SCO_Id 2
        /// it is the subcontractor, whatever the other ids hold.
        /// </summary>
        public ICacheItemInterface? Resource => SCO_Id != 0 ? Subcontractor : VHC_Id != 0 ? Vehicle : EMP_Id != 0 ? Employee : null;
        /// <summary>
        /// A driver is secondary only beside a vehicle and without a subcontractor. With SCO_Id 0,
        /// VHC_Id 7 and EMP_Id 3 this gives employee 3. A driver with no vehicle is the main
        /// resource and gives no secondary resource here.
        /// </summary>
        public ICacheItemInterface? SecondaryResource => SCO_Id != 0 ? null : VHC_Id != 0 ? (EMP_Id != 0 ? Employee : null) : null;
        public ICacheItemInterface? Trailer => VHC_Id_Trailer == 0 ? null : _cache.Vehicles.GetSingle(ResourceOffice, VHC_Id_Trailer);

        public string ResourceCode => Resource?.Code ?? string.Empty;
        public string ResourceName => Resource?.Name ?? string.Empty;
        /// <summary>
        /// Code and name are joined by one space. Without a resource the text is empty rather than
        /// a lone space.
        /// </summary>
        public string ResourceCodeAndName => Resource == null ? string.Empty : $"{ResourceCode} {ResourceName}";
        public string ResourceInfo => ResourceCodeAndName;
        public string SecondaryResourceCode => SecondaryResource?.Code ?? string.Empty;
        public string SecondaryResourceName => SecondaryResource?.Name ?? string.Empty;
        public string SecondaryResourceInfo => SecondaryResource == null ? string.Empty : $"{SecondaryResourceCode} {SecondaryResourceName}";
        public string TrailerCode => Trailer?.Code ?? string.Empty;
        public string TrailerName => Trailer?.Name ?? string.Empty;
        public string TrailerInfo => Trailer == null ? string.Empty : $"{TrailerCode} {TrailerName}";

        private Supplier SupplierOf(ICacheItemInterface? r)
        {
            // Only employees and vehicles carry a supplier id. Subcontractors and empty slots give
            // 0, and so no supplier.
            int SUP_Id = r switch { Employee e => e.EMP_SUP_Id, Vehicle v => v.VHC_SUP_Id, _ => 0 };
            return SUP_Id == 0 ? null! : _cache.Suppliers.GetSingle(ResourceOffice, SUP_Id)!;
        }

        public Supplier ResourceSupplier => SupplierOf(Resource);
        public string ResourceSupplierName => ResourceSupplier?.SUP_Name ?? string.Empty;
        public Supplier SecondaryResourceSupplier => SupplierOf(SecondaryResource);

        private static ImagePositions TypeImage(ICacheItemInterface? r) =>
            r switch { Common.CacheItems.SelectableItems.Subcontractor => ImagePositions.Subcontractor, Common.CacheItems.SelectableItems.Vehicle => ImagePositions.Vehicle, Common.CacheItems.SelectableItems.Employee => ImagePositions.Driver, _ => ImagePositions.Empty };

        public ImagePositions ResourceTypeImage => TypeImage(Resource);

        /// <summary>
        /// Empty when nothing is typed, a check when the text is the code of the resource, else a warning.
        /// </summary>
        private static ImagePositions EditorImage(string text, ICacheItemInterface? r) =>
            string.IsNullOrEmpty(text) ? ImagePositions.Empty : r != null && r.Code == text ? ImagePositions.Check : ImagePositions.Warning;

        /// <summary>
        /// The setter raises only the status image change. The typed text stays in place until it
        /// is set to null again, and even a change of resource does not replace it.
        /// </summary>
        public string ResourceEditorCode { get => _resourceEditorCode ?? ResourceCode; set { _resourceEditorCode = value; OnPropertyChanged(nameof(ResourceEditorCodeStatusImage)); } }
        /// <summary>
        /// A check shows only while the typed text equals the code of the resource that the ids
        /// point to. Typing a code does not by itself change the ids.
        /// </summary>
        public ImagePositions ResourceEditorCodeStatusImage => EditorImage(ResourceEditorCode, Resource);
        public string SecondaryResourceEditorCode { get => _secondaryResourceEditorCode ?? SecondaryResourceCode; set { _secondaryResourceEditorCode = value; OnPropertyChanged(nameof(SecondaryResourceEditorCodeStatusImage)); } }
        public ImagePositions SecondaryResourceEditorCodeStatusImage => EditorImage(SecondaryResourceEditorCode, SecondaryResource);
        public string TrailerEditorCode { get => _trailerEditorCode ?? TrailerCode; set { _trailerEditorCode = value; OnPropertyChanged(nameof(TrailerEditorCodeStatusImage)); } }
        public ImagePositions TrailerEditorCodeStatusImage => EditorImage(TrailerEditorCode, Trailer);

        public List<ResourceHelperMenuItem> ResourceMenu { get; } = new();
        public List<ResourceHelperMenuItem> SecondaryResourceMenu { get; } = new();
        public List<ResourceHelperMenuItem> TrailerMenu { get; } = new();

        /// <summary>
        /// Created once on first read. Any parameter that is not a menu item is ignored.
        /// </summary>
        public ICommand SetResourceCommand => _setResourceCommand ??= new RelayCommand(o =>
        {
            if (o is ResourceHelperMenuItem itm)
                SetResource(itm);
        });

        public void SetDriver(int OFF_Id, int EMP_Id)
        {
            // The office is written before the id. A shipment's driver setter passes along the
            // office the shipment holds at that moment, so the new office must already be in
            // place.
            _ids.OFF_Id_Resource = OFF_Id;
            _ids.EMP_Id = EMP_Id;
            OnAllChanged();
        }

        public void SetVehicle(int OFF_Id, int VHC_Id)
        {
            _ids.OFF_Id_Resource = OFF_Id;
            _ids.VHC_Id = VHC_Id;
            OnAllChanged();
        }

        public void SetTrailer(int OFF_Id, int VHC_Id_Trailer)
        {
            _ids.OFF_Id_Resource = OFF_Id;
            _ids.VHC_Id_Trailer = VHC_Id_Trailer;
            OnAllChanged();
        }

        public void SetSubcontractor(int OFF_Id, int SCO_Id)
        {
            _ids.OFF_Id_Resource = OFF_Id;
            _ids.SCO_Id = SCO_Id;
            OnAllChanged();
        }

        public void SetResource(ICacheItemInterface? r, bool trailer)
        {
            // A resource brings its own office. When there is none, the current resource office is
            // kept, including its fallback to the helper's office.
            int off = r?.OFF_Id ?? ResourceOffice;
            // The trailer flag takes precedence over the resource's type, so a null resource with
            // the flag set clears only the trailer.
            if (trailer)
                SetTrailer(off, r?.Id ?? 0);
            else if (r is Subcontractor)
                SetSubcontractor(off, r.Id);
            else if (r is Vehicle)
                SetVehicle(off, r.Id);
            else if (r is Employee)
                SetDriver(off, r.Id);
            else if (r is WorkingSession)
                WSE_Id = r.Id;
            else
                SetResourceWithoutTriggeringEvents(_ids.OFF_Id_Resource, 0, 0, 0);
        }

        /// <summary>
        /// A menu item carries no resource of its own, so choosing one leaves the ids as they are.
        /// </summary>
        public void SetResource(ResourceHelperMenuItem itm)
        {
        }

        public void SetResourceWithoutTriggeringEvents(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id, bool IsManualEdit = true)
        {
            // Only this helper's events are held back. A target's own setters still run for every
            // id that changes, with their own effects.
            _raiseEvents = false;
            try
            {
                // The office comes first, for the same reason as in SetDriver: the shipment
                // setters read the office from the shipment.
                _ids.OFF_Id_Resource = OFF_Id;
                _ids.EMP_Id = EMP_Id;
                _ids.VHC_Id = VHC_Id;
                _ids.SCO_Id = SCO_Id;
            }
            finally
            {
                // Restored in finally, so a setter that throws does not leave the helper silent
                // for good.
                _raiseEvents = true;
            }
        }
    }
}
