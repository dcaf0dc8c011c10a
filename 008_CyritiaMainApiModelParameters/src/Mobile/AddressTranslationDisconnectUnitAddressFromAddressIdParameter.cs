/*
 * Holds OFF_Id, MOT_Id and ADR_Id, three settable integers defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class AddressTranslationDisconnectUnitAddressFromAddressIdParameter
  {
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
    public int ADR_Id { get; set; }
  }
}
