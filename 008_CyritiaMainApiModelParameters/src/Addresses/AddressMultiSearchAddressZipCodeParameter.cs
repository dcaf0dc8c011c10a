/*
 * Builds on the street search shape by adding nullable ADR_Street and ADR_StreetNo strings next to
 * the keyWord, identifiers and four Search flags.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressMultiSearchAddressZipCodeParameter
{
    public        int     OFF_Id              { get; set; }
    public        int     COU_Id              { get; set; }
    public        string  keyWord             { get; set; }
    public        int     ADR_CUS_Id_PairLookup { get; set; }
    /// <summary>
    /// Both street fields are nullable and may be left out, while keyWord is not nullable yet still
    /// starts as null.
    /// </summary>
    public        string? ADR_Street          { get; set; }
    public        string? ADR_StreetNo        { get; set; }
    public        bool    SearchHistory       { get; set; }
    public        bool    SearchCustomers     { get; set; }
    public        bool    SearchHubs          { get; set; }
    public        bool    SearchAddress       { get; set; }
}
