/*
 * Holds OFF_Id and GLO_GIP_Id as settable integers defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class CacheClearCoordinatesForAddressesParameter
  {
    public int OFF_Id { get; set; }
    public int GLO_GIP_Id { get; set; }
  }
}
