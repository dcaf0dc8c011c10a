/*
 * Declares how a SuggestionCalculator is created for a DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2.Suggestions
{
    public interface ISuggestionCalculatorFactory
    {
        SuggestionCalculator Create(
            DispatchViewModel dispatchViewModel);
    }
}
