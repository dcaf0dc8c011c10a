/*
 * Holds an OFF_Id, a GLO_Id and a GLO_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class GeoLocationSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int GLO_Id { get; set; }
        
        public bool GLO_Active { get; set; }
    }
}
