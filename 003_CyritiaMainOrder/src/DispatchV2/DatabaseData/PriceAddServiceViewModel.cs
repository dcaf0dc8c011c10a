using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

/// <summary>
/// Wraps one added service of a delivery for reading. The delivery swaps in the newly loaded model
/// with UpdateData and marks a view model Revoked once its added service is gone.
/// </summary>
public class PriceAddServiceViewModel : SyncChangesViewModel
{
    private readonly DeliveryViewModel _parent;
    private PriceAddService _model;
    private bool _revoked;

    public PriceAddServiceViewModel(DeliveryViewModel parent, PriceAddService model)
    {
        _parent = parent;
        _model = model;
    }

    public bool Revoked
    {
        get => _revoked;
        set
        {
            if (_revoked != value)
            {
                _revoked = value;
                OnPropertyChanged(nameof(Revoked));
            }
        }
    }

    public int PAS_Id => _model.PAS_Id;

    public void UpdateData(PriceAddService model)
    {
        _model = model;
        OnPropertyChanged(string.Empty);
    }
}
