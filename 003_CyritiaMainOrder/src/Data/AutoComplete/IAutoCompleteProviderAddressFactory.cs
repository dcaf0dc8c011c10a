/*
 * Builds an AutoCompleteProviderAddress from an OFF_Id, that class's nested SearchTypes value and
 * an Address.
 */
namespace Cyritia.Main.Order.Data.AutoComplete;

public interface IAutoCompleteProviderAddressFactory
{
	AutoCompleteProviderAddress Create(int OFF_Id, AutoCompleteProviderAddress.SearchTypes searchType, Address address);
}
