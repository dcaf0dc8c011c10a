/*
 * Holds OFF_Id, an IPC_Name string and includeInactive, which is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllInvoicePaymentConditionsParameter
{
    public        int    OFF_Id         { get; set; }
    public        string IPC_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
