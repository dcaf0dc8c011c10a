/*
 * Declares two classes: the first pairs OFF_Id with a falling flag, and the tree variant pairs
 * OFF_Id with GZC_Id instead.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

  public class GeoZoneChangeOrderAlphaTreeParameter
  {
    public int OFF_Id { get; set; }
    public int GZC_Id { get; set; }
  }
}
