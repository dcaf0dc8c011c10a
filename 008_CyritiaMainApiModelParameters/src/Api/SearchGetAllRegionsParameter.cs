/*
 * Holds OFF_Id, the REG_Name and REG_Code strings and includeInactive, which is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllRegionsParameter
{
    public        int    OFF_Id         { get; set; }
    public        string REG_Name       { get; set; }
    public        string REG_Code       { get; set; }
    public        bool   includeInactive { get; set; }
}
