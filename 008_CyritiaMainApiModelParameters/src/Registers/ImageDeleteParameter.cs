/*
 * Carries an OFF_Id and an IMG_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ImageDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int IMG_Id { get; set; }
    }
}
