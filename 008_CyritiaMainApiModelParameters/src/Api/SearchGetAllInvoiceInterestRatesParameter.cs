/*
 * Holds OFF_Id, an IIR_Name string and includeInactive, which is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllInvoiceInterestRatesParameter
{
    public        int    OFF_Id         { get; set; }
    public        string IIR_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
