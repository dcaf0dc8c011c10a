/*
 * Each PAC_ member reads straight from the model currently held, so nothing is copied out and a
 * value read after UpdateData already comes from the new row. Revoked is a flag this view model
 * keeps for itself, and UpdateData leaves it as it is.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

/// <summary>
/// Wraps one package of a delivery for reading. The delivery swaps in the newly loaded model
/// with UpdateData and marks a view model Revoked once its package is gone.
/// </summary>
public class PackageViewModel : SyncChangesViewModel
{
    private readonly DeliveryViewModel _parent;
    /// <summary>
    /// Not readonly because UpdateData replaces it. Every PAC_ getter dereferences it, so the model
    /// passed here and to UpdateData must not be null.
    /// </summary>
    private Package _model;
    private bool _revoked;

    public PackageViewModel(DeliveryViewModel parent, Package model)
    {
        _parent = parent;
        _model = model;
    }

    public bool Revoked
    {
        get => _revoked;
        set
        {
            // Notifies only on a real change, so setting Revoked to true twice raises one event.
            if (_revoked != value)
            {
                _revoked = value;
                OnPropertyChanged(nameof(Revoked));
            }
        }
    }

    public int PAC_Id => _model.PAC_Id;
    public int PAC_Quantity => _model.PAC_Quantity;
    public decimal PAC_Weight => _model.PAC_Weight;
    public decimal PAC_Volume => _model.PAC_Volume;
    public decimal PAC_LoadMeter => _model.PAC_LoadMeter;
    public decimal PAC_Area => _model.PAC_Area;
    public decimal PAC_Width => _model.PAC_Width;
    public decimal PAC_Height => _model.PAC_Height;
    public decimal PAC_Depth => _model.PAC_Depth;
    public decimal PAC_ExtraDimension1 => _model.PAC_ExtraDimension1;
    public decimal PAC_ExtraDimension2 => _model.PAC_ExtraDimension2;
    public decimal PAC_ExtraDimension3 => _model.PAC_ExtraDimension3;
    public decimal PAC_ExtraDimension4 => _model.PAC_ExtraDimension4;
    public decimal PAC_ExtraDimension5 => _model.PAC_ExtraDimension5;
    public string PAC_Text => _model.PAC_Text;
    public string PAC_PackageType => _model.PAC_PackageType;
    public string PAC_GoodsType => _model.PAC_GoodsType;
    public string PAC_PackageId => _model.PAC_PackageId;
    public string PAC_AlertMessage => _model.PAC_AlertMessage;
    public DateTime? PAC_MissingSince => _model.PAC_MissingSince;

    public void UpdateData(Package model)
    {
        _model = model;
        // An empty property name tells bindings that every property may have changed, so all PAC_
        // values are read again from the new model after a single event.
        OnPropertyChanged(string.Empty);
    }
}
