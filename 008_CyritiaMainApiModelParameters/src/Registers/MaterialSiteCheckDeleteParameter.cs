/*
 * Holds an OFF_Id and a MAS_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class MaterialSiteCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int MAS_Id { get; set; }
    }
}
