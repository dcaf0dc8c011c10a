/*
 * Builds an AutoCompleteProviderResourceHelper from OFF_Id, a ResourceHelper and that class's
 * nested Types value.
 */
namespace Cyritia.Main.Order.Data.AutoComplete;

public interface IAutoCompleteProviderResourceHelperFactory
{
	AutoCompleteProviderResourceHelper Create(int OFF_Id, ResourceHelper resourceHelper, AutoCompleteProviderResourceHelper.Types type);
}
