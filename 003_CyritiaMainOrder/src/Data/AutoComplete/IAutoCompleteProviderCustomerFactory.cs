/*
 * Builds an AutoCompleteProviderCustomer from OFF_Id, REG_Id, its nested SearchTypes value and a
 * Delivery.
 */
namespace Cyritia.Main.Order.Data.AutoComplete;

public interface IAutoCompleteProviderCustomerFactory
{
	AutoCompleteProviderCustomer Create(int OFF_Id, int REG_Id, AutoCompleteProviderCustomer.SearchTypes searchType, Delivery delivery);
}
