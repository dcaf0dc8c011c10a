/*
 * Holds OFF_Id, a CEG_Name string and includeInactive, which is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllCurrencyExtrasParameter
{
    public        int    OFF_Id         { get; set; }
    public        string CEG_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
