/*
 * Wraps the DispatchViewModel passed at construction and exposes it read-only; the static
 * ClearEvents has an empty body, so calling it has no effect.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.DispatchV2
{
    public class SuggestionsViewModel : Common.ViewModel.ViewModelBase
    {
        private readonly DispatchViewModel _dispatchViewModel;
        public DispatchViewModel DispatchViewModel => _dispatchViewModel;


        public SuggestionsViewModel(DispatchViewModel dispatchViewModel)
        {
            _dispatchViewModel = dispatchViewModel;
        }

        public static void ClearEvents()
        {
        }
    }
}
