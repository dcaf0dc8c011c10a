/*
 * Holds OFF_Id, a FEG_Name string and includeInactive, which is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllFuelExtrasParameter
{
    public        int    OFF_Id         { get; set; }
    public        string FEG_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
