/*
 * Two integer identifiers plus nullable ADA_Street, ADA_StreetNo and City strings, with no checks
 * of their own.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressSearchZipCodeByStreetNoAndCityParameter
{
    public        int     OFF_Id      { get; set; }
    public        int     COU_Id      { get; set; }
    public        string? ADA_Street  { get; set; }
    public        string? ADA_StreetNo { get; set; }
    public        string? City        { get; set; }
}
