/*
 * Holds OFF_Id, a keyWord and two Search flags, and both flags are false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressMultiSearchAddressCustomerCodeParameter
{
    public        int    OFF_Id           { get; set; }
    public        string keyWord          { get; set; }
    public        bool   SearchCustomers  { get; set; }
    public        bool   SearchHubs       { get; set; }
}
