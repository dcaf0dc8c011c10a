using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView;

/// <summary>
/// One pane of the dispatch view over its stored setting (StateWindowPane).
/// </summary>
public class DispatchWindowPaneViewModel : ViewModelBase
{
    private readonly IDispatchWindowViewModelFactory _dispatchWindowViewModelFactory;

    public DispatchViewModel? Parent { get; }
    public StateWindowPane Model { get; }

    public string SWP_Name => Model.SWP_Name;

    /// <summary>
    /// The pane's windows, one view model per stored window.
    /// </summary>
    public List<DispatchWindowViewModel> Windows { get; }

    public DispatchWindowPaneViewModel(IDispatchWindowViewModelFactory dispatchWindowViewModelFactory, DispatchViewModel? parent, StateWindowPane model)
    {
        _dispatchWindowViewModelFactory = dispatchWindowViewModelFactory;
        Parent = parent;
        Model = model;
        Windows = (model.StateWindowWindows ?? new List<StateWindowWindow>()).ConvertAll(w => _dispatchWindowViewModelFactory.Create(parent, this, w));
    }
}
