/*
 * Builds pivot result objects, passing each one the two collection factories it holds lazily
 * together with the caller's row view-model factory and parent.
 */
using System;
using Cyritia.Main.Common.ViewModel;

namespace Cyritia.Main.Common.PivotGenerator
{
    public class PivotResultFactory: IPivotResultFactory
    {
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;

        public PivotResultFactory(Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory, Lazy<IObservableCollectionExFactory> observableCollectionExFactory)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
        }
        
        /// <summary>
        /// Reading Value creates each Lazy factory on first use and reuses it afterwards.
        /// Constructing this factory therefore creates neither of them, and every result shares the
        /// same factory instances.
        /// </summary>
        public PivotResult<TModel, TViewModel, TValueType> Create<TModel, TViewModel, TValueType>(IPivotResultRowViewModelFactory<TModel, TViewModel, TValueType> viewModelFactory, ViewModelBase parent) where TViewModel : PivotResultData<TModel, TValueType>
        {
            return new PivotResult<TModel, TViewModel, TValueType>(_listCollectionViewSafeFactory.Value, _observableCollectionExFactory.Value, viewModelFactory, parent);
        }
    }
}
