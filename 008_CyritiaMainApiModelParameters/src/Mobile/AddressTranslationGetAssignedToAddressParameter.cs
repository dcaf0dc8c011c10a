/*
 * Carries OFF_Id and MOT_Id plus ADR_ExternalId, a string that is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class AddressTranslationGetAssignedToAddressParameter
  {
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
    public string ADR_ExternalId { get; set; }
  }
}
