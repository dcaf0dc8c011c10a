/*
 * Holds OFF_Id, an IAG_Name string and includeInactive, which is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllInvoiceFeesParameter
{
    public        int    OFF_Id         { get; set; }
    public        string IAG_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
