/*
 * Same shape as the company search parameter, with OFF_Id, keyWord, ADR_CUS_Id_PairLookup and
 * three Search flags that are false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses;

public class AddressMultiSearchAddressLine3Parameter
{
    public        int    OFF_Id              { get; set; }
    public        string keyWord             { get; set; }
    public        int    ADR_CUS_Id_PairLookup { get; set; }
    public        bool   SearchHistory   { get; set; }
    public        bool   SearchCustomers { get; set; }
    public        bool   SearchHubs      { get; set; }
}
