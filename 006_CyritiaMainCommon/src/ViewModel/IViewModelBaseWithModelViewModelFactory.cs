/*
 * Creates a view model of type VM, either empty or wrapping a given model derived from ModelBase.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Common.ViewModel
{
    public interface IViewModelBaseWithModelViewModelFactory<VM, M> where M : ModelBase
    {
        VM Create();
        VM Create(M model);
    }
}
