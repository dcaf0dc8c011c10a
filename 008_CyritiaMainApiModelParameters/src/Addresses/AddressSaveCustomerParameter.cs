/*
 * Holds OFF_Id, CUS_Id, CUS_COU_Id and a set of nullable text fields, most of them with a Visit
 * suffix, as plain settable properties with no validation.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressSaveCustomerParameter
{
    public        int     OFF_Id                  { get; set; }
    /// <summary>
    /// CUS_Id defaults to zero when it is not sent, and nothing in this class tells a new record
    /// apart from an existing one.
    /// </summary>
    public        int     CUS_Id                  { get; set; }
    public        int     CUS_COU_Id              { get; set; }
    public        string? CUS_CustomerCode        { get; set; }
    public        string? CUS_Name                { get; set; }
    /// <summary>
    /// Every string property from here down is nullable, and this class applies no length or format
    /// check to any of them.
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
    public        string? CUS_EntreCode           { get; set; }
}
