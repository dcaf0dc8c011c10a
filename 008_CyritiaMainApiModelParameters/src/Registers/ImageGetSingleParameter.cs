/*
 * Carries an OFF_Id together with an IMG_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ImageGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int IMG_Id { get; set; }
    }
}
