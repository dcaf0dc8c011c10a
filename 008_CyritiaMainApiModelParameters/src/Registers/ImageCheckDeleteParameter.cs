/*
 * Holds an OFF_Id and an IMG_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ImageCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int IMG_Id { get; set; }
    }
}
