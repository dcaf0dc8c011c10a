/*
 * Declares how a DispatchWindowPaneViewModel is built from a DispatchViewModel parent and a
 * StateWindowPane model.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public interface IDispatchWindowPaneViewModelFactory
    {
        DispatchWindowPaneViewModel Create(
            DispatchViewModel parent,
            StateWindowPane model);
    }
}
