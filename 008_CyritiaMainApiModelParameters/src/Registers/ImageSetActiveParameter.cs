/*
 * Holds an OFF_Id, an IMG_Id and an IMG_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ImageSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int IMG_Id { get; set; }
        
        public bool IMG_Active { get; set; }
    }
}
