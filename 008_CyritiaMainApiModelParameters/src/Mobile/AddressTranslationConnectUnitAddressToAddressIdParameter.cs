/*
 * Holds OFF_Id, MOT_Id and ADR_Id as integers plus two string identifiers, ADR_ExternalId and
 * MAT_UnitAddressId.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class AddressTranslationConnectUnitAddressToAddressIdParameter
  {
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
    public int ADR_Id { get; set; }
    public string ADR_ExternalId { get; set; }
    public string MAT_UnitAddressId { get; set; }
  }
}
