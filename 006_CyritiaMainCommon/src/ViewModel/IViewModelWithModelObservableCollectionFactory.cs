/*
 * Builds a ViewModelWithModelObservableCollection from a per-item view-model factory, a parent and
 * an oppositeSaveActions flag; each item must be a ViewModelBaseWithModel.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Common.ViewModel
{
    public interface IViewModelWithModelObservableCollectionFactory
    {
        ViewModelWithModelObservableCollection<T, U> Create<T, U>(IViewModelBaseWithModelViewModelFactory<T, U> viewModelFactory, ViewModelBaseWithoutModel parent, bool oppositeSaveActions) where T : ViewModelBaseWithModel where U : ModelBase;
    }
}
