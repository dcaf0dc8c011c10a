/*
 * Holds OFF_Id, SCO_Id, SCO_Code and SCO_Name plus includeInactive, and unset integers stay zero
 * while unset strings stay null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllSubcontractorsParameter
{
    public        int    OFF_Id         { get; set; }
    public        int    SCO_Id         { get; set; }
    public        string SCO_Code       { get; set; }
    public        string SCO_Name       { get; set; }
    public        bool   includeInactive { get; set; }
}
