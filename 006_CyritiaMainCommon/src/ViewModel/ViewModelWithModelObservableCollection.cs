using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.ViewModel
{
    /// <summary>
    /// Observable Collection of ViewModels for Models T : viewmodless
    /// </summary>
    public partial class ViewModelWithModelObservableCollection<T, U> : ObservableCollectionEx<T>, ICustomNewItem
        where T : ViewModelBaseWithModel //ViewModel
        where U : ModelBase //Model
    {
        private readonly ViewModelBaseWithoutModel _parent;
        private readonly IViewModelBaseWithModelViewModelFactory<T, U> _viewModelFactory;
        private List<U> _models;
        private bool _ignoreStoreEvents;
        
        public bool OppositeSaveActions { get; set; }

        public ViewModelWithModelObservableCollection(ICyritiaLogger cyritiaLogger, IGlobalData globalData, IViewModelBaseWithModelViewModelFactory<T, U> viewModelFactory, ViewModelBaseWithoutModel parent, bool oppositeSaveActions)
            : base(cyritiaLogger, globalData)
        {
            _parent = parent;
            _viewModelFactory = viewModelFactory;
            OppositeSaveActions = oppositeSaveActions;
        }

        /// <summary>
        /// Load models property per property to avoid connection change
        /// </summary>
        public void LoadItems(List<U> models)
        {
            // The list is kept, not copied, so deleted models stay in it for saving while only the
            // others get view models.
            _models = models;

            // Cleared first so a reload never keeps view models from an earlier list.
            Clear();

            List<T> temp = new List<T>();
            foreach (U model in _models)
            {
                if (model.SaveAction != ModelBase.SaveActions.Delete)
                {
                    T viewModel = _viewModelFactory.Create(model);
                    viewModel.Load(model);
                    temp.Add(viewModel);
                }
            }

            // Added in one range after building, rather than one by one as each is created.
            AddRange(temp);
        }
        
        public void ClearDataChanged()
        {
            // Iterates over a copy so handlers reacting to DataChanged can change the collection
            // without breaking the loop.
            foreach (T viewModel in new List<T>(this))
            {
                viewModel.DataChanged = false;
            }
        }

        /// <summary>
        /// Save action is cleared only when storing data because at this point whole data set  is updated 
        /// </summary>
        public void ClearDataChangedAndSaveAction()
        {
            // Setting DataChanged to false leaves SaveAction alone, so it is reset here explicitly
            // after a store.
            foreach (T viewModel in new List<T>(this))
            {
                viewModel.DataChanged = false;
                viewModel.Model.SaveAction = ModelBase.SaveActions.Nothing;
            }
        }

        private void ViewModelBaseWeakPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Any change in a child marks the owning view model as changed; with no parent the
                // event is ignored.
                case "DataChanged":
                    if (_parent != null) { _parent.DataChanged = true; }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Raised after every collection change, once CollectionChanged has run.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged2;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            CollectionChanged2?.Invoke(this, e);
        }

        /// <summary>
        /// True as soon as one shown item has a pending add, modify or delete, or a loaded model
        /// without a view model is marked for deletion; otherwise false.
        /// </summary>
        public bool IsCacheRefreshNeeded
        {
            get
            {
                foreach (T item in Items)
                {
                    if (item.Model.SaveAction != ModelBase.SaveActions.Nothing)
                    {
                        return true;
                    }
                }

                return _models?.Exists(model => model.SaveAction == ModelBase.SaveActions.Delete) == true;
            }
        }

        public bool MoveItemTo(T vmToMove, object objList, int targetIndex)
        {
            var targetCollection = objList as ViewModelWithModelObservableCollection<T, U>;
            // A target of another type or null is refused with false instead of throwing.
            if (targetCollection == null)
                return false;
            return MoveItemTo(vmToMove, targetCollection, targetIndex);
        }

        public object CreateNew()
        {
            // U needs a public parameterless constructor, otherwise this throws at run time.
            return _viewModelFactory.Create(Activator.CreateInstance<U>());
        }
    }
}
