/*
 * Carries OFF_Id and MOT_Id plus MAT_UnitAddressId, typed as a string, not an int.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class AddressTranslationGetAddressByUnitAddressIdParameter
  {
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
    public string MAT_UnitAddressId { get; set; }
  }
}
