/*
 * Holds identifiers and a full set of nullable address text fields, plus CUS_Id_PairLookup, as
 * plain settable properties with no validation.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressDeleteAddressParameter
{
    public        int     OFF_Id              { get; set; }
    public        int     CUS_Id              { get; set; }
    public        int     COU_Id              { get; set; }
    public        int     HUB_Id              { get; set; }
    /// <summary>
    /// Every string field from here down is nullable, so a caller may leave any of them out, and
    /// none is trimmed or checked in this class.
    /// </summary>
    public        string? ADR_AddrLine1       { get; set; }
    public        string? ADR_AddrLine2       { get; set; }
    public        string? ADR_AddrLine3       { get; set; }
    public        string? ADR_Company         { get; set; }
    public        string? ADR_Street          { get; set; }
    public        string? ADR_StreetNo        { get; set; }
    public        string? ADR_ZipCode         { get; set; }
    public        string? ADR_City            { get; set; }
    public        string? ADR_State           { get; set; }
    public        string? ADR_EntreCode       { get; set; }
    public        string? ADR_Phone           { get; set; }
    public        string? ADR_Info            { get; set; }
    public        string? ADR_EmailAddress    { get; set; }
    /// <summary>
    /// CUS_Id_PairLookup is a separate integer from CUS_Id and defaults to zero when it is not
    /// sent.
    /// </summary>
    public        int     CUS_Id_PairLookup   { get; set; }
}
