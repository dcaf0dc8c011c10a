/*
 * Holds OFF_Id, COU_Id, a keyWord, ADR_CUS_Id_PairLookup and four Search flags, and unset integers
 * stay zero while unset flags stay false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressMultiSearchAddressStreetParameter
{
    public        int    OFF_Id              { get; set; }
    public        int    COU_Id              { get; set; }
    public        string keyWord             { get; set; }
    public        int    ADR_CUS_Id_PairLookup { get; set; }
    public        bool   SearchHistory   { get; set; }
    public        bool   SearchCustomers { get; set; }
    public        bool   SearchHubs      { get; set; }
    /// <summary>
    /// SearchAddress is the fourth flag, and the company and address line searches do not have it.
    /// </summary>
    public        bool   SearchAddress   { get; set; }
}
