/*
 * Builds an AutoCompleteProviderResourceSearch from OFF_Id, its nested Types value and an
 * IAutoCompleteResourceSearch parent.
 */
namespace Cyritia.Main.Order.Data.AutoComplete;

public interface IAutoCompleteProviderResourceSearchFactory
{
	AutoCompleteProviderResourceSearch Create(int OFF_Id, AutoCompleteProviderResourceSearch.Types type, IAutoCompleteResourceSearch parent);
}
