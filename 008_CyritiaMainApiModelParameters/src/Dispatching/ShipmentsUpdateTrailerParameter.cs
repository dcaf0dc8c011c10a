/*
 * Holds OFF_Id_Resource and VHC_Id_Trailer beside their _Current counterparts, plus a clearIfSame
 * bool that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsUpdateTrailerParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int VHC_Id_Trailer { get; set; }
    public int OFF_Id_Resource_Current { get; set; }
    public int VHC_Id_Trailer_Current { get; set; }
    public bool clearIfSame { get; set; }
}
