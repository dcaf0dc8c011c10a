/*
 * Holds OFF_Id, SUP_Id, SUP_Code and SUP_Name plus includeInactive, and unset integers stay zero
 * while unset strings stay null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllSuppliersParameter
{
    public        int    OFF_Id         { get; set; }
    public        int    SUP_Id         { get; set; }
    public        string SUP_Code       { get; set; }
    public        string SUP_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
