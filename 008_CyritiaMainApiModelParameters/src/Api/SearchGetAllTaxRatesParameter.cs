/*
 * Holds OFF_Id, the TAX_Code and TAX_Name strings and includeInactive, which is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllTaxRatesParameter
{
    public        int    OFF_Id         { get; set; }
    public        string TAX_Code       { get; set; }
    public        string TAX_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
