/*
 * Creates DispatchWindowPaneViewModel instances, passing each one the window view model factory
 * plus the given parent and pane model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView;

public class DispatchWindowPaneViewModelFactory : IDispatchWindowPaneViewModelFactory
{
    private readonly Lazy<IDispatchWindowViewModelFactory> _dispatchWindowViewModelFactory;

    public DispatchWindowPaneViewModelFactory(Lazy<IDispatchWindowViewModelFactory> dispatchWindowViewModelFactory)
    {
        _dispatchWindowViewModelFactory = dispatchWindowViewModelFactory;
    }

    public DispatchWindowPaneViewModel Create(DispatchViewModel? parent, StateWindowPane model)
    {
        // Reading Value resolves the Lazy factory on the first Create call rather than at
        // construction.
        return new DispatchWindowPaneViewModel(_dispatchWindowViewModelFactory.Value, parent, model);
    }
}
