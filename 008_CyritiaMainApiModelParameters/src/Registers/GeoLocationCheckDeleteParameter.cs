/*
 * Holds an OFF_Id and a GLO_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class GeoLocationCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int GLO_Id { get; set; }
    }
}
