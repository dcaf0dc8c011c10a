/*
 * Contract for the parent passed to AutoCompleteProviderResourceSearch. Its single method receives
 * that provider together with an OFF_Id and id pair.
 */
namespace Cyritia.Main.Order.Data.AutoComplete;

public interface IAutoCompleteResourceSearch
{
	void AutoCompleteResourceSearchSetResource(AutoCompleteProviderResourceSearch autoCompleteProvider, int OFF_Id, int id);
}
