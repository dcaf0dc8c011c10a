/*
 * Holds OFF_Id, a keyWord and three flags, and unlike the multi-search customer code parameter it
 * adds payersOnly.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressSearchCustomerCodeParameter
{
    public        int    OFF_Id            { get; set; }
    public        string keyWord           { get; set; }
    public        bool   SearchCustomers  { get; set; }
    public        bool   SearchHubs       { get; set; }
    public        bool   payersOnly       { get; set; }
}
