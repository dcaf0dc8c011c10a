/*
 * Holds OFF_Id, VHC_Id, VHC_Name and VHC_Number plus includeInactive, and unset integers stay zero
 * while unset strings stay null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllVehiclesParameter
{
    public        int    OFF_Id         { get; set; }
    public        int    VHC_Id         { get; set; }
    public        string VHC_Name       { get; set; }
    public        string VHC_Number     { get; set; }
    public        bool   includeInactive { get; set; }
}
