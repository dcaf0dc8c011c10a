/*
 * Declares one parameterless Create method that yields an AutoCompleteItemResource.
 */
namespace Cyritia.Main.Order.Data.AutoComplete;

public interface IAutoCompleteItemResourceFactory
{
	AutoCompleteItemResource Create();
}
