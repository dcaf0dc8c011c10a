/*
 * Holds an OFF_Id, a GLO_APA_Id and a keyWord string; unset, the ids read 0 and keyWord is null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class GeoLocationSearchParameter
    {
        public int OFF_Id { get; set; }
        
        public int GLO_APA_Id { get; set; }
        
        public string keyWord { get; set; }
    }
}
