/*
 * Field set matches ShipmentsUpdateToNextStatusParameter exactly; STS_Id_Local is a plain int, so
 * leaving it unset sends 0 rather than no value.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentsUpdateToPreviousStatusParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int OFF_Id_Resource { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int WSE_Id { get; set; }
    public int SCO_Id { get; set; }
    public int ROU_OFF_Id { get; set; }
    public int ROU_Id { get; set; }
    public int USR_Id { get; set; }
    public bool? sendPushMessage { get; set; }
    public int STS_Id_Local { get; set; }
}
