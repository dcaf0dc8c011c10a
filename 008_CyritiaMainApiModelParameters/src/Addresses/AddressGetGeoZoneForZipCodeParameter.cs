/*
 * Three integer identifiers plus nullable zipCode and zipCity strings, with no lookup logic in the
 * class itself.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressGetGeoZoneForZipCodeParameter
{
    public        int     OFF_Id    { get; set; }
    public        int     GZC_Id    { get; set; }
    public        int     COU_Id    { get; set; }
    public        string? zipCode   { get; set; }
    public        string? zipCity   { get; set; }
}
