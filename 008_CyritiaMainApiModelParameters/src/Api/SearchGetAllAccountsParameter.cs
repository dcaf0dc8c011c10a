/*
 * Holds OFF_Id, the ACC_Number and ACC_Name strings and an includeInactive flag that is false
 * unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllAccountsParameter
{
    public        int    OFF_Id         { get; set; }
    public        string ACC_Number     { get; set; }
    public        string ACC_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
