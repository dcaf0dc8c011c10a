/*
 * Holds OFF_Id, MOT_Id and ADR_Id as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class AddressTranslationGetUnitAddressByAddressIdParameter
  {
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
    public int ADR_Id { get; set; }
  }
}
