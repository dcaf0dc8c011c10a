/*
 * Holds an OFF_Id and a falling flag; unset, they read 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class GeoLocationChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        
        public bool falling { get; set; }
    }
}
