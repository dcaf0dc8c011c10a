/*
 * Same four properties as the customer address search: OFF_Id, keyWord, payersOnly and REG_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressMultiSearchCustomerNameParameter
{
    public        int    OFF_Id       { get; set; }
    public        string keyWord      { get; set; }
    public        bool   payersOnly   { get; set; }
    public        int    REG_Id       { get; set; }
}
