/*
 * Holds an OFF_Id, an itemId and an up flag, all at their type defaults.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ImageChangeOrderParameter
    {
        public int OFF_Id { get; set; }

        public int itemId { get; set; }

        public bool up { get; set; }
    }
}
