/*
 * Wraps one Image instance in mod, which stays null until it is assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ImageSaveParameter
    {
        public Image mod { get; set; }
    }
}
