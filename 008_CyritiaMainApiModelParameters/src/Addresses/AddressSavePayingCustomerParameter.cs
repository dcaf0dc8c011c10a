/*
 * Matches AddressSaveCustomerParameter property for property, yet it is a separate type, so adding
 * a field to one leaves the other unchanged.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressSavePayingCustomerParameter
{
    public        int     OFF_Id                  { get; set; }
    /// <summary>
    /// CUS_Id and CUS_COU_Id are plain integers that stay zero when they are not supplied.
    /// </summary>
    public        int     CUS_Id                  { get; set; }
    public        int     CUS_COU_Id              { get; set; }
    public        string? CUS_CustomerCode        { get; set; }
    public        string? CUS_Name                { get; set; }
    /// <summary>
    /// All text fields are nullable strings with no trimming, length or format checks in this
    /// class.
    /// </summary>
    public        string? CUS_AddrLine1Visit      { get; set; }
    public        string? CUS_AddrLine2Visit      { get; set; }
    public        string? CUS_AddrLine3Visit      { get; set; }
    public        string? CUS_InfoVisit           { get; set; }
    public        string? CUS_CompanyVisit        { get; set; }
    public        string? CUS_StreetVisit         { get; set; }
    public        string? CUS_StreetNoVisit       { get; set; }
    public        string? CUS_ZipCodeVisit        { get; set; }
    public        string? CUS_CityVisit           { get; set; }
    public        string? CUS_StateVisit          { get; set; }
    public        string? CUS_Phone1              { get; set; }
    public        string? CUS_FaxNo               { get; set; }
    /// <summary>
    /// No string here has an initializer, so every one starts as null.
    /// </summary>
    public        string? CUS_EntreCode           { get; set; }
}
