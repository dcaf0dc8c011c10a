/*
 * Creates one row view model; TViewModel is constrained to PivotResultData<TModel, TValueType>.
 */
namespace Cyritia.Main.Common.PivotGenerator
{
    public interface IPivotResultRowViewModelFactory<TModel, TViewModel, TValueType> where TViewModel:PivotResultData<TModel, TValueType>
    {
        TViewModel Create();
    }
}
