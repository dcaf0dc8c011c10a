/*
 * Declares how a DispatchWindowViewModel is built from a DispatchViewModel, a
 * DispatchWindowPaneViewModel and a StateWindowWindow model.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public interface IDispatchWindowViewModelFactory
    {
        DispatchWindowViewModel Create(
            DispatchViewModel dispatchViewModel,
            DispatchWindowPaneViewModel dispatchWindowPane,
            StateWindowWindow window);
    }
}
