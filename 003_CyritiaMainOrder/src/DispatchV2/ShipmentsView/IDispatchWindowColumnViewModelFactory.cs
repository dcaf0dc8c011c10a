/*
 * Declares how a DispatchWindowColumnViewModel is built from its DispatchWindowViewModel parent
 * and a StateWindowWindowColumn model.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public interface IDispatchWindowColumnViewModelFactory
    {
        DispatchWindowColumnViewModel Create(
            DispatchWindowViewModel parent,
            StateWindowWindowColumn model);
    }
}
