/*
 * Two integer identifiers and a nullable CUS_CustomerCode string, with no checks of its own.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressCheckCustomerCodeParameter
{
    public        int     OFF_Id             { get; set; }
    public        int     CUS_Id             { get; set; }
    public        string? CUS_CustomerCode   { get; set; }
}
