/*
 * Carrier of a single integer OFF_Id, zero until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressGetCountriesParameter
{
    public int OFF_Id { get; set; }
}
