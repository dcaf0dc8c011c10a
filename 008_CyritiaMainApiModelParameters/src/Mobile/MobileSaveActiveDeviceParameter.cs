/*
 * Holds OFF_Id, ACD_Id, four more ACD integers ending in _Id, two address strings and ACD_Active;
 * integers default to 0, strings null and the flag false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileSaveActiveDeviceParameter
  {
    public int OFF_Id { get; set; }
    public int ACD_Id { get; set; }
    public int ACD_MOT_Id { get; set; }
    public int ACD_VHC_Id { get; set; }
    public int ACD_EMP_Id { get; set; }
    public int ACD_WSE_Id { get; set; }
    public string ACD_Address { get; set; }
    public string ACD_Address2 { get; set; }
    public bool ACD_Active { get; set; }
  }
}
