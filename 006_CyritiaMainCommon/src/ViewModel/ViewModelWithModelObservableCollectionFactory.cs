/*
 * Creates observable view model collections. The logger and global data are taken once in the
 * constructor and handed to every collection it builds. Each Create call pairs them with the
 * caller's view model factory, parent and save-action flag, and returns a new, separate
 * collection.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.ViewModel
{
    /// <summary>
    /// Factory for observable collections of ViewModels for Models
    /// </summary>
    public class ViewModelWithModelObservableCollectionFactory : IViewModelWithModelObservableCollectionFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly IGlobalData _globalData;

        public ViewModelWithModelObservableCollectionFactory(ICyritiaLogger cyritiaLogger, IGlobalData globalData)
        {
            _cyritiaLogger = cyritiaLogger;
            _globalData = globalData;
        }
        /// <summary>
        /// Creates an observable collection of ViewModels
        /// </summary>
        public ViewModelWithModelObservableCollection<T, U> Create<T, U>(IViewModelBaseWithModelViewModelFactory<T, U> viewModelFactory, ViewModelBaseWithoutModel parent, bool oppositeSaveActions)
            where T : ViewModelBaseWithModel //ViewModel
        where U : ModelBase //Model
        {
            // The parent and flag are passed through unchanged, so two calls with the same
            // arguments still return two independent collections.
            return new ViewModelWithModelObservableCollection<T, U>(_cyritiaLogger, _globalData, viewModelFactory, parent, oppositeSaveActions);
        }
    }
}
